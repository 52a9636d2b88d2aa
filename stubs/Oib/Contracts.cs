// Stand-in for the OIB contracts of the SetupCenter and the service locator: the data the proxy
// exchanges with the SetupCenter, as plain classes that XmlSerializer reads and writes.
using System;

namespace www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Data
{
    public class PackagingUnit
    {
        public string UID { get; set; }
        public string BatchId { get; set; }
        public string BrightnessClass { get; set; }
        public string ComponentBarcode { get; set; }
        public string ComponentName { get; set; }
        public DateTime ConsumptionDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        public DateTime LastProductionDate { get; set; }
        public string Manufacturer { get; set; }
        public DateTime ManufacturerDate { get; set; }
        public int MsdLevel { get; set; }
        public DateTime MsdOpenDate { get; set; }
        public int OriginalQuantity { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public int Quantity { get; set; }
        public string Supplier { get; set; }
        public PackagingUnit SplicedPackagingUnit { get; set; }
    }

    public class PackagingUnitLocation
    {
        public PackagingUnit PackagingUnit { get; set; }
    }

    public class ExternalControlResultMessage
    {
        public string Message { get; set; }
    }

    public class ExternalControlResult
    {
        public PackagingUnit PackagingUnit { get; set; }
        public int ResultState { get; set; }
        public ExternalControlResultMessage[] Messages { get; set; }
    }

    public class PackagingUnitConsumedReport
    {
        public PackagingUnit[] PackagingUnits { get; set; }
    }
}

namespace www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Service
{
    using www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Data;

    /// <summary>
    /// The calls the SetupCenter makes on an external control.
    /// </summary>
    public interface ISiplaceSetupCenterExternalControl
    {
        bool Ping();
        ExternalControlResult[] GetNewPackagingUnitData(PackagingUnitLocation[] packagingUnitLocations);
        ExternalControlResult[] GetPackagingUnitControlStatus(PackagingUnitLocation[] packagingUnitLocations);
    }
}

namespace www.siplace.com.OIB._2008._05.ServiceLocator.Contracts.Data
{
    public class ServiceDescription
    {
        public string ServiceName { get; set; }
        public string ServiceVersion { get; set; }
        /// <summary>
        /// The address the service is reached at.
        /// </summary>
        public string Configuration { get; set; }
    }
}
