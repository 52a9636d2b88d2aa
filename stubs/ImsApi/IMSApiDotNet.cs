// Stand-in for the MES and its IMS API client library (client.dotnet). The material bins are held in
// memory, read at imsapiInit from the text file named by the property daltenor.artes.clusternodes:
// one bin a line, tab-separated KEY=VALUE fields (dates as milliseconds since 1970-01-01 UTC), the
// bin's attributes as further fields under their code; lines starting with # are skipped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi.client.dotnet
{
    public class IMSApiDotNetBase
    {
        protected static readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public static void setProperty(string key, string value)
        {
            lock (properties)
            {
                properties[key] = value;
            }
        }
    }

    public class IMSApiDotNet : IMSApiDotNetBase, IIMSApi
    {
        // return codes as the MES gives them
        private const int OK = 0;
        private const int NO_DATA_FOUND = 1;
        private const int SERVICE_NOT_AVAILABLE = -12;
        private const int DATE_VALUE_INVALID = -156;
        private const int MATERIAL_BIN_NOT_FOUND = -501;
        private const int NO_MATERIAL_BINS_FOUND_FOR_ATTRIBUTE = -932;
        private const int ATTRIBUTE_NOT_FOUND_FOR_MATERIAL_BIN = -933;
        private const int INVALID_BOOK_DATE = -3109;

        private const string BIN_NUMBER = "MATERIAL_BIN_NUMBER";

        private readonly List<Dictionary<string, string>> bins = new List<Dictionary<string, string>>();

        public static IMSApiDotNet loadLibrary()
        {
            return new IMSApiDotNet();
        }

        /// <summary>
        /// Reads the MES data; a relative file name is taken from the program's folder.
        /// </summary>
        public int imsapiInit()
        {
            string file;
            lock (properties)
            {
                properties.TryGetValue("daltenor.artes.clusternodes", out file);
            }
            try
            {
                List<Dictionary<string, string>> read = new List<Dictionary<string, string>>();
                foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)))
                {
                    if (line.Trim().Length == 0 || line.StartsWith("#"))
                        continue;
                    Dictionary<string, string> bin = new Dictionary<string, string>();
                    foreach (string field in line.Split('\t'))
                    {
                        int separator = field.IndexOf('=');
                        if (separator < 1)
                            throw new FormatException("field without KEY=VALUE: " + field);
                        bin[field.Substring(0, separator).Trim()] = field.Substring(separator + 1).Trim();
                    }
                    if (!bin.ContainsKey(BIN_NUMBER))
                        throw new FormatException("bin without " + BIN_NUMBER + ": " + line);
                    read.Add(bin);
                }
                lock (bins)
                {
                    bins.Clear();
                    bins.AddRange(read);
                }
                return OK;
            }
            catch (Exception)
            {
                return SERVICE_NOT_AVAILABLE;
            }
        }

        public int regLogin(IMSApiSessionValidationStruct sessionValidationData, ref IMSApiSessionContextStruct sessionContext)
        {
            sessionContext = new IMSApiSessionContextStruct();
            return OK;
        }

        public int mlGetMaterialBinData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] materialBinFilters, AttributeInfo[] attributeFilters, string[] materialBinResultKeys, out string[] materialBinResultValues)
        {
            lock (bins)
            {
                List<Dictionary<string, string>> found = bins.Where(bin =>
                    materialBinFilters.All(filter => has(bin, filter.key, filter.value)) &&
                    attributeFilters.All(filter => has(bin, filter.code, filter.value))).ToList();
                materialBinResultValues = values(found, materialBinResultKeys);
                return found.Count == 0 ? NO_DATA_FOUND : OK;
            }
        }

        /// <summary>
        /// Writes the given values into the bin; a date (key ending in _DATE) must be a positive
        /// number of milliseconds.
        /// </summary>
        public int mlChangeMaterialBinData(IMSApiSessionContextStruct sessionContext, string stationNumber, string materialBinNumber, KeyValue[] materialBinValues)
        {
            lock (bins)
            {
                Dictionary<string, string> bin = find(materialBinNumber);
                if (bin == null)
                    return MATERIAL_BIN_NOT_FOUND;
                if (materialBinValues.Any(v => v.key.EndsWith("_DATE") && !isDate(v.value)))
                    return DATE_VALUE_INVALID;
                foreach (KeyValue v in materialBinValues)
                    bin[v.key] = v.value;
                return OK;
            }
        }

        /// <summary>
        /// Books the actual quantity of each bin in the rows; a row of an unknown bin gets its error
        /// code and the call returns it.
        /// </summary>
        public int mlUploadMaterialBinBooking(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] bookingKeys, string[] bookingValues, out string[] bookingResultValues)
        {
            int quantity = Array.IndexOf(bookingKeys, "MATERIAL_BIN_QTY_ACTUAL");
            return forEachBin(bookingKeys, bookingValues, out bookingResultValues, (bin, row) => bin["MATERIAL_BIN_QTY_ACTUAL"] = bookingValues[row + quantity]);
        }

        /// <summary>
        /// Opens the moisture-sensitive bins of the rows at BOOK_DATE, where -1 means now.
        /// </summary>
        public int mslStartObjectExpiration(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] bookingValues, string[] objectKeys, string[] objectValues, out string[] objectResultValues)
        {
            string bookDate = this.bookDate(bookingValues);
            if (bookDate == null)
            {
                objectResultValues = (string[])objectValues.Clone();
                return INVALID_BOOK_DATE;
            }
            return forEachBin(objectKeys, objectValues, out objectResultValues, (bin, row) =>
            {
                bin["MSL_STATE"] = "O";
                bin["MSL_OPEN_DATE"] = bookDate;
            });
        }

        public int mslStopObjectExpiration(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] bookingValues, string[] objectKeys, string[] objectValues, out string[] objectResultValues)
        {
            if (bookDate(bookingValues) == null)
            {
                objectResultValues = (string[])objectValues.Clone();
                return INVALID_BOOK_DATE;
            }
            return forEachBin(objectKeys, objectValues, out objectResultValues, (bin, row) => bin["MSL_STATE"] = "C");
        }

        public int attribGetObjectsForAttributeValues(IMSApiSessionContextStruct sessionContext, string stationNumber, int attributeEntityType, string attributeCode, string attributeValue, int maxRowCount, KeyValue[] sortOrder, string[] objectResultKeys, out string[] objectResultValues)
        {
            lock (bins)
            {
                List<Dictionary<string, string>> found = bins.Where(bin => has(bin, attributeCode, attributeValue)).Take(maxRowCount).ToList();
                objectResultValues = values(found, objectResultKeys);
                return found.Count == 0 ? NO_MATERIAL_BINS_FOUND_FOR_ATTRIBUTE : OK;
            }
        }

        public int attribRemoveAttributeValue(IMSApiSessionContextStruct sessionContext, string stationNumber, int attributeEntityType, string objectNumber, string valueType, string attributeCode, string attributeValue)
        {
            lock (bins)
            {
                Dictionary<string, string> bin = find(objectNumber);
                if (bin == null)
                    return MATERIAL_BIN_NOT_FOUND;
                if (!has(bin, attributeCode, attributeValue))
                    return ATTRIBUTE_NOT_FOUND_FOR_MATERIAL_BIN;
                bin.Remove(attributeCode);
                return OK;
            }
        }

        /// <summary>
        /// Sets each ATTRIBUTE_CODE of the rows to its ATTRIBUTE_VALUE on the bin.
        /// </summary>
        public int attribAppendAttributeValues(IMSApiSessionContextStruct sessionContext, string stationNumber, int attributeEntityType, string objectNumber, string valueType, long entryValidSecs, int entryCount, string[] attributeKeys, string[] attributeValues, out string[] attributeResultValues)
        {
            attributeResultValues = (string[])attributeValues.Clone();
            int code = Array.IndexOf(attributeKeys, "ATTRIBUTE_CODE");
            int value = Array.IndexOf(attributeKeys, "ATTRIBUTE_VALUE");
            lock (bins)
            {
                Dictionary<string, string> bin = find(objectNumber);
                if (bin == null)
                    return MATERIAL_BIN_NOT_FOUND;
                for (int row = 0; row < attributeValues.Length; row += attributeKeys.Length)
                    bin[attributeValues[row + code]] = attributeValues[row + value];
                return OK;
            }
        }

        /// <summary>
        /// Runs the action on the bin of each row (keys.Length values a row, the bin under
        /// MATERIAL_BIN_NUMBER); a row of an unknown bin gets the error in its ERROR_CODE.
        /// </summary>
        private int forEachBin(string[] keys, string[] rows, out string[] results, Action<Dictionary<string, string>, int> action)
        {
            results = (string[])rows.Clone();
            int number = Array.IndexOf(keys, BIN_NUMBER);
            int error = Array.IndexOf(keys, "ERROR_CODE");
            int ret = OK;
            lock (bins)
            {
                for (int row = 0; row < rows.Length; row += keys.Length)
                {
                    Dictionary<string, string> bin = find(rows[row + number]);
                    if (bin == null)
                    {
                        ret = MATERIAL_BIN_NOT_FOUND;
                        if (error >= 0)
                            results[row + error] = ret.ToString();
                        continue;
                    }
                    action(bin, row);
                }
            }
            return ret;
        }

        /// <summary>
        /// The BOOK_DATE of a booking: -1 (or none) is now, else a positive number of milliseconds;
        /// null when it is invalid.
        /// </summary>
        private string bookDate(KeyValue[] bookingValues)
        {
            KeyValue date = bookingValues.FirstOrDefault(v => v.key == "BOOK_DATE");
            if (date == null || date.value == "-1")
                return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString();
            return isDate(date.value) ? date.value : null;
        }

        private static bool isDate(string milliseconds)
        {
            double value;
            return double.TryParse(milliseconds, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) && value > 0;
        }

        private Dictionary<string, string> find(string materialBinNumber)
        {
            return bins.FirstOrDefault(bin => bin[BIN_NUMBER] == materialBinNumber);
        }

        private static bool has(Dictionary<string, string> bin, string key, string value)
        {
            string held;
            return bin.TryGetValue(key, out held) && held == value;
        }

        private static string[] values(List<Dictionary<string, string>> found, string[] keys)
        {
            return found.SelectMany(bin => keys.Select(key => bin.ContainsKey(key) ? bin[key] : "")).ToArray();
        }
    }
}
