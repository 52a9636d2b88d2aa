/*
 * Turns an object graph into indented XML-like text in a StringBuilder, using reflection.
 * serialize writes a root element named after the type, or, for an array, one element per item.
 * writeStructure reads every property of an object, and writeObject picks a writer by the value's
 * runtime type. Strings, numbers, booleans, enums and Guids become one-line elements, a DateTime
 * uses the round-trip "o" format, and arrays and other objects recurse. Null values and empty
 * arrays produce no output. The instance keeps writer, indentationLevel and parents between calls,
 * so one instance must not serialize on two threads at once.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Reflection;

namespace com.daltenor.oib
{
    public class DaltenorXmlSerializer
    {
        /// <summary>
        /// Deepest level with its own prefix; any deeper level reuses the 30 spaces of level 15.
        /// </summary>
        private static int MAX_INDENT_LEVEL = 15;

        private static int indentationWidth = 2;
        private int indentationLevel = 0;

        private bool formatting = true;
        private bool logXmlFormat = true;

        StringBuilder writer;
        // the objects whose properties are being written, so that a back reference is not followed
        private List<object> parents = new List<object>();

        /// <summary>
        /// initialize the static indentStrings array
        /// </summary>
        static DaltenorXmlSerializer()
        {
            // Level i gets i times 2 spaces, so level 3 is 6 spaces; the array has 16 entries, for
            // levels 0 to 15.
            indentStrings = new String[MAX_INDENT_LEVEL + 1];
            for (int i = 0; i <= MAX_INDENT_LEVEL; i++)
            {
                StringBuilder indent = new StringBuilder();
                int indentationNumber = i * indentationWidth;

                for (int j = 0; j < indentationNumber; j++)
                {
                    indent.Append(' ');
                }

                indentStrings[i] = indent.ToString();
            }
        }

        /// <summary>
        /// Every call starts a new StringBuilder, so a null source returns an empty one; a root
        /// array gets no wrapper element because its field name is empty.
        /// </summary>
        public StringBuilder serialize(Object source)
        {

            writer = new StringBuilder();
            if (source != null)
            {
                if (source.GetType().IsArray)
                {
                    writeArray("", source);
                }
                else
                {
                    writeStart(source.GetType().Name, true);
                    writeStructure(source);
                    writeEnd(source.GetType().Name, true, true);
                }
            }

            return writer;
        }

        private void indent()
        {
            if (formatting)
            {
                indentationLevel++;
            }
        }

        private void unindent()
        {
            // Never goes below 0, so an extra unindent cannot index indentStrings with a negative
            // value.
            if (formatting && indentationLevel > 0)
            {
                indentationLevel--;
            }
        }

        private void writeArray(string fieldName, object fieldvalue)
        {
            Array arr = (Array)fieldvalue;
            // A null or empty array writes nothing, not even its wrapper element.
            if (arr != null && arr.Length > 0)
            {
                if (!String.IsNullOrEmpty(fieldName))
                {
                    writeStart(fieldName, true);
                }

                // Strips the trailing "[]" from the array type name, so "PackagingUnit[]" gives
                // "PackagingUnit"; a null element still gets an empty open/close pair.
                String elementName = fieldvalue.GetType().Name.Substring(0, fieldvalue.GetType().Name.Length - 2);
                for (int i = 0; i < arr.Length; i++)
                {
                    writeStart(elementName, true);
                    object element = arr.GetValue(i);
                    if (element != null)
                        writeStructure(element);
                    writeEnd(elementName, true, false);

                }

                if (!String.IsNullOrEmpty(fieldName))
                {
                    writeEnd(fieldName, true, false);
                }
            }

        }

        void allClassProperties(List<PropertyInfo> fieldList, Type clazz)
        {
            if (clazz == null || clazz == typeof(Object))
            {
                return;
            }
            else
            {
                // Explicit interface implementations are named after the interface's full name,
                // such as "System.Collections.ICollection.SyncRoot", and those are skipped.
                var fields = clazz.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                foreach (PropertyInfo field in fields)
                {
                    if (field.Name.StartsWith("System.Runtime")) continue;
                    if (field.Name.StartsWith("System.Collection")) continue;
                    fieldList.Add(field);
                }
            }
        }

        void allClassFields(List<FieldInfo> fieldList, Type clazz)
        {
            if (clazz == null || clazz == typeof(Object))
            {
                return;
            }
            else
            {
                var fields = clazz.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                foreach (FieldInfo field in fields)
                {
                    // Namespace is null for types outside any namespace (and under Mono for arrays
                    // of nested types).
                    if ((field.FieldType.Namespace ?? "").StartsWith("System.Runtime")) continue;
                    if ((field.FieldType.Namespace ?? "").StartsWith("System.Collection")) continue;
                    fieldList.Add(field);
                }
            }
        }
        
        private void writeStructure(object source)
        {
            // Guards against cycles along the current path: for A→B→A, A's B is written, but the
            // inner A is skipped. Entries are removed on return, so an object reached through two
            // separate branches is written twice.
            if (parents.Exists(parent => Object.ReferenceEquals(parent, source)))
            {
                return;
            }
            List<PropertyInfo> properties = new List<PropertyInfo>();
            allClassProperties(properties, source.GetType());
            List<FieldInfo> fields = new List<FieldInfo>();
            allClassFields(fields, source.GetType());
            parents.Add(source);

            foreach (PropertyInfo field in properties)
            {
                try
                {
                    // Indexers and throwing getters fail here, because GetValue is called without
                    // index arguments; the catch writes a marker text in place of the value.
                    Object fieldvalue = field.GetValue(source, null);
                    writeObject(field.Name, fieldvalue);
                }
                catch (Exception e)
                {
                    writeObject(field.Name, "property write failed");
                }

            }
            // The last entry is always this source, because every nested call removes what it
            // added before returning, and the early return above adds nothing.
            parents.RemoveAt(parents.Count - 1);
        }

        private void writeObject(string fieldName, object fieldvalue)
        {
            if (fieldvalue == null)
            {

            }
            else if (fieldvalue.GetType() == typeof(string))
            {
                writeString(fieldName, (string)fieldvalue);
            }
            else if (fieldvalue.GetType() == typeof(DateTime))
            {
                writeDate(fieldName, (DateTime)fieldvalue);
            }
            else if (fieldvalue.GetType() == typeof(bool?) || fieldvalue.GetType() == typeof(bool))
            {
                // Written in lower case; bool.ToString would give "True" or "False".
                if ((bool)fieldvalue)
                {
                    writeString(fieldName, "true");
                }
                else
                {
                    writeString(fieldName, "false");
                }
            }
            else if (fieldvalue.GetType() == typeof(byte) || fieldvalue.GetType() == typeof(int) || fieldvalue.GetType() == typeof(short) || fieldvalue.GetType() == typeof(long))
            {
                writeIntNumber(fieldName, fieldvalue);
            }
            else if (fieldvalue.GetType() == typeof(float))
            {
                writeNumber(fieldName, fieldvalue);
            }
            else if (fieldvalue.GetType() == typeof(double) || fieldvalue.GetType() == typeof(decimal))
            {
                writeNumber(fieldName, fieldvalue);
            }
            else if (fieldvalue.GetType().IsPrimitive || fieldvalue.GetType().IsEnum || fieldvalue.GetType() == typeof(Guid))
            {
                writeString(fieldName, fieldvalue.ToString());
            }
            else if (fieldvalue.GetType().IsArray)
            {
                writeArray(fieldName, fieldvalue);
            }
            else
            { // custom class object
                // Any other object, structs like TimeSpan included, becomes a nested element
                // holding its own properties, such as Days and Ticks for a TimeSpan.
                writeStart(fieldName, true);
                writeStructure(fieldvalue);
                writeEnd(fieldName, true, false);
            }
        }


        private void writeDate(string fieldName, DateTime fieldvalue)
        {
            writeStart(fieldName, false);
            // The "o" format keeps full precision and, where known, the offset or UTC kind.
            writer.Append(fieldvalue.ToString("o"));
            writeEnd(fieldName, false, false);
        }

        private void writeStart(String fieldName, bool endLineAndIndent)
        {
            // In XML mode writes "<name>", otherwise "name: "; with endLineAndIndent the children
            // start on a new line one level deeper.
            startLine();
            if (logXmlFormat)
            {
                writer.Append("<");
                writer.Append(fieldName);
                writer.Append(">");
            }
            else
            {
                writer.Append(fieldName);
                writer.Append(": ");
            }

            if (endLineAndIndent)
            {
                endLine();
                indent();
            }
        }

        private void writeEnd(String fieldName, bool indenting, bool newLine)
        {
            // indenting undoes the indent from writeStart, so the closing tag lines up with its
            // opening tag; newLine matters only outside XML mode, because XML mode always ends the
            // line.
            if (logXmlFormat)
            {
                if (indenting)
                {
                    unindent();
                    startLine();
                }


                writer.Append("</");
                writer.Append(fieldName);
                writer.Append(">");
                endLine();
            }
            else
            {
                if (indenting)
                {
                    unindent();
                }
                if (newLine)
                {
                    endLine();
                }
            }
        }

        private void writeNumber(string fieldName, Object fieldvalue)
        {
            writeStart(fieldName, false);
            writer.Append(fieldvalue.ToString());
            writeEnd(fieldName, false, true);
        }

        private void writeIntNumber(string fieldName, Object fieldvalue)
        {
            writeStart(fieldName, false);
            writer.Append(fieldvalue.ToString());
            writeEnd(fieldName, false, true);
        }

        private void writeString(string fieldName, string value)
        {
            writeStart(fieldName, false);
            writer.Append(value);
            writeEnd(fieldName, false, true);
        }
        private void endLine()
        {
            if (formatting)
            {
                writer.Append("\n");
            }
        }

        private void startLine()
        {
            if (formatting)
            {
                // Clamped, so nesting deeper than 15 levels keeps the maximum indentation and does
                // not read past the array.
                writer.Append(indentStrings[Math.Min(indentationLevel, MAX_INDENT_LEVEL)]);
            }
        }

        static String[] indentStrings;
    }
}
