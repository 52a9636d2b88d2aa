/*
 * Attribute for properties and fields that holds a string key through its Key property.
 */
using System;
namespace com.daltenor.mes.imsapi { 
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class ImsApiKey : Attribute
{
    private string key;
    /// <summary>
    /// key of the attribute
    /// </summary>
    public string Key
    {
        get { return key; }
        set { key = value; }
    }
}
}
