// Stand-in for the MES's IMS API client library: the value types its calls take.
namespace com.daltenor.mes.imsapi.domain.container
{
    public class KeyValue
    {
        public string key;
        public string value;

        public KeyValue(string key, string value)
        {
            this.key = key;
            this.value = value;
        }
    }

    public class AttributeInfo
    {
        internal readonly string code;
        internal readonly string value;

        public AttributeInfo(string code, string value)
        {
            this.code = code;
            this.value = value;
        }
    }

    public class IMSApiSessionContextStruct
    {
    }

    public class IMSApiSessionValidationStruct
    {
        public string stationNumber;
        public string stationPassword;
        public string user;
        public string password;
        public string client;
        public string registrationType;
        public string systemIdentifier;
    }
}
