// Stand-in for the OIB client library: the client that opens the proxy's channels to the SetupCenter,
// the SetupCenter's notification channel (it writes each report to the console) and the service
// locator, which lists what this client serves.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Data;
using www.siplace.com.OIB._2008._05.ServiceLocator.Contracts.Data;

namespace Asm.As.Oib.Client
{
    public enum PortsharingMode
    {
        Exclusive
    }

    public class OibClient : IDisposable
    {
        private readonly string oibCoreHostName;
        private readonly List<OibSetupCenterExternalControlEvents> externalControls = new List<OibSetupCenterExternalControlEvents>();

        public OibClient(string vendor, string application, string oibCoreHostName, string factoryElementPath, bool autoConnect)
        {
            this.oibCoreHostName = oibCoreHostName;
        }

        public OibSetupCenterExternalControlEvents GetOibSetupCenterExternalControlEvents(int port, PortsharingMode portsharingMode)
        {
            OibSetupCenterExternalControlEvents events = new OibSetupCenterExternalControlEvents(port);
            externalControls.Add(events);
            return events;
        }

        public SetupCenterNotificationClient GetSetupCenterNotificationClient(bool reliable)
        {
            return new SetupCenterNotificationClient();
        }

        public ServiceLocatorClient GetServiceLocatorClient()
        {
            return new ServiceLocatorClient(this);
        }

        /// <summary>
        /// Name and version of this client library and of each assembly it uses.
        /// </summary>
        public List<KeyValuePair<string, string>> GetOibProxyVersions()
        {
            Assembly library = typeof(OibClient).Assembly;
            return new[] { library.GetName() }.Concat(library.GetReferencedAssemblies())
                .Select(name => new KeyValuePair<string, string>(name.Name, name.Version.ToString())).ToList();
        }

        internal ServiceDescription[] services()
        {
            string version = typeof(OibClient).Assembly.GetName().Version.ToString();
            return new[] { new ServiceDescription { ServiceName = "ServiceLocator", ServiceVersion = version, Configuration = "http://" + oibCoreHostName + "/" } }
                .Concat(externalControls.Select(events => new ServiceDescription { ServiceName = "SIPLACE.SetupCenter.MaterialControl", ServiceVersion = version, Configuration = events.Address }))
                .ToArray();
        }

        public void Dispose()
        {
            foreach (OibSetupCenterExternalControlEvents events in externalControls)
                events.Dispose();
        }
    }

    public class ServiceLocatorClient
    {
        private readonly OibClient client;

        internal ServiceLocatorClient(OibClient client)
        {
            this.client = client;
        }

        public ServiceDescription[] GetAllServices()
        {
            return client.services();
        }
    }

    public class SetupCenterNotificationClient
    {
        /// <summary>
        /// Tells the SetupCenter (here: the console) that the units are used up; throws when it
        /// cannot be reached.
        /// </summary>
        public void RaisePackagingUnitConsumed(PackagingUnitConsumedReport packagingUnitConsumedReport)
        {
            foreach (PackagingUnit packagingUnit in packagingUnitConsumedReport.PackagingUnits)
            {
                Console.Out.WriteLine("PackagingUnitConsumed " + packagingUnit.UID);
                Console.Out.Flush();
            }
        }
    }
}
