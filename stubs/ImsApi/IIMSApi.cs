// Stand-in for the MES's IMS API client library: the interface of the calls the proxy makes.
using com.daltenor.mes.imsapi.domain.container;

namespace com.daltenor.mes.imsapi
{
    public interface IIMSApi
    {
        int mlGetMaterialBinData(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] materialBinFilters, AttributeInfo[] attributeFilters, string[] materialBinResultKeys, out string[] materialBinResultValues);

        int mlChangeMaterialBinData(IMSApiSessionContextStruct sessionContext, string stationNumber, string materialBinNumber, KeyValue[] materialBinValues);

        int mlUploadMaterialBinBooking(IMSApiSessionContextStruct sessionContext, string stationNumber, string[] bookingKeys, string[] bookingValues, out string[] bookingResultValues);

        int mslStartObjectExpiration(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] bookingValues, string[] objectKeys, string[] objectValues, out string[] objectResultValues);

        int mslStopObjectExpiration(IMSApiSessionContextStruct sessionContext, string stationNumber, KeyValue[] bookingValues, string[] objectKeys, string[] objectValues, out string[] objectResultValues);

        int attribGetObjectsForAttributeValues(IMSApiSessionContextStruct sessionContext, string stationNumber, int attributeEntityType, string attributeCode, string attributeValue, int maxRowCount, KeyValue[] sortOrder, string[] objectResultKeys, out string[] objectResultValues);

        int attribRemoveAttributeValue(IMSApiSessionContextStruct sessionContext, string stationNumber, int attributeEntityType, string objectNumber, string valueType, string attributeCode, string attributeValue);

        int attribAppendAttributeValues(IMSApiSessionContextStruct sessionContext, string stationNumber, int attributeEntityType, string objectNumber, string valueType, long entryValidSecs, int entryCount, string[] attributeKeys, string[] attributeValues, out string[] attributeResultValues);
    }
}
