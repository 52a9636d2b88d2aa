/*
 * Describes one SMT material container for ImsApiMapTool: dates arrive as epoch milliseconds and
 * become DateTime fields, quantities become ints, and everything else stays text.
 * MAXIMAL_INFORMATION and MINIMAL_INFORMATION are two key lists to request, the second a subset of
 * the first.
 */
using System;

namespace com.daltenor.mes.imsapi.data
{
public class SmtContainer
{

	private string materialBinNumberValue;
	/// <summary>
	/// The only key bound to a property: getStruct and getArray fill it through the property table,
	/// but getValueArray searches fields only and throws for this key.
	/// </summary>
	[ImsApiKey( Key = "MATERIAL_BIN_NUMBER" )]
	public String materialBinNumber {
	  get { return materialBinNumberValue; }
	  set { materialBinNumberValue = value; }
	}
				
	/// <summary>
	/// Empty or very small values read back as the 1899-12-31 23:59:59 UTC sentinel from
	/// getDateValue.
	/// </summary>
	[ImsApiKey(Key="EXPIRATION_DATE")]
	public DateTime expirationDate;
	
	[ImsApiKey(Key="DATE_CREATED")]
	public DateTime dateCreated;
	
	[ImsApiKey(Key="MSL_DRY_END_DATE")]
	public DateTime mslDryEndDate;
	
	[ImsApiKey(Key="MSL_OPEN_DATE")]
	public DateTime mslOpenDate;
	
	[ImsApiKey(Key="MATERIAL_BIN_DATE_CODE")]
	public string materialBinDateCode;

	[ImsApiKey(Key="MATERIAL_BIN_PART_NUMBER")]
	public string materialBinPartNumber;

	[ImsApiKey(Key="MATERIAL_BIN_STATE")]
	public string materialBinState;
	
	[ImsApiKey(Key="MATERIAL_BIN_QTY_ACTUAL")]
	public int materialBinQuantityActual = 0;
	
	/// <summary>
	/// The total-quantity key is bound to the field named quantity.
	/// </summary>
	[ImsApiKey(Key="MATERIAL_BIN_QTY_TOTAL")]
	public int quantity = 0;
	
	[ImsApiKey(Key="SUPPLIER_CHARGE_NUMBER")]
	public string supplierChargeNumber;
	
	[ImsApiKey(Key="PART_COST")]
	public string partCost;
	
	[ImsApiKey(Key="PART_COST_BASE")]
	public string partCostBase;
	
	[ImsApiKey(Key="STORAGE_DESC")]
	public string storageDesc;
	 
	[ImsApiKey(Key="STORAGE_NUMBER")]
	public string storageNumber;
	
	[ImsApiKey(Key="RECEIVING_NUMBER")]
	public string receivingNumber;
	
	[ImsApiKey(Key="SUPPLIER_NAME")]
	public string supplierName;
	
	[ImsApiKey(Key="SUPPLIER_NUMBER")]
	public string supplierNumber;
	
	[ImsApiKey(Key="CLASSIFICATION")]
	public string classification;
	
	[ImsApiKey(Key="MSL_STATE")]
	public string mslState;
	
	[ImsApiKey(Key="MSL_LEVEL")]
	public string mslLevel;
	
	[ImsApiKey(Key="ERROR_CODE")]
	public int errorCode = 0;
	
	
	[ImsApiKey(Key="HU_NUMBER")]
	public string huNumber;

    /// <summary>
    /// Compares this container's bin number with a MaterialBinBooking's bin number, under the same
    /// null rules as MaterialBinBooking.CompareTo.
    /// </summary>
    public int CompareTo(MaterialBinBooking obj)
    {
        if (this.materialBinNumber == null)
            return -1;
        if (obj == null)
            return 1;

        return this.materialBinNumber.CompareTo(obj.materialBinNumber);
    }
	
	public static string [] MAXIMAL_INFORMATION = {
		"MATERIAL_BIN_NUMBER",
		"EXPIRATION_DATE",
		"MATERIAL_BIN_DATE_CODE",
		"MATERIAL_BIN_PART_NUMBER",
		"MATERIAL_BIN_STATE",
		"SUPPLIER_CHARGE_NUMBER",
		"DATE_CREATED",
		"PART_COST",
		"PART_COST_BASE",
		"STORAGE_DESC",
		"STORAGE_NUMBER",
		"RECEIVING_NUMBER",
		"SUPPLIER_NAME",
		"SUPPLIER_NUMBER",
		"CLASSIFICATION",
		"MSL_STATE",
		"MSL_LEVEL",
		"MSL_DRY_END_DATE",
		"MSL_OPEN_DATE",
		"HU_NUMBER",
		"MATERIAL_BIN_QTY_ACTUAL",
		"MATERIAL_BIN_QTY_TOTAL"
		};
	
	
	public static string[] MINIMAL_INFORMATION = { 
		"MATERIAL_BIN_NUMBER",
		"EXPIRATION_DATE",
		"MATERIAL_BIN_STATE",
		"MSL_STATE",
		"MSL_LEVEL",
		"MSL_DRY_END_DATE",
		"MSL_OPEN_DATE",
		"MATERIAL_BIN_QTY_ACTUAL"
		};
}
}
