/*
 * Compile-time string constants for the service name, its description, the event log type and the
 * logger name, which referencing code copies in when it is built.
 */
namespace com.daltenor.mes.proxy {

    public static class Constants
    {
        public const string SERVICE_NAME = "dalteNor SiMM Proxy";
        public const string SERVICE_DESC = "dalteNor SiMM Proxy";
        public const string EVENT_TYPE = "Application";
        public const string LOGGER = "dalteNor-OIB";
    }
}
