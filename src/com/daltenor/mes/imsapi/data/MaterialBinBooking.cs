/*
 * Holds one material bin booking as ImsApiMapTool fills it, with each public field bound to an API
 * key, and MAXIMAL_INFORMATION as the key list to request.
 */
using System;

namespace com.daltenor.mes.imsapi.data
{
    public class MaterialBinBooking
    {
        [ImsApiKey(Key = "MATERIAL_BIN_NUMBER")]
        public String materialBinNumber;

        [ImsApiKey(Key = "MATERIAL_BIN_QTY_ACTUAL")]
        public int materialBinQuantityActual = 0;

        [ImsApiKey(Key = "QUANTITY")]
        public int quantity = 0;

        [ImsApiKey(Key = "TRANSACTION_CODE")]
        public String transactionCode;

        [ImsApiKey(Key = "ERROR_CODE")]
        public int errorCode = 0;

        public static string[] MAXIMAL_INFORMATION = {
      "ERROR_CODE",
      "MATERIAL_BIN_NUMBER",
      "MATERIAL_BIN_QTY_ACTUAL",
      "QUANTITY",
      "TRANSACTION_CODE",
      };

        /// <summary>
        /// Orders bookings by String.CompareTo on the bin number. A null number on this object
        /// gives -1 even when obj is null, and a null number on obj sorts obj first.
        /// </summary>
        public int CompareTo(MaterialBinBooking obj)
        {
            if (this.materialBinNumber == null)
                return -1;
            if (obj == null)
                return 1;

            return this.materialBinNumber.CompareTo(obj.materialBinNumber);
        }
    }
}
