/*
 * Checks, without starting the program, how ImsApiMapTool turns flat arrays of MES strings into
 * typed objects and back, how MslLevel converts between level codes and labels, how
 * DaltenorXmlSerializer renders object graphs as indented text, how LogHandler maps trace event
 * types to log levels, and how the receiver's DeepCopy, mapValues and deepAddUnit helpers copy and
 * collect packaging units. Each test builds its own objects. Only the log test reads the shared
 * Log capture, and it clears that capture first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using com.daltenor.mes.imsapi;
using com.daltenor.mes.imsapi.data;
using com.daltenor.mes.proxy;
using com.daltenor.mes.simm;
using com.daltenor.oib;
using Daltenor.Oib;
using www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Data;
using Xunit;

namespace SimmProxy.Tests
{
    /// <summary>
    /// The mapping between MES values and objects, the level codes, the log text of objects, the log
    /// levels and the receiver's public helpers.
    /// </summary>
    public class MappingTests
    {
        /// <summary>
        /// Holds one Int64 field and one Int16 property, each tagged with a key, so a single
        /// getStruct call shows that both fields and properties are filled and that each number is
        /// parsed to its member's own width.
        /// </summary>
        public class Counts
        {
            /// <summary>
            /// The test value 5000000000 is past Int32's maximum of 2147483647, so filling this
            /// member only works if the tool parses it as Int64.
            /// </summary>
            [ImsApiKey(Key = "BIG")]
            public long big;

            [ImsApiKey(Key = "SMALL")]
            public short Small { get; set; }
        }

        /// <summary>
        /// A malformed call is rejected with ArgumentException rather than giving a partial result.
        /// This covers a null type, key list or value list, fewer values than keys for one record,
        /// and, for getArray, an empty value list or a count that is not a whole multiple of the
        /// key count, such as three values for two keys.
        /// </summary>
        [Fact]
        public void ImsApiMapTool_error_paths()
        {
            ImsApiMapTool<SmtContainer> containers = new ImsApiMapTool<SmtContainer>();
            string[] keys = { "MATERIAL_BIN_NUMBER", "MATERIAL_BIN_QTY_ACTUAL" };
            Assert.Throws<ArgumentException>(() => containers.getStruct(null, keys, new[] { "A1", "1" }));
            Assert.Throws<ArgumentException>(() => containers.getStruct(typeof(SmtContainer), null, new[] { "A1", "1" }));
            Assert.Throws<ArgumentException>(() => containers.getStruct(typeof(SmtContainer), keys, null));
            Assert.Throws<ArgumentException>(() => containers.getStruct(typeof(SmtContainer), keys, new[] { "A1" }));
            Assert.Throws<ArgumentException>(() => containers.getArray(typeof(SmtContainer), keys, new string[0]));
            Assert.Throws<ArgumentException>(() => containers.getArray(typeof(SmtContainer), keys, new[] { "A1", "1", "A2" }));
            // A value that cannot be parsed is reported as member:value in the exception message,
            // so a bad MES field can be traced back to the member it was meant for.
            Assert.Contains("materialBinQuantityActual:x", Assert.Throws<ArgumentException>(() => containers.getStruct(typeof(SmtContainer), keys, new[] { "A1", "x" })).Message);
            // the bin number is a property, which getValueArray does not map
            Assert.Contains("'MATERIAL_BIN_NUMBER'", Assert.Throws<ArgumentException>(() => containers.getValueArray(new SmtContainer(), keys)).Message);
            // Writing needs a non-null array with no null elements; either fault raises
            // ArgumentException instead of skipping the record.
            Assert.Throws<ArgumentException>(() => containers.getValueArray((SmtContainer[])null, keys));
            Assert.Throws<ArgumentException>(() => containers.getValueArray(new SmtContainer[] { null }, keys));
        }

        /// <summary>
        /// getArray walks the value list in steps of the key count, so eight values over four keys
        /// give two records, A1 and then A2.
        /// </summary>
        [Fact]
        public void ImsApiMapTool_reads_records_and_writes_values()
        {
            ImsApiMapTool<SmtContainer> containers = new ImsApiMapTool<SmtContainer>();
            // Clears the tool's class cache for SmtContainer before reading, so the result does
            // not rest on mappings left behind by earlier tests.
            ImsApiMapTool<SmtContainer>.clearClassCache(typeof(SmtContainer));
            // UNKNOWN_KEY matches no member, but its slot is still used up, so its "?" values are
            // skipped without error and the other columns stay aligned.
            string[] keys = { "MATERIAL_BIN_NUMBER", "MATERIAL_BIN_QTY_ACTUAL", "UNKNOWN_KEY", "MSL_LEVEL" };

            // Numbers accept either decimal separator and are rounded to the integer member:
            // "-123.0" gives -123 and "12,6" gives 13. MSL_LEVEL is text, so "2a" is kept as
            // written.
            SmtContainer[] read = containers.getArray(typeof(SmtContainer), keys, new[] { "A1", "-123.0", "?", "2a", "A2", "12,6", "?", "3" });

            Assert.Equal(new[] { "A1", "A2" }, read.Select(c => c.materialBinNumber));
            Assert.Equal(new[] { -123, 13 }, read.Select(c => c.materialBinQuantityActual));
            Assert.Equal(new[] { "2a", "3" }, read.Select(c => c.mslLevel));
            MaterialBinBooking booking = new MaterialBinBooking { materialBinNumber = "A1", materialBinQuantityActual = 90, transactionCode = "7" };
            // MAXIMAL_INFORMATION yields five strings per booking in key order, so two bookings
            // give ten. The second booking's unset transaction code may come back empty or null,
            // and the Select folds empty into null so that either form passes.
            Assert.Equal(new[] { "0", "A1", "90", "0", "7", "0", "A2", "0", "0", null },
                new ImsApiMapTool<MaterialBinBooking>().getValueArray(new[] { booking, new MaterialBinBooking { materialBinNumber = "A2" } }, MaterialBinBooking.MAXIMAL_INFORMATION).Select(v => v == "" ? null : v));

            // Int64 and Int16 members, and a date written and read back
            Counts counts = new ImsApiMapTool<Counts>().getStruct(typeof(Counts), new[] { "BIG", "SMALL" }, new[] { "5000000000", "7" });
            // Boxing both members into object arrays checks the type as well as the value: 7 must
            // arrive as a short, not an int.
            Assert.Equal(new object[] { 5000000000L, (short)7 }, new object[] { counts.big, counts.Small });
            string[] dateKey = { "EXPIRATION_DATE" };
            DateTime expiry = new DateTime(2027, 6, 30, 12, 0, 0, DateTimeKind.Utc);
            // Writes the expiry with getValueArray and reads that string back with getStruct;
            // equality shows that the two directions use the same date encoding down to the
            // millisecond.
            Assert.Equal(expiry, containers.getStruct(typeof(SmtContainer), dateKey, containers.getValueArray(new SmtContainer { expirationDate = expiry }, dateKey)).expirationDate);
        }

        /// <summary>
        /// getDateValue reads its text as milliseconds after the Unix epoch in UTC, with a floor
        /// and a ceiling checked below.
        /// </summary>
        [Fact]
        public void ImsApiMapTool_date_bounds()
        {
            ImsApiMapTool<SmtContainer> tool = new ImsApiMapTool<SmtContainer>();
            // This is the result when the text carries no usable date; null, empty and 1000 all
            // give it.
            DateTime unset = new DateTime(1899, 12, 31, 23, 59, 59, DateTimeKind.Utc);
            Assert.Equal(new[] { unset, unset, unset }, new[] { tool.getDateValue(null), tool.getDateValue(""), tool.getDateValue("1000") });
            // 1001, just above that cut-off, is converted literally: 1001 ms is one second and one
            // millisecond after the epoch.
            Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 1, 1, DateTimeKind.Utc), tool.getDateValue("1001"));
            // A comma decimal separator is accepted here too, and 86400000 ms is exactly one day.
            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc), tool.getDateValue("86400000,0"));
            // These two values, one millisecond apart, show a ceiling. 32535126000000 is replaced
            // by a fixed latest value with whole seconds, while one less is converted as plain
            // milliseconds.
            Assert.Equal(new DateTime(9999, 12, 31, 23, 59, 59, DateTimeKind.Utc), tool.getDateValue("32535126000000"));
            Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(32535125999999), tool.getDateValue("32535125999999"));
        }

        /// <summary>
        /// Codes 1 to 8 and the labels in this array map both ways in order, so code 3 is "2a" and
        /// code 7 is "5a".
        /// </summary>
        [Fact]
        public void MslLevel_codes_and_labels()
        {
            string[] labels = { "1", "2", "2a", "3", "4", "5", "5a", "6" };
            Assert.Equal(labels, Enumerable.Range(1, 8).Select(MslLevel.toString));
            Assert.Equal(Enumerable.Range(1, 8), labels.Select(MslLevel.toCode));
            // toCode ignores letter case. Any label not in the list, including "7" and null, falls
            // back to code 1.
            Assert.Equal(new[] { 3, 7, 1, 1 }, new[] { "2A", "5A", "7", null }.Select(MslLevel.toCode));
            // toString likewise falls back to label "1" for code 9, which is outside the table.
            Assert.Equal("1", MslLevel.toString(9));
        }

        /// <summary>
        /// serialize writes one element per property, indented two spaces per nesting level and
        /// ended with "\n", with no XML declaration in front.
        /// </summary>
        [Fact]
        public void DaltenorXmlSerializer_writes_properties_as_indented_elements()
        {
            DaltenorXmlSerializer serializer = new DaltenorXmlSerializer();
            ExternalControlResult result = new ExternalControlResult {
                PackagingUnit = new PackagingUnit { UID = "A1", MsdLevel = 3, ExpiryDate = new DateTime(2027, 6, 30, 0, 0, 0, DateTimeKind.Utc) },
                ResultState = 2,
                Messages = new[] { new ExternalControlResultMessage { Message = "m1" }, new ExternalControlResultMessage() } };

            // Passing an array writes each element as its own top-level element, named after its
            // type, with no element for the array itself.
            string text = serializer.serialize(new[] { result }).ToString();

            Assert.StartsWith("<ExternalControlResult>\n  <PackagingUnit>\n    <UID>A1</UID>\n", text);
            // Dates are written in round-trip form, with seven fractional digits and a trailing Z
            // for UTC.
            Assert.Contains("\n    <ExpiryDate>2027-06-30T00:00:00.0000000Z</ExpiryDate>\n", text);
            Assert.Contains("\n    <MsdLevel>3</MsdLevel>\n", text);
            // BatchId is never set, and a null string property writes no element at all.
            Assert.DoesNotContain("BatchId", text);
            // An object whose only property is null still gets its opening and closing tags, as
            // the second message shows.
            Assert.EndsWith("  </PackagingUnit>\n  <ResultState>2</ResultState>\n  <Messages>\n    <ExternalControlResultMessage>\n      <Message>m1</Message>\n    </ExternalControlResultMessage>\n"
                + "    <ExternalControlResultMessage>\n    </ExternalControlResultMessage>\n  </Messages>\n</ExternalControlResult>\n", text);
            // A null argument yields empty text rather than an exception. A single object is
            // written the same way as an array element.
            Assert.Equal("", serializer.serialize(null).ToString());
            Assert.Equal("<ExternalControlResultMessage>\n  <Message>m2</Message>\n</ExternalControlResultMessage>\n", serializer.serialize(new ExternalControlResultMessage { Message = "m2" }).ToString());
        }

        /// <summary>
        /// Mixes a decimal, an enum, an unsigned number, a reference back up the tree and an array
        /// of its own type. Together they reach the serializer's value formats, its null entries
        /// and its handling of cycles.
        /// </summary>
        class Node
        {
            public decimal Price { get; set; }
            public ConfigCode Mode { get; set; }
            public uint Count { get; set; }
            public Node Parent { get; set; }
            public Node[] Children { get; set; }
        }

        [Fact]
        public void DaltenorXmlSerializer_writes_other_values_null_elements_and_back_references()
        {
            // The second child's Parent points back at this node, which forms a cycle that
            // serialization has to stop.
            Node parent = new Node { Price = 1.5m, Mode = ConfigCode.SIMM, Count = 7 };
            parent.Children = new[] { null, new Node { Parent = parent } };

            // In the expected text, the null first child is an empty Node element. The second
            // child writes its default values, leaves out its null Children array, and writes its
            // Parent as an empty element.
            string text = new DaltenorXmlSerializer().serialize(parent).ToString();

            // The decimal 1.5 is written with a dot, and the enum is written by member name.
            Assert.Contains("\n  <Price>1.5</Price>\n  <Mode>SIMM</Mode>\n  <Count>7</Count>\n", text);
            // the back reference is not followed again
            Assert.EndsWith("  <Children>\n    <Node>\n    </Node>\n    <Node>\n      <Price>0</Price>\n      <Mode>OFF</Mode>\n      <Count>0</Count>\n"
                + "      <Parent>\n      </Parent>\n    </Node>\n  </Children>\n</Node>\n", text);
            // A null array entry becomes an empty element named after the array's element type,
            // here Node.
            Assert.Equal("<Node>\n</Node>\n", new DaltenorXmlSerializer().serialize(new Node[] { null }).ToString());
        }

        /// <summary>
        /// LogHandler.log turns each TraceEventType into a log4net level name: Critical becomes
        /// FATAL, Error becomes ERROR, Warning becomes WARN, Information and Start both become
        /// INFO, and Verbose becomes DEBUG.
        /// </summary>
        [Fact]
        public void LogHandler_maps_the_levels_to_log4net()
        {
            // Empties the shared captured log, so the expected sequence starts with this test's
            // first line.
            Log.Clear();
            Exception failure = new InvalidOperationException("boom");
            // Only this call passes an exception; the match below needs just the level and the
            // message on each line.
            LogHandler.log("dalteNor-OIB", TraceEventType.Critical, "level c", failure);
            LogHandler.log("dalteNor-OIB", TraceEventType.Error, "level e");
            LogHandler.log("dalteNor-OIB", TraceEventType.Warning, "level w");
            LogHandler.log("dalteNor-OIB", TraceEventType.Information, "level i");
            LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, "level v");
            LogHandler.log("dalteNor-OIB", TraceEventType.Start, "level s");

            // other threads may log meanwhile
            Assert.Equal(new[] { "FATAL level c", "ERROR level e", "WARN level w", "INFO level i", "DEBUG level v", "INFO level s" },
                Log.Text.Split('\n').Where(line => line.Contains(" level ")));
        }

        /// <summary>
        /// Reaches each branch of DeepCopy: a string, an int, a nullable bool, a nested object of
        /// the same type, and an array.
        /// </summary>
        class Part
        {
            public string Name { get; set; }
            public int Count { get; set; }
            public bool? Checked { get; set; }
            public Part Inner { get; set; }
            public string[] Tags { get; set; }
        }

        [Fact]
        public void DeepCopy_copies_simple_properties_and_nested_objects()
        {
            // The receiver gets null for its first three arguments and OFF for each config code;
            // DeepCopy, mapValues and deepAddUnit run without them.
            SetupCenterExternalControlReceiver receiver = new SetupCenterExternalControlReceiver(null, null, null, "S", 0, ConfigCode.OFF, ConfigCode.OFF, ConfigCode.OFF);
            Part source = new Part { Name = "a", Count = 2, Checked = true, Inner = new Part { Name = "inner", Count = 3 }, Tags = new[] { "t" } };
            // The destination's nested object holds values of its own, so the test can show which
            // of them the copy overwrites.
            Part destination = new Part { Name = "b", Inner = new Part { Name = "old", Count = 9, Checked = false } };

            receiver.DeepCopy(source, destination);

            Assert.Equal(new object[] { "a", 2, true }, new object[] { destination.Name, destination.Count, destination.Checked });
            // the nested object is copied into the one already there, null simple values too
            Part inner = destination.Inner;
            Assert.Equal(new object[] { "inner", 3, null }, new object[] { inner.Name, inner.Count, inner.Checked });
            // arrays are not copied
            Assert.Null(destination.Tags);
            // a null object leaves the one there as it is
            receiver.DeepCopy(new Part { Name = "c" }, destination);
            // Same instance, not merely an equal one: DeepCopy fills an existing nested object in
            // place rather than replacing it.
            Assert.Same(inner, destination.Inner);

            // dates are values; a nested object the destination lacks is made
            PackagingUnit unit = new PackagingUnit { UID = "A1", ExpiryDate = new DateTime(2027, 6, 30), SplicedPackagingUnit = new PackagingUnit { UID = "A2" } };
            PackagingUnit copy = new PackagingUnit();
            // DateTime is copied as a value. Because copy has no spliced unit yet, DeepCopy
            // creates one and fills it.
            receiver.DeepCopy(unit, copy);
            Assert.Equal(new object[] { "A1", new DateTime(2027, 6, 30), "A2" }, new object[] { copy.UID, copy.ExpiryDate, copy.SplicedPackagingUnit.UID });
            // The created nested unit is a new instance, so later changes to the source's spliced
            // unit do not reach the copy.
            Assert.NotSame(unit.SplicedPackagingUnit, copy.SplicedPackagingUnit);
        }

        [Fact]
        public void MapValues_and_deepAddUnit()
        {
            SetupCenterExternalControlReceiver receiver = new SetupCenterExternalControlReceiver(null, null, null, "S", 0, ConfigCode.OFF, ConfigCode.OFF, ConfigCode.OFF);
            string[] values = new string[5];
            // mapValues writes one string per key into values starting at index 2, leaving indexes
            // 0 and 1 null; the error code slot gets "0".
            receiver.mapValues(new PackagingUnit { UID = "A1", Quantity = 5 }, new[] { "ERROR_CODE", "MATERIAL_BIN_NUMBER", "QUANTITY" }, ref values, 2);
            Assert.Equal(new[] { null, null, "0", "A1", "0" }, values);

            Dictionary<string, PackagingUnit> units = new Dictionary<string, PackagingUnit>();
            // A chain of three units linked through SplicedPackagingUnit; deepAddUnit follows the
            // links and adds each unit under its UID.
            PackagingUnit chain = new PackagingUnit { UID = "A1", SplicedPackagingUnit = new PackagingUnit { UID = "A2", SplicedPackagingUnit = new PackagingUnit { UID = "A3" } } };
            receiver.deepAddUnit(chain, ref units);
            Assert.Equal(new[] { "A1", "A2", "A3" }, units.Keys.OrderBy(k => k));
            // The dictionary holds the chain's own objects, not copies of them.
            Assert.Same(chain.SplicedPackagingUnit, units["A2"]);
            // A UID that is already in the dictionary makes deepAddUnit throw ArgumentException
            // instead of overwriting the entry.
            Assert.Throws<ArgumentException>(() => receiver.deepAddUnit(new PackagingUnit { UID = "A3" }, ref units));
        }
    }
}
