/*
 * Logs each call to the log4net logger "dalteNor-OIB". Critical, Error and any level without its
 * own case are also traced to a TraceSource, whose listeners callers add with addListener. The
 * static constructor loads log4net's configuration from the application config before the first
 * call, and one lock serializes all writes.
 */
using log4net;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace com.daltenor.mes.proxy
{
    public class LogHandler
    {
        /// <summary>
        /// Keeps TraceSource events and flushes from different threads from interleaving.
        /// </summary>
        private static object lockObject = new Object();
        protected static readonly ILog logger = LogManager.GetLogger("dalteNor-OIB");
        /// <summary>
        /// SourceLevels.All passes every event level on to the added listeners.
        /// </summary>
        private static TraceSource ts = new TraceSource("dalteNor SiMM Proxy", SourceLevels.All);

        static LogHandler()
        {
            log4net.Config.XmlConfigurator.Configure();
        }

        public static void addListener(TraceListener listener)
        {
            ts.Listeners.Add(listener);
        }

        public static void log(String loggerName, TraceEventType level, String message)
        {
            LogHandler.log(loggerName, level, message, null);
        }


        public static void log(String loggerName, TraceEventType level, String message, Exception e)
        {

            try
            {


                lock (lockObject)
                {

                    // Information, Verbose and Warning go only to log4net; Critical and Error also
                    // reach the TraceSource and are flushed at once; any other level, such as
                    // Start or Stop, goes to both and is logged as Info. Every trace event uses id
                    // 10.
                    switch (level)
                    {
                        case TraceEventType.Critical:
                            ts.TraceEvent(level, 10, message);
                            ts.Flush();
                            logger.Fatal(message, e);
                            break;
                        case TraceEventType.Error:
                            ts.TraceEvent(level, 10, message);
                            ts.Flush();
                            logger.Error(message, e);
                            break;
                        case TraceEventType.Information:
                            logger.Info(message, e);
                            break;
                        case TraceEventType.Verbose:
                            logger.Debug(message, e);
                            break;
                        case TraceEventType.Warning:
                            logger.Warn(message, e);
                            break;
                        default:
                            logger.Info(message, e);
                            ts.TraceEvent(level, 10, message);
                            ts.Flush();
                            break;
                    }


                }

            }
            catch (ThreadInterruptedException e1)
            { // Wird geworfen bei Programmende
            }



        }


    }
}
