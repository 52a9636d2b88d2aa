/*
 * Drives the receiver through Joined, which pairs the events the caller raises with an ImsApiProxy
 * over MES records built from Bin strings. Each test checks both the result returned for each unit
 * and what the MES records hold afterwards. NewData and ControlStatus pass every unit through At
 * and then raise GetNewPackagingUnitData or GetPackagingUnitControlStatus. Some tests clear the
 * shared Log first and count the MES calls it recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using com.daltenor.mes.simm;
using www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Data;
using Xunit;
using static SimmProxy.Tests.Data;

namespace SimmProxy.Tests
{
    /// <summary>
    /// The SetupCenter's calls through the stand-in events, answered by the receiver against the MES
    /// stand-in behind ImsApiProxy.
    /// </summary>
    public class ReceiverTests
    {
        /// <summary>
        /// The tests index the returned results by position, one per unit in the order given.
        /// </summary>
        static ExternalControlResult[] NewData(Joined joined, params PackagingUnit[] units)
        {
            return joined.Events.GetNewPackagingUnitData(units.Select(At).ToArray());
        }

        static ExternalControlResult[] ControlStatus(Joined joined, params PackagingUnit[] units)
        {
            return joined.Events.GetPackagingUnitControlStatus(units.Select(At).ToArray());
        }

        [Fact]
        public void GetNewPackagingUnitData_fills_known_units_from_the_MES_and_reports_unknown_ones()
        {
            // One bin with every field the data call reads. Dates go in as Ms values and must come
            // back as the same UTC times.
            Joined joined = new Joined(Bin("A1", "MATERIAL_BIN_PART_NUMBER=RES-1", "SUPPLIER_CHARGE_NUMBER=LOT-1",
                "SUPPLIER_NAME=Acme", "CLASSIFICATION=B2", "DATE_CREATED=" + Ms(Utc(2025, 6, 1)), "MATERIAL_BIN_QTY_ACTUAL=95",
                "MATERIAL_BIN_QTY_TOTAL=100", "MSL_LEVEL=2a", "MSL_STATE=O", "MSL_OPEN_DATE=" + Ms(Utc(2026, 12, 1, 6)),
                "EXPIRATION_DATE=" + Ms(Utc(2027, 6, 30)), "HU_NUMBER=PO-1"));

            ExternalControlResult[] results = NewData(joined, new PackagingUnit { UID = "A1" }, new PackagingUnit { UID = "X9" });

            PackagingUnit a1 = results[0].PackagingUnit;
            // ResultState 1 with no messages marks a filled unit; 2 with one message marks a
            // failed one.
            Assert.Equal(1, results[0].ResultState);
            Assert.Empty(results[0].Messages);
            // SUPPLIER_NAME fills both Manufacturer and Supplier, and the MES level "2a" becomes
            // MsdLevel code 3.
            Assert.Equal(new object[] { "RES-1", "LOT-1", "B2", "Acme", "Acme", "PO-1", 95, 100, 3 },
                new object[] { a1.ComponentName, a1.BatchId, a1.BrightnessClass, a1.Manufacturer, a1.Supplier, a1.PurchaseOrderNumber, a1.Quantity, a1.OriginalQuantity, a1.MsdLevel });
            Assert.Equal(Utc(2025, 6, 1), a1.ManufacturerDate);
            Assert.Equal(Utc(2026, 12, 1, 6), a1.MsdOpenDate);
            Assert.Equal(Utc(2027, 6, 30), a1.ExpiryDate);
            Assert.Equal(2, results[1].ResultState);
            // The unknown unit still gets a result of its own, so one missing UID does not fail
            // the others.
            Assert.Equal("UID X9 unknown in dalteNor.MES.Suite", results[1].Messages.Single().Message);
        }

        [Fact]
        public void GetNewPackagingUnitData_rules_for_state_dates_and_bad_MES_values()
        {
            // Three bins: one closed with both dates set, one open with an empty open date, and
            // one whose quantity is not a number.
            Joined joined = new Joined(
                Bin("CLOSED", "MSL_STATE=C", "MSL_OPEN_DATE=" + Ms(Utc(2026, 1, 1)), "EXPIRATION_DATE=" + Ms(Utc(2037, 12, 31))) +
                Bin("OPEN", "MSL_STATE=O", "MSL_OPEN_DATE=", "EXPIRATION_DATE=" + Ms(Utc(2037, 12, 30))) +
                Bin("BAD", "MATERIAL_BIN_QTY_ACTUAL=many"));

            ExternalControlResult[] results = NewData(joined,
                new PackagingUnit { UID = "CLOSED", LastProductionDate = new DateTime(1900, 6, 1) },
                new PackagingUnit { UID = "OPEN", LastProductionDate = new DateTime(2026, 6, 1) },
                new PackagingUnit { UID = "BAD" });

            // closed in the MES: no open date; expiry from the end of 2037 on: none
            Assert.Equal(DateTime.MinValue, results[0].PackagingUnit.MsdOpenDate);
            Assert.Equal(DateTime.MaxValue, results[0].PackagingUnit.ExpiryDate);
            // A production date from 1900 is treated as no date and reset to MinValue.
            Assert.Equal(DateTime.MinValue, results[0].PackagingUnit.LastProductionDate);
            // open without a date: no open date; an earlier expiry and a later production date stay
            Assert.Equal(DateTime.MinValue, results[1].PackagingUnit.MsdOpenDate);
            Assert.Equal(Utc(2037, 12, 30), results[1].PackagingUnit.ExpiryDate);
            Assert.Equal(new DateTime(2026, 6, 1), results[1].PackagingUnit.LastProductionDate);
            // a value the mapping cannot read fails only its unit
            Assert.Equal(2, results[2].ResultState);
            Assert.Contains("materialBinQuantityActual:many", results[2].Messages.Single().Message);
        }

        [Fact]
        public void GetPackagingUnitControlStatus_books_differing_quantities_in_one_upload()
        {
            // A1 and A2 hold 10 more than the units report, while A3 matches.
            Joined joined = new Joined(Bin("A1", "MATERIAL_BIN_QTY_ACTUAL=100") + Bin("A2", "MATERIAL_BIN_QTY_ACTUAL=50") + Bin("A3", "MATERIAL_BIN_QTY_ACTUAL=7"));
            // The log is emptied so that the count below sees only this call's uploads.
            Log.Clear();

            ExternalControlResult[] results = ControlStatus(joined,
                new PackagingUnit { UID = "A1", Quantity = 90 }, new PackagingUnit { UID = "A2", Quantity = 40 }, new PackagingUnit { UID = "A3", Quantity = 7 });

            Assert.All(results, result => Assert.Equal(1, result.ResultState));
            // The MES now holds the unit quantities 90 and 40, and A3 keeps its unchanged 7.
            Assert.Equal(new[] { "90", "40", "7" }, new[] { "A1", "A2", "A3" }.Select(bin => joined.Get(bin, "MATERIAL_BIN_QTY_ACTUAL")));
            // Both changes go out in exactly one upload call, not one per bin.
            Assert.Single(Regex.Matches(Log.Text, "IMSAPI call mlUploadMaterialBinBooking"));
        }

        [Fact]
        public void QuantityMaster_MES_sends_the_MES_quantity_back_and_books_nothing()
        {
            // With the MES as quantity master, the unit's 90 is overruled by the MES value of 100.
            Joined joined = new Joined(Bin("A1", "MATERIAL_BIN_QTY_ACTUAL=100"), quantityMaster: ConfigCode.MES);
            Log.Clear();

            ExternalControlResult[] results = ControlStatus(joined, new PackagingUnit { UID = "A1", Quantity = 90 });

            Assert.Equal(100, results[0].PackagingUnit.Quantity);
            Assert.Equal("100", joined.Get("A1", "MATERIAL_BIN_QTY_ACTUAL"));
            // No booking is logged, so the MES quantity is left as it was.
            Assert.DoesNotContain("mlUploadMaterialBinBooking", Log.Text);
        }

        [Fact]
        public void MSLMaster_SIMM_opens_and_closes_in_the_MES_and_reports_a_refused_booking()
        {
            // OPENED is closed in the MES and has an open date on the caller's side; CLOSED is
            // open in the MES and has none there. REFUSED and NODATE start closed.
            Joined joined = new Joined(Bin("OPENED", "MSL_STATE=C") + Bin("CLOSED", "MSL_STATE=O", "MSL_OPEN_DATE=" + Ms(Utc(2026, 12, 1))) + Bin("REFUSED", "MSL_STATE=C") + Bin("NODATE", "MSL_STATE=C"));

            ExternalControlResult[] results = ControlStatus(joined,
                new PackagingUnit { UID = "OPENED", Quantity = 100, MsdOpenDate = Utc(2026, 12, 10, 8) },
                new PackagingUnit { UID = "CLOSED", Quantity = 100 },
                // a date before 1970 goes to the MES as 0, which it refuses
                new PackagingUnit { UID = "REFUSED", Quantity = 100, MsdOpenDate = Utc(1950, 1, 1) },
                // no open date, as the proxy sends it back on a machine 5 hours west of UTC
                new PackagingUnit { UID = "NODATE", Quantity = 100, MsdOpenDate = new DateTime(1, 1, 1, 5, 0, 0, DateTimeKind.Utc) });

            // Opening stores state O and the caller's open date, as Ms, in the MES record.
            Assert.Equal(new[] { "O", Ms(Utc(2026, 12, 10, 8)) }, new[] { joined.Get("OPENED", "MSL_STATE"), joined.Get("OPENED", "MSL_OPEN_DATE") });
            Assert.Equal("C", joined.Get("CLOSED", "MSL_STATE"));
            // Only the refused opening fails its unit; the others report 1.
            Assert.Equal(new[] { 1, 1, 2, 1 }, results.Select(result => result.ResultState));
            // The year-one date shifted by five hours still counts as no open date, so NODATE is
            // not opened.
            Assert.Equal("C", joined.Get("NODATE", "MSL_STATE"));
            Assert.Equal("PackagingUnit REFUSED not opened in dalteNor.MES.Suite", results[2].Messages.Single().Message);
            // A refused opening leaves the MES state closed.
            Assert.Equal("C", joined.Get("REFUSED", "MSL_STATE"));
        }

        [Fact]
        public void ExpirationMaster_SIMM_writes_a_changed_expiry_and_reports_a_refused_write()
        {
            // All four bins are made by Bin with no extra fields, so they start with the same
            // expiry.
            Joined joined = new Joined(Bin("CHANGED") + Bin("UNSET") + Bin("REFUSED") + Bin("UNSET_WEST"));

            ExternalControlResult[] results = ControlStatus(joined,
                new PackagingUnit { UID = "CHANGED", Quantity = 100, ExpiryDate = Utc(2031, 3, 1) },
                new PackagingUnit { UID = "UNSET", Quantity = 100, ExpiryDate = DateTime.MinValue },
                new PackagingUnit { UID = "REFUSED", Quantity = 100, ExpiryDate = Utc(1960, 1, 1) },
                // no expiry, as the proxy sends it back on a machine 5 hours west of UTC
                new PackagingUnit { UID = "UNSET_WEST", Quantity = 100, ExpiryDate = new DateTime(1, 1, 1, 5, 0, 0, DateTimeKind.Utc) });

            // A set expiry that differs from the MES value is written to the record as
            // milliseconds.
            Assert.Equal(Ms(Utc(2031, 3, 1)), joined.Get("CHANGED", "EXPIRATION_DATE"));
            // MinValue means no expiry, so the MES keeps its own value instead of being cleared.
            Assert.Equal(Ms(Utc(2030, 1, 1)), joined.Get("UNSET", "EXPIRATION_DATE"));
            Assert.Equal(Ms(Utc(2030, 1, 1)), joined.Get("UNSET_WEST", "EXPIRATION_DATE"));
            // The pre-1970 expiry is refused by the MES and fails only its own unit.
            Assert.Equal(new[] { 1, 1, 2, 1 }, results.Select(result => result.ResultState));
            Assert.Equal("PackagingUnit REFUSED expiration date not updated in dalteNor.MES.Suite", results[2].Messages.Single().Message);
            Assert.Equal(Ms(Utc(2030, 1, 1)), joined.Get("REFUSED", "EXPIRATION_DATE"));
        }

        [Fact]
        public void GetPackagingUnitControlStatus_sends_dates_up_to_1900_back_as_MinValue_and_reports_unknown_units()
        {
            Joined joined = new Joined(Bin("A1"), ConfigCode.SIMM, ConfigCode.OFF, ConfigCode.OFF);

            ExternalControlResult[] results = ControlStatus(joined,
                new PackagingUnit { UID = "A1", Quantity = 100, ExpiryDate = new DateTime(1900, 1, 1), ManufacturerDate = new DateTime(1850, 5, 1),
                    ConsumptionDate = new DateTime(1899, 1, 1), LastProductionDate = new DateTime(2026, 1, 1), MsdOpenDate = new DateTime(1900, 1, 1) },
                new PackagingUnit { UID = "X9" });

            PackagingUnit a1 = results[0].PackagingUnit;
            // Dates up to the start of 1900 come back as MinValue, so the 1900, 1850 and 1899
            // values are reset, while the 2026 production date is kept.
            Assert.Equal(new[] { DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, new DateTime(2026, 1, 1) },
                new[] { a1.ExpiryDate, a1.ManufacturerDate, a1.ConsumptionDate, a1.MsdOpenDate, a1.LastProductionDate });
            Assert.Equal(2, results[1].ResultState);
            // This call quotes the unknown UID in its message, unlike the wording of the data
            // call.
            Assert.Equal("PackagingUnit 'X9' unknown in dalteNor.MES.Suite", results[1].Messages.Single().Message);
        }

        [Fact]
        public void GetPackagingUnitControlStatus_that_fails_as_a_whole_fails_each_unit_and_logs_the_error()
        {
            // BAD's unreadable quantity makes the whole status call fail, not just BAD's own unit
            // as in the data call.
            Joined joined = new Joined(Bin("A1") + Bin("BAD", "MATERIAL_BIN_QTY_ACTUAL=many"));
            Log.Clear();

            ExternalControlResult[] results = ControlStatus(joined, new PackagingUnit { UID = "A1", Quantity = 90 }, new PackagingUnit { UID = "BAD" });

            // Each result still carries its own unit, so the caller can match each failure back to
            // its UID.
            Assert.Equal(new[] { "A1", "BAD" }, results.Select(result => result.PackagingUnit.UID));
            Assert.All(results, result => Assert.Equal(2, result.ResultState));
            Assert.All(results, result => Assert.Contains("materialBinQuantityActual:many", result.Messages.Single().Message));
            // The whole-call failure is logged at ERROR as well as copied into each result.
            Assert.Contains("ERROR SetupCenterExternalControl.GetPackagingUnitControlStatus failed", Log.Text);
        }

        [Fact]
        public void ImsApiProxy_logs_each_MES_call_with_arguments_result_and_out_values()
        {
            Joined joined = new Joined(Bin("A1"));
            Log.Clear();
            string[] values;

            // Calls the MES API directly through the proxy, with one filter, no attribute info and
            // one result key.
            int ret = joined.Api.mlGetMaterialBinData(joined.Session, Joined.Station, new[] { new com.daltenor.mes.imsapi.domain.container.KeyValue("MATERIAL_BIN_NUMBER", "A1") },
                new com.daltenor.mes.imsapi.domain.container.AttributeInfo[0], new[] { "MATERIAL_BIN_QTY_ACTUAL" }, out values);

            // The call returns 0 and finds the quantity 100 that the bin made by Bin holds.
            Assert.Equal(0, ret);
            Assert.Equal(new[] { "100" }, values);
            string log = Log.Text;
            Assert.Contains("IMSAPI call mlGetMaterialBinData", log);
            // Each argument is logged by position and parameter name; index 3, the empty attribute
            // array, is not asserted.
            Assert.Contains("1:stationNumber:SIMM-01", log);
            // An array argument follows on indented lines, one per element.
            Assert.Contains("2:materialBinFilters:\n    key: MATERIAL_BIN_NUMBER value:A1", log);
            Assert.Contains("4:materialBinResultKeys:\n    [0]:MATERIAL_BIN_QTY_ACTUAL", log);
            Assert.Contains("IMSAPI call returned 0 in", log);
            // Out values are logged after the return code, in the same indented form.
            Assert.Contains("materialBinResultValues:\n    [0]:100", log);
        }
    }
}
