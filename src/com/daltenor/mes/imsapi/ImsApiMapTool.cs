/*
 * Maps between the IMS API's parallel string arrays of keys and values and objects whose public
 * fields and properties carry an ImsApiKey attribute. getStruct and getArray scan the target type
 * once for those attributes and cache the key-to-member tables per Type. They then create
 * instances with Activator and convert each value text by the member's type: Int16, Int32 or
 * Int64, String, or DateTime read as epoch milliseconds. getValueArray goes the other way, reading
 * fields into a flat string array laid out in key order. clearClassCache drops a type's cached
 * tables so the next call rescans it.
 */
using System;
using System.Reflection;
using System.Collections.Generic;

namespace com.daltenor.mes.imsapi
{

public class ImsApiMapTool<T>
{
	/// <summary>
	/// Per-Type caches from ImsApiKey key to public field (here) and to public property (below).
	/// They are static, so every ImsApiMapTool&lt;T&gt; with the same T shares them, and they are
	/// filled lazily on first lookup.
	/// </summary>
	private static Dictionary<Type, Dictionary<string, FieldInfo>> fieldMapperTable = new Dictionary<Type, Dictionary<string, FieldInfo>>();
	private static Dictionary<Type, Dictionary<string, PropertyInfo>> propertyMapperTable = new Dictionary<Type, Dictionary<string, PropertyInfo>>();
	
	/// <summary>
	/// After this call, the next lookup for clazz rescans its members; a type that was never cached
	/// is simply ignored.
	/// </summary>
	public static void clearClassCache(Type clazz) {
		if (fieldMapperTable.ContainsKey(clazz)){
			fieldMapperTable.Remove(clazz);
		}
		if (propertyMapperTable.ContainsKey(clazz)){
			propertyMapperTable.Remove(clazz);
		}
		
	}
	
	/// <summary>
	/// Returns the cached table or builds one from the type's public fields, keyed by the Key of
	/// the first ImsApiKey attribute, inherited attributes included. If two fields share a Key, Add
	/// throws before the table is cached, so every later call retries and throws again.
	/// </summary>
	protected Dictionary<string, FieldInfo> getFieldMapperTable(Type clazz){
		Dictionary<string, FieldInfo> result = null;
		if (fieldMapperTable.ContainsKey(clazz)){
			result = fieldMapperTable[clazz];
		}else{
			result = new Dictionary<string, FieldInfo>();
			FieldInfo[] fields = clazz.GetFields();
			foreach(FieldInfo field in fields){
				object[] attributes = field.GetCustomAttributes(typeof(ImsApiKey),  true);
				if (attributes != null && attributes.Length > 0){
					result.Add(((ImsApiKey) attributes[0]).Key, field);
				}
			}
			fieldMapperTable.Add(clazz, result);
		}
		return result;
	}

	/// <summary>
	/// Same scan for public properties, kept in a separate table; getInstance consults it only for
	/// keys that the field table lacks.
	/// </summary>
	protected Dictionary<string, PropertyInfo> getPropertyMapperTable(Type clazz){
		Dictionary<string, PropertyInfo> result = null;
		if (propertyMapperTable.ContainsKey(clazz)){
			result = propertyMapperTable[clazz];
		}else{
			result = new Dictionary<string, PropertyInfo>();
			PropertyInfo[] fields = clazz.GetProperties();
			foreach(PropertyInfo field in fields){
				object[] attributes = field.GetCustomAttributes(typeof(ImsApiKey),  true);
				if (attributes != null && attributes.Length > 0){
					result.Add(((ImsApiKey) attributes[0]).Key, field);
				}
			}
			propertyMapperTable.Add(clazz, result);
		}
		return result;
	}
	
	/// <summary>
	/// Builds one instance from keys and values paired by index from 0, so both arrays must be the
	/// same length; keys that no member carries are skipped.
	/// </summary>
	public T getStruct(Type clazz, string[] imsApiKeys, string[] imsApiValues){
		if (clazz == null){
			throw new ArgumentException("parameter clazz must not be null");
		}
		if (imsApiKeys == null){
			throw new ArgumentException("parameter imsApiKeys must not be null");
		}
		if (imsApiValues == null){
			throw new ArgumentException("parameter imsApiValues must not be null");
		}
		if (imsApiKeys.Length != imsApiValues.Length){
			throw new ArgumentException("parameter imsApiKeys and imsApiValues must have the same size");
		}
		
		Dictionary<string, FieldInfo> keyMapper = getFieldMapperTable(clazz);
		Dictionary<string, PropertyInfo> propertyMapper = getPropertyMapperTable(clazz);
		
		T result = getInstance(clazz, imsApiKeys, imsApiValues, keyMapper, propertyMapper, 0);
		return result;
	}
	
	/// <summary>
	/// Creates clazz through its parameterless constructor and, for each key i, takes the value at
	/// baseIndex + i. A key present in both tables sets only the field, and conversion failures
	/// surface as ArgumentException from the setters.
	/// </summary>
	private T getInstance(Type clazz, string[] imsApiKeys, string[] imsApiValues , Dictionary<string, FieldInfo> keyMapper, Dictionary<string, PropertyInfo> propertyMapper, int baseIndex) {
		T instance =  (T) Activator.CreateInstance(clazz);
		for(int i=0;i < imsApiKeys.Length;i++){
			String targetName = imsApiKeys[i];
			String sValue = imsApiValues[(baseIndex+i)];
			if (keyMapper.ContainsKey(targetName)){
			  FieldInfo field = keyMapper[targetName];
			  safeSetField(instance, field, sValue);
			} else if (propertyMapper.ContainsKey(targetName)) {
				PropertyInfo field = propertyMapper[targetName];
				safeSetProperty(instance, field, sValue);
			}
		}
		return instance;
	}
	
	/// <summary>
	/// Values hold one record after another, each laid out in key order; an empty imsApiKeys makes
	/// the modulo below throw DivideByZeroException.
	/// </summary>
	public T[] getArray(Type clazz, string[] imsApiKeys, string[] imsApiValues){
		if (clazz == null){
			throw new ArgumentException("parameter clazz must not be null");
		}
		if (imsApiKeys == null){
			throw new ArgumentException("parameter imsApiKeys must not be null");
		}
		if (imsApiValues == null  || imsApiValues.Length == 0){
			throw new ArgumentException("parameter imsApiValues must not be null");
		}
		if (imsApiValues.Length % imsApiKeys.Length != 0){
			throw new ArgumentException("parameter imsApiValues must be a multiple of imsApiKeys");
		}
		
		Dictionary<string, FieldInfo> keyMapper = getFieldMapperTable(clazz);
		Dictionary<string, PropertyInfo> propertyMapper = getPropertyMapperTable(clazz);
		
		// Example: 2 keys and 6 values give 3 instances, built from base indexes 0, 2 and 4.
		int sizeOfResultArray = imsApiValues.Length / imsApiKeys.Length;
		
		// now set each field of the instances
		T[] result = (T[]) Array.CreateInstance(clazz, sizeOfResultArray);
        for (int currentInstanceBaseIndex = 0; currentInstanceBaseIndex < imsApiValues.Length; currentInstanceBaseIndex += imsApiKeys.Length) {
            T instance = getInstance(clazz, imsApiKeys, imsApiValues, keyMapper, propertyMapper, currentInstanceBaseIndex);
            // The base index is always a multiple of the key count, so the division is exact: base
            // 4 with 2 keys fills slot 2.
            result[currentInstanceBaseIndex / imsApiKeys.Length] = instance;
        }
		return result;
	}
	
	
	/// <summary>
	/// Every failure, including an unsupported field type, comes out as ArgumentException naming
	/// the field and the value, with the cause as the inner exception.
	/// </summary>
	protected void safeSetField(T instance, FieldInfo field, String sValue){
		try {
			if ((field.FieldType == typeof(Int32))|| (field.FieldType == typeof(System.Int16)) || ( field.FieldType == typeof( System.Int64) )){
				//simple integer, maybe stored in "-123.0"
				try {
					// Integers may come as "-123.0" or "12,0"; when a plain parse fails, the comma
					// becomes a dot and the text is parsed as an en-US double, then converted to
					// the field's integer type, which rounds "2.5" to 2.
					field.SetValue(instance, System.Convert.ChangeType(Int32.Parse(sValue), field.FieldType));
				}catch(Exception ) {
					// Out-of-range values also land here: "3000000000" for an Int64 overflows
					// Int32.Parse and arrives as 3000000000 through the double, while "70000" for
					// an Int16 overflows ChangeType again and is wrapped by the outer catch.
					String sValueSanitized = sValue.Replace(",", ".");
                    System.Globalization.CultureInfo cultureEnUS = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                    field.SetValue(instance, System.Convert.ChangeType(Double.Parse(sValueSanitized, cultureEnUS), field.FieldType));
				}
			} else if (field.FieldType == typeof( System.String)) {
                    // A null value is stored as null here, whereas numeric fields fail on it.
                    field.SetValue(instance, sValue);
			} else if (field.FieldType == typeof(System.DateTime)) {
				field.SetValue(instance, getDateValue(sValue));

			} else {
                throw new ArgumentException("unknown type mapper for " + field.FieldType.Name);
			}

		}catch (Exception e){
			throw new ArgumentException("unknown type mapper or invalid value for " + field.Name + ":"+ sValue, e);
		}
	}

	/// <summary>
	/// Property version of safeSetField with the same conversions.
	/// </summary>
	protected void safeSetProperty(T instance, PropertyInfo field, String sValue){
		try {
			if ((field.PropertyType == typeof(Int32))|| (field.PropertyType == typeof(System.Int16)) || ( field.PropertyType == typeof( System.Int64) )){
				//simple integer, maybe stored in "-123.0"
				try {
					// The empty array is the index argument for a non-indexed property.
					field.SetValue(instance, System.Convert.ChangeType(Int32.Parse(sValue), field.PropertyType), new Object[] { });
				}catch(Exception ) {
                    String sValueSanitized = sValue.Replace(",", ".");
                    System.Globalization.CultureInfo cultureEnUS = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
                    field.SetValue(instance, System.Convert.ChangeType(Double.Parse(sValueSanitized, cultureEnUS), field.PropertyType), new Object[] { });
				}
			} else if (field.PropertyType == typeof( System.String)) {
				field.SetValue(instance, sValue, new Object[] { });
			} else if (field.PropertyType == typeof(System.DateTime)) {
				field.SetValue(instance, getDateValue(sValue), new Object[] { });

			} else {
                throw new ArgumentException("unknown type mapper for " + field.PropertyType.Name);
			}

		}catch (Exception e){
			throw new ArgumentException("unknown type mapper or invalid value for " + field.Name + ":"+ sValue, e);
		}
	}
	
	/// <summary>
	/// Reads milliseconds since 1970-01-01 UTC, with comma or dot as the decimal separator. Null,
	/// empty or values up to 1000 give the sentinel 1899-12-31 23:59:59 UTC, and values at or above
	/// the upper limit give 9999-12-31 23:59:59 UTC. Example: "86400000" becomes 1970-01-02
	/// 00:00:00 UTC. Non-numeric text makes Double.Parse throw.
	/// </summary>
	public DateTime getDateValue(String sDateValue) {
		if (sDateValue == null || sDateValue.Equals("")) {
			return new DateTime(1899, 12, 31, 23, 59, 59, System.DateTimeKind.Utc);
		}
		String sValueSanitized = sDateValue.Replace(",", ".");
      	System.Globalization.CultureInfo cultureEnUs = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
		Double millies = Double.Parse(sValueSanitized, cultureEnUs);
		if (millies <= 1000.0)
			return new DateTime(1899, 12, 31, 23, 59, 59, DateTimeKind.Utc);
		
		if (millies >= 32535126000000.0) {
			return new DateTime(9999, 12, 31, 23, 59, 59, System.DateTimeKind.Utc);
		}
		DateTime utcOrigin = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
		DateTime result = utcOrigin.AddMilliseconds(millies);
		return result;
	}

	
	/// <summary>
	/// Element k's values start at k * imsApiKeys.Length, and the field table of value[0]'s runtime
	/// type is used for all elements. A later null element makes the field read throw inside
	/// toImsApiStringArray, whose catch leaves that element's slots null.
	/// </summary>
	public String[] getValueArray(T[] value, string[] imsApiKeys){
		if (value == null){
			throw new ArgumentException("parameter value must not be null");
		}
		if (imsApiKeys == null){
			throw new ArgumentException("parameter imsApiKeys must not be null");
		}
		if (value.Length == 0){
			return new String[] {};
		}
		if (value[0] == null){
			throw new ArgumentException("first element in value array must not be null");
		}
		Dictionary<string, FieldInfo> keyMapper = getFieldMapperTable(value[0].GetType());
		
		String[] result = new String[imsApiKeys.Length * value.Length];
		int i = 0;
		foreach(T v in value){
			toImsApiStringArray(v, result, imsApiKeys, keyMapper, i);
			i += imsApiKeys.Length;
		}
		
		return result;
	}
	
	
	public String[] getValueArray(T value, string[] imsApiKeys){
		if (value == null){
			throw new ArgumentException("parameter value must not be null");
		}
		if (imsApiKeys == null){
			throw new ArgumentException("parameter imsApiKeys must not be null");
		}
		Dictionary<string, FieldInfo> keyMapper = getFieldMapperTable(value.GetType());
		
		String[] result = new String[imsApiKeys.Length];
		toImsApiStringArray(value, result, imsApiKeys, keyMapper, 0);
		return result;
	}
	
	/// <summary>
	/// Writes the values from index i onward; a key without a field throws, and only the field
	/// table is searched. Any error while reading a field, an unsupported type included, leaves
	/// that slot null but still advances j, so later keys keep their positions.
	/// </summary>
	protected void toImsApiStringArray(T value, String[] resultArray, string[] imsApiKeys, Dictionary<string, FieldInfo> keyMapper, int i){
		int j = i;
		foreach(string imsApiKey in imsApiKeys){
			if (! keyMapper.ContainsKey(imsApiKey))
			{
			  throw new ArgumentException("destination key '" + imsApiKey + "' is not available in structure");
			}
			FieldInfo field = keyMapper[imsApiKey];
			try {
				String sValue = safeGetField(field, value);
				resultArray[j++] = sValue;
			} catch (NullReferenceException ) {
						j++;
			}catch (Exception ) {
				j++;
			}
			
		}
	}
	
	/// <summary>
	/// Integers and strings are formatted with ToString, bool as "1" or "0", and DateTime as whole
	/// milliseconds. A null string field yields "" through the NullReferenceException catch, and
	/// other types throw ArgumentException.
	/// </summary>
	protected String safeGetField(FieldInfo field, T value)
	{

		try {
			Object sValue = field.GetValue(value);
			if ((field.FieldType == typeof(Int32)) || (field.FieldType == typeof(System.Int16)) || ( field.FieldType == typeof( System.Int64) )){
				return sValue.ToString();
			}else if (field.FieldType == typeof( System.String)) {
                return sValue.ToString();
			}else if (field.FieldType == typeof( System.Boolean)) {
				bool sBValue = (bool) sValue;
                if (sBValue)
                {
                    return "1";
                }else
                {
                    return "0";
                }
			}else if (field.FieldType == typeof( System.DateTime) ) {
				DateTime sDValue = (DateTime) sValue;
				// milliseconds since 1970-01-01 UTC, as getDateValue reads them
				return ""+(long)sDValue.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalMilliseconds;
			}
		} catch (NullReferenceException){
			return "";
		} catch (AccessViolationException ){
		}
		throw new ArgumentException("unknown type mapper for " + field.FieldType.Name);
	}
}
}
