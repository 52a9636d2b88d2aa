/*
 * Runs as a Windows service, or as a console process through Main, that reads app settings, logs
 * into the IMS API and starts listening for setup-center events through OIB. InitService does all
 * setup in a fixed order, and each failed check logs and returns early, so later parts are never
 * started. The static versionList collects product and version pairs from this assembly, loaded
 * AsmApi assemblies and the service locator, and is then handed to the statistic worker.
 * ShutdownService stops the statistic thread, waits for it and disposes the OIB client. The
 * installer registers the service to start automatically under LocalSystem and tries to start it
 * right after installing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Reflection;
using System.ServiceProcess;
using System.IO;
using System.Threading;
using System.Configuration;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;


using www.siplace.com.OIB._2008._05.ServiceLocator.Contracts.Data;

using Asm.As.Oib.Client;
using com.daltenor.oib;
using Daltenor.Oib;

using com.daltenor.mes.simm;
using com.daltenor.mes.imsapi;
using com.daltenor.mes.imsapi.domain.container;
using com.daltenor.mes.imsapi.client.dotnet;

namespace com.daltenor.mes.proxy.winservice
{
    #region Service

    public class WindowsService : System.ServiceProcess.ServiceBase
    {
    

        /// <summary>
        /// Created late in InitService, so it stays null when initialization returns early;
        /// ShutdownService disposes it only if it is set.
        /// </summary>
        private OibClient _oibClient;

        /// <summary>
        /// Created anew in InitService before either version method runs, because GetFileVersionNr
        /// adds entries to it.
        /// </summary>
        private static System.Collections.Generic.List<CKeyValue> versionList;

        /// <summary>
        /// Both stay null unless InitService reaches the statistic step; ShutdownService checks
        /// each before use.
        /// </summary>
        private StatisticWorker statisticWorker;
        private Thread statisticThread;


        /// <summary>
        /// Retrieves the current %SIPLACE Setup& Optimize version number
        /// </summary>
        private static string GetVersionNr()
        {
            Assembly dotnetLib = Assembly.GetExecutingAssembly();
            AssemblyName assemblyName = dotnetLib.GetName();
            var productAttribute = dotnetLib.GetCustomAttributes(typeof(AssemblyProductAttribute), true);
            string product = string.Empty;
            if (productAttribute.Length > 0)
            {
                var ap = productAttribute[0] as AssemblyProductAttribute;
                product = ap.Product;
            }
            string version = string.Format("{1}.{2}.{3}.{4}", product, assemblyName.Version.Major, assemblyName.Version.Minor, assemblyName.Version.Build, assemblyName.Version.Revision);
            string versionNr = string.Format("{0} - Version: {1}", product, version);
            return versionNr;
        }

        /// <summary>
        /// Returns "FileVersion: " plus the file's ProductVersion, and adds three pairs to
        /// versionList as a side effect: product to ProductVersion, then one pair from each of the
        /// fourth and fifth words of the file's Comments.
        /// </summary>
        private static string GetFileVersionNr()
        {
            Assembly dotnetLib = Assembly.GetExecutingAssembly();
            var productAttribute = dotnetLib.GetCustomAttributes(typeof(AssemblyProductAttribute), true);
            string product = string.Empty;
            if (productAttribute.Length > 0)
            {
                var ap = productAttribute[0] as AssemblyProductAttribute;
                product = ap.Product;
            }
            FileVersionInfo FVI = FileVersionInfo.GetVersionInfo(dotnetLib.Location);
            versionList.Add(new CKeyValue { Key = product, Value = FVI.ProductVersion });
            string versionNr = string.Format("FileVersion: {1}", product, FVI.ProductVersion);
            // Split with no arguments splits on whitespace, so the Comments text needs at least
            // five words, and both the fourth and the fifth must contain '='; otherwise an
            // exception ends initialization in the outer catch of InitService.
            String[] tmp = FVI.Comments.Split();

            string[] splitArray1;
            splitArray1 = tmp[3].Split(('='));
            CKeyValue clv1 = new CKeyValue { Key = splitArray1[0], Value = splitArray1[1] };
            versionList.Add(clv1);

            string[] splitArray2;
            splitArray2 = tmp[4].Split(('='));
            CKeyValue clv2 = new CKeyValue { Key = splitArray2[0], Value = splitArray2[1] };
            versionList.Add(clv2);

            return versionNr;
        }

        /// <summary>
        /// The station data is filled in InitService; regLogin fills the session context through
        /// its ref argument, and the proxy and context are then shared with the receiver and the
        /// container check thread.
        /// </summary>
        private IMSApiSessionValidationStruct sessValData = new IMSApiSessionValidationStruct();  // user validation information
        private IMSApiSessionContextStruct newSessionContext = null;
        private static IMSApiDotNet imsapi = null;
        private IIMSApi imsapiproxy = null;


        /// <summary>
        /// The service name must match the one the installer registers and starts.
        /// </summary>
        public WindowsService ( )
        {
            ServiceName = "dalteNor SiMM Proxy";
            EventLog.Log = "Application";

            // These Flags set whether or not to handle that specific type of event. Set to true if you need it, false otherwise.
            CanHandlePowerEvent = true;
            CanHandleSessionChangeEvent = true;
            CanPauseAndContinue = true;
            CanShutdown = true;
            CanStop = true;
        }

        /// <summary>
        /// Console entry point: runs the same start and stop path as the service, waiting for Enter
        /// in between.
        /// </summary>
        private static void Main ( )
        {
            // global exception handler
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler((object sender, UnhandledExceptionEventArgs e) =>
            {
                // Only exceptions that will end the process are logged here.
                if (e.IsTerminating)
                {
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, "### general exception handling ###");
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, e.ExceptionObject.ToString());
                }
            });

            WindowsService Service = new WindowsService();
            Service.OnStart(null);
            Console.ReadLine();
            Service.OnStop();
            // Under Mono the runtime waits for a background thread that sleeps in a finally block
            // (the container check), so the process is ended here.
            Environment.Exit(0);
        }

        /// <summary>
        /// InitService runs synchronously, so the start call returns only after setup has finished
        /// or failed.
        /// </summary>
        protected override void OnStart ( string[] args )
        {
            InitService();         
            base.OnStart(args);
        }

        protected override void OnStop ( )
        {
            ShutdownService();
            base.OnStop();
        }

        protected override void OnShutdown ( )
        {
            ShutdownService();
            base.OnShutdown();
        }

        /// <summary>
        /// Reads settings, validates them, logs into the IMS API, then starts the OIB receiver, the
        /// optional container check and the statistic thread, in that order; any early return skips
        /// everything after it.
        /// </summary>
        private void InitService ( )
        {
            AppSettingsReader asr = new AppSettingsReader();
            try
            {
                // AppSettingsReader throws when a key is missing or cannot be converted, which
                // lands in the outer catch and ends initialization.
                string clusterNodes = (string)asr.GetValue("daltenor.artes.clusterNodes", typeof(String));
                string stationNumber = (string)asr.GetValue("stationNumber", typeof(string));
                string client = (string)asr.GetValue("client", typeof(string));
                int transactionCode = (int)asr.GetValue("transactionCode", typeof(int));
                string factoryElementPathMes = (string)asr.GetValue("factoryElementPathMes", typeof(string));
                string oibHostname = (string)asr.GetValue("OIBCoreHostName", typeof(string));
                int setupCenterExternalControlPort = (int)asr.GetValue("SetupCenterExternalControlPort", typeof(int));
                ConfigCode QuantityCode = ConfigCode.OFF;
                ConfigCode MSLCode = ConfigCode.OFF;
                ConfigCode ExpirationCode = ConfigCode.OFF;
                // GetCode throws ArgumentException for an unknown value; it is caught here so that
                // startup stops with a clear log entry.
                try{
                    QuantityCode = GetCode((string)asr.GetValue("QuantityMaster", typeof(string)), "QuantityMaster");
                    MSLCode = GetCode((string)asr.GetValue("MSLMaster", typeof(string)), "MSLMaster");
                    ExpirationCode = GetCode((string)asr.GetValue("ExpirationMaster", typeof(string)), "ExpirationMaster");
                }
                catch (ArgumentException e)
                {
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, getHeadertext("dalteNor.SiMM.Application Startup Problem"));
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, e.Message);
                    return;
                }

                // Parsed with TimeSpan.Parse, so "00:05:00" gives 300 seconds; a zero interval
                // switches the check off.
                string emptyContainerCheckIntervalText = (string) asr.GetValue("emptyContainerCheckInterval", typeof(string));
                TimeSpan emptyContainerCheckInterval = new TimeSpan(0);
                try
                {
                    emptyContainerCheckInterval = TimeSpan.Parse(emptyContainerCheckIntervalText);
                }
                catch (FormatException)
                {
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, getHeadertext("dalteNor.SiMM.Application Startup Problem"));
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, "invalid value " + emptyContainerCheckIntervalText + " for configParameter emptyContainerCheckInterval");
                    return;
                }
                catch (OverflowException)
                {
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, getHeadertext("dalteNor.SiMM.Application Startup Problem"));
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, "invalid value " + emptyContainerCheckIntervalText + " for configParameter emptyContainerCheckInterval");
                    return;
                }

                // A zero interval only disables the check, but a positive interval below the
                // minimum stops startup completely.
                if (emptyContainerCheckInterval.Ticks == 0)
                {
                    LogHandler.log("dalteNor-OIB", TraceEventType.Information, "checking MES for empty containers switched OFF by configuration value");
                }
                else
                {
                    if (emptyContainerCheckInterval.TotalSeconds < ContainerCheckThread.MIN_INTERVAL_SECONDS)
                    {
                        LogHandler.log("dalteNor-OIB", TraceEventType.Critical, getHeadertext("dalteNor.SiMM.Application Startup Problem"));
                        LogHandler.log("dalteNor-OIB", TraceEventType.Information, "minimum value for checking MES for empty containers is " + ContainerCheckThread.MIN_INTERVAL_SECONDS + " seconds, but configured is " + emptyContainerCheckInterval.ToString());
                        return;
                    }
                    else
                    {
                        LogHandler.log("dalteNor-OIB", TraceEventType.Information, "checking MES for empty containers " + emptyContainerCheckInterval.ToString());
                    }
                }

                // Startup stops unless the current Windows identity is in the Administrators role.
                WindowsPrincipal myPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                if (!myPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, getHeadertext("dalteNor.SiMM.Application Startup Problem"));
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, "");
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, "Insufficient privileges!");
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, "This process needs to be started with administrative privileges.");
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, "Right click on the executable file and select \"Run As Administrator\"");
                    return;
                }

                versionList = new List<CKeyValue>();
                LogHandler.log("dalteNor-OIB", TraceEventType.Information, getHeadertext("dalteNor.SIMM.Application"));

                LogHandler.log("dalteNor-OIB", TraceEventType.Information, GetVersionNr() + " / " + GetFileVersionNr());

                // These properties are set before loadLibrary so the library is created with them.
                IMSApiDotNetBase.setProperty("daltenor.appid", "dalteNor_SIMM_Application");
                IMSApiDotNetBase.setProperty("daltenor.artes.clusternodes", clusterNodes);
                imsapi = IMSApiDotNet.loadLibrary();
                LogHandler.log("dalteNor-OIB", TraceEventType.Information, getHeadertext("IMS API"));
                LogHandler.log("dalteNor-OIB", TraceEventType.Information, "start Initializing IMS API " + clusterNodes);
                // Any nonzero code from init or regLogin ends startup without a session.
                int err = imsapi.imsapiInit();
                if (err != 0)
                {
                    LogHandler.log("dalteNor-OIB", TraceEventType.Error, "IMS API initialization failed " + clusterNodes + ": " + err);
                    return;
                }


                // Station registration with type "S" and empty station password, user and
                // password.
                sessValData.stationNumber = stationNumber;
                sessValData.stationPassword = "";
                sessValData.user = "";
                sessValData.password = "";

                sessValData.client = client;            
                sessValData.registrationType = "S";
                sessValData.systemIdentifier = "dalteNor.SIMM";

                err = imsapi.regLogin(sessValData, ref newSessionContext);

                if (err != 0)
                {
                    LogHandler.log("dalteNor-OIB", TraceEventType.Error, "IMS API regLogin failed: " + err);
                    return;
                }

                // Later components receive the transparent proxy instead of the library object
                // itself.
                ImsApiProxy imsApiProxy = new ImsApiProxy(imsapi);
                imsapiproxy = ((IIMSApi)imsApiProxy.GetTransparentProxy());

                LogHandler.log("dalteNor-OIB", TraceEventType.Information, "IMS API initialized");



                // Adds the product name of each loaded assembly whose full name starts with
                // "AsmApi" to the version list.
                Assembly[] loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
                foreach (Assembly assembly in loadedAssemblies)
                {
                    if (assembly.FullName.StartsWith("AsmApi")) {
                        AssemblyProductAttribute productAttr = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
                        versionList.Add(new CKeyValue { Key = "AsmApi", Value = productAttr.Product });
                        Console.WriteLine("AsmApi" + productAttr.Product);
                    }
                }


                LogHandler.log("dalteNor-OIB", TraceEventType.Information, getHeadertext("Simm Application Startup"));
                _oibClient = new OibClient("dalteNor", "SIMMApplication", oibHostname, factoryElementPathMes, true);


                //====================================================================
                LogHandler.log("dalteNor-OIB", TraceEventType.Information, getHeadertext("SetupCenterExternalControl"));
                // The external control events use the configured port, opened in exclusive mode.
                Asm.As.Oib.Client.OibSetupCenterExternalControlEvents oibEvents = _oibClient.GetOibSetupCenterExternalControlEvents(setupCenterExternalControlPort, PortsharingMode.Exclusive);

                SetupCenterNotificationClient setupCenterNotificationClient = _oibClient.GetSetupCenterNotificationClient(true);

                // The receiver gets the proxy, the session from regLogin, the station, the
                // transaction code and the three parsed codes.
                Daltenor.Oib.SetupCenterExternalControlReceiver setupCenterExternalControl = new Daltenor.Oib.SetupCenterExternalControlReceiver(oibEvents, imsapiproxy, newSessionContext, stationNumber, transactionCode, QuantityCode, MSLCode, ExpirationCode);
                setupCenterExternalControl.StartReceiver();

                //====================================================================
                if (emptyContainerCheckInterval.TotalSeconds >= ContainerCheckThread.MIN_INTERVAL_SECONDS)
                {
                    LogHandler.log("dalteNor-OIB", TraceEventType.Information, getHeadertext("dalteNor.SiMM.Application startup container check thread"));
                    LogHandler.log("dalteNor-OIB", TraceEventType.Information, "checking MES for empty containers interval: " + emptyContainerCheckInterval.ToString());
                    ContainerCheckThread containerCheckThread = new ContainerCheckThread(emptyContainerCheckInterval, imsapiproxy, newSessionContext, setupCenterNotificationClient, stationNumber);
                    containerCheckThread.Start();
                }

                //====================================================================
                HashSet<string> services = new HashSet<string>();
                services.Add("ServiceLocator");
                services.Add("SIPLACE.SetupCenter.MaterialControl");
                try
                {
                    ServiceLocatorClient serviceLocatorClient = _oibClient.GetServiceLocatorClient();
                    ServiceDescription[] serviceDescriptions = serviceLocatorClient.GetAllServices();
                    foreach (ServiceDescription serviceDescription in serviceDescriptions)
                        if (services.Contains(serviceDescription.ServiceName) && serviceDescription.Configuration != null)
                        {
                            versionList.Add(new CKeyValue { Key = serviceDescription.ServiceName, Value = serviceDescription.ServiceVersion });
                        }

                }
                catch (Exception)
                {
                    // Rethrowing sends locator errors to the outer catch, which logs them; the
                    // statistic thread is then never started.
                    throw;
                }

                // The directory of the assembly's code base is only logged.
                String codeBase = Assembly.GetExecutingAssembly().GetName().CodeBase;
                string assemblyPath = Path.GetDirectoryName(codeBase);
                LogHandler.log("dalteNor-OIB", TraceEventType.Information, "current path = " + assemblyPath);

                // The proxy versions are logged with the key padded to 50 characters and the value
                // right-aligned in 10, leaving out the AsmApi entry.
                List<KeyValuePair<String, String>> SiMMServiceInfos = _oibClient.GetOibProxyVersions();            
                LogHandler.log("dalteNor-OIB", TraceEventType.Information, getHeadertext("SIMM Proxy Versions"));
                foreach (KeyValuePair<string,string> elem in SiMMServiceInfos)
                {
                    if (elem.Key.Equals("AsmApi"))
                    {
                        continue;
                    }

                    LogHandler.log("dalteNor-OIB", TraceEventType.Information, String.Format("{0,-50} {1,10}",elem.Key ,elem.Value));
                }

                LogHandler.log("dalteNor-OIB", TraceEventType.Information, getHeadertext("Statistic Thread"));

                // A failure here is logged but does not count as a failed initialization; the
                // worker receives the version list collected above.
                try
                {
                    statisticWorker = new StatisticWorker();
                    statisticWorker.setVersionList(versionList);
                    statisticThread = new System.Threading.Thread(statisticWorker.DoWork);
                    statisticThread.Start();
                    LogHandler.log("dalteNor-OIB", TraceEventType.Information, "Statistic thread started! ");
                }
                catch (Exception e)
                {
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, "Statistic thread NOT started!", e);
                }

                LogHandler.log("dalteNor-OIB", TraceEventType.Information, getHeadertext("Initialization completed"));
            }
            catch (Exception ex)
            {
                // Any exception ends initialization here, but the receiver and threads already
                // started keep running.
                LogHandler.log("dalteNor-OIB", TraceEventType.Critical, "Initialization failed! " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Matches the upper-cased setting against each enum member name, so "off" maps to
        /// ConfigCode.OFF; a value with no match throws ArgumentException naming the parameter.
        /// </summary>
        private ConfigCode GetCode(string sCodeValue, string sParameterName)
        {
            Array enumValues = Enum.GetValues(typeof(ConfigCode));
            foreach (ConfigCode value in enumValues)
            {
                if (value.ToString().Equals(sCodeValue.ToUpper()))
                {
                    return value;
                }
            }
            throw new ArgumentException("The value " + sCodeValue + " is invalid for the parameter " + sParameterName);
        }

        /// <summary>
        /// Builds a log banner: 10 dashes, a space and the text, and when the text fits within the
        /// dash line, another space and enough dashes to make the total width the same for every
        /// such text.
        /// </summary>
        private string getHeadertext(string text)
        {
            string header = "-----------------------------------------------------------------------";
            if (header.Length < text.Length)
            {
                return header.Substring(0, 10) + " " + text;
            }
            else
            {
                return header.Substring(0, 10) + " " + text + " " + header.Substring(0, header.Length - text.Length); 
            }
        }

        /// <summary>
        /// Used by both stop and shutdown: the worker is asked to stop first, Join then blocks
        /// until its thread ends, and only after that is the OIB client disposed.
        /// </summary>
        private void ShutdownService()
        {
            if (statisticWorker != null)
                statisticWorker.RequestStop();
            if (statisticThread != null)
                statisticThread.Join();

            if (_oibClient != null)
                _oibClient.Dispose();
        }
    }
    #endregion

    #region Service Installer

    /// <summary>
    /// Installer run by the .NET install tools; the ServiceProcessInstaller and ServiceInstaller
    /// together register the service.
    /// </summary>
    [RunInstaller(true)]
    public class WindowsServiceInstaller : Installer
    {
        public WindowsServiceInstaller()
        {
            var spi = new ServiceProcessInstaller();
            var si = new ServiceInstaller();
            // LocalSystem needs no user name or password, so both are null.
            spi.Account = ServiceAccount.LocalSystem;
            spi.Username = null;
            spi.Password = null;
            si.DisplayName = "dalteNor SiMM Proxy";
            si.StartType = ServiceStartMode.Automatic;
            si.ServiceName = "dalteNor SiMM Proxy";
            Installers.Add(spi);
            Installers.Add(si);
        }

    /// <summary>
    /// After the base install registers the service, it is started by name; if that fails,
    /// installation still succeeds, and the error is written to the Application event log, creating
    /// the event source first if it does not exist.
    /// </summary>
    public override void Install(System.Collections.IDictionary stateSaver)
    {
        
        base.Install(stateSaver);

        /* ServiceName is defined in the Service class */
        ServiceController sc = new ServiceController("dalteNor SiMM Proxy");           
        
        try
        {
            sc.Start();              
        }
        catch (Exception e)
        {
            if (!EventLog.SourceExists("dalteNor SiMM Proxy"))
            {
                EventLog.CreateEventSource("dalteNor SiMM Proxy", "Application");
            }
            EventLog.WriteEntry("dalteNor SiMM Proxy", "@The service could not be started. Error: " + e.Message , System.Diagnostics.EventLogEntryType.Error);
        }
        // Disposed after both outcomes, once the start attempt is over.
        sc.Dispose();
    }
}
    #endregion
}
