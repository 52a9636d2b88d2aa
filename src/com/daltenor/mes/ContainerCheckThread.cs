/*
 * Periodically asks the MES through IIMSApi for material bins whose attribute SIMM-ManualSetToZero
 * has the value "1". For each bin it raises a packaging-unit-consumed notification to the
 * SetupCenter. If the notification succeeds, the attribute value "1" is removed from the bin; if
 * raising it throws, an entry with value "2" is appended instead. The constructor creates the
 * worker thread only when the interval is at least MIN_INTERVAL_SECONDS, and otherwise Start does
 * nothing. The loop has no exit and sleeps for the interval after every pass, whether the pass
 * succeeded, got an error code or threw.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.ServiceModel;
using Asm.As.Oib.Client;
using www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Data;
using com.daltenor.mes.imsapi;
using com.daltenor.mes.proxy;
using com.daltenor.mes.imsapi.domain.container;
using System.Threading;

namespace com.daltenor.mes
{
    class ContainerCheckThread
    {
        /// <summary>
        /// Lower bound for the polling interval in seconds; an interval of 9 seconds leaves thread
        /// null, so Start does nothing.
        /// </summary>
        public static int MIN_INTERVAL_SECONDS = 10;
        private TimeSpan interval;
        private Thread thread = null;
        private IIMSApi imsapi = null;
        private SetupCenterNotificationClient setupCenterNotificationClient = null;
        private String stationNumber = null;
        private IMSApiSessionContextStruct sessionContext;
        /// <summary>
        /// The one attribute code used for the query, for the removal after a successful
        /// notification and for the value-2 entry after a failed one.
        /// </summary>
        private static String attributeName = "SIMM-ManualSetToZero";

        public ContainerCheckThread(TimeSpan interval, IIMSApi imsapi, IMSApiSessionContextStruct sessionContext, SetupCenterNotificationClient setupCenterNotificationClient, String stationNumber)
        {
            this.interval = interval;
            this.imsapi = imsapi;
            this.setupCenterNotificationClient = setupCenterNotificationClient;
            this.stationNumber = stationNumber;
            this.sessionContext = sessionContext;
            if (this.interval.TotalSeconds >= MIN_INTERVAL_SECONDS)
            {
                thread = new Thread(new ThreadStart(CheckContainers));
                // a background thread, so the endless check does not keep the process alive
                thread.IsBackground = true;

            }
        }

        KeyValue[] materialBinFilters = new KeyValue[1] {
			new KeyValue("MATERIAL_BIN_NUMBER", "*"),
		};

        AttributeInfo[] attributes = new AttributeInfo[] {
			new AttributeInfo(attributeName, "1"),
		};

        /// <summary>
        /// Requests only the bin number column, which the loop then passes on as the container id
        /// for each returned entry.
        /// </summary>
        String[] materialBinResultKeys = new String[] {
			"MATERIAL_BIN_NUMBER",
		};

        /// <summary>
        /// Starts the endless check loop, but only when the constructor created the thread.
        /// </summary>
        public void Start()
        {
            if (thread != null)
            {
                thread.Start();
            }
        }

        /// <summary>
        /// Each pass queries once, handles every returned bin in sequence, then sleeps; nothing
        /// ends the loop except the end of the process.
        /// </summary>
        public void CheckContainers()
        {
            LogHandler.log("dalteNor-OIB", TraceEventType.Information, "start checking empty containers in MES (having attribute " + attributeName + "==1)");
            while (true)
            {
                try
                {
                    String[] objectIds;
                    int attributeEntityType = 2;
                    String attributeValue = "1";
                    // At most 100 bins are handled per pass; any more that still carry value "1"
                    // are found on later passes.
                    int maxRowCount = 100;
                    KeyValue[] sortOrder = new KeyValue[] { };
                    int ret = imsapi.attribGetObjectsForAttributeValues(sessionContext, stationNumber, attributeEntityType, attributeName, attributeValue, maxRowCount, sortOrder, materialBinResultKeys, out objectIds);
                    // Zero means bins were found; a failed notification for one bin is caught
                    // inside consumePackagingUnitInSetupCenter, so the later bins are still
                    // processed.
                    if (ret == 0)
                    {
                        foreach (String materialBinNumber in objectIds)
                        {

                            consumePackagingUnitInSetupCenter(materialBinNumber);
                        }
                    }
                    else if (ret == (int)ImsApiErrorCode.ATTRIB_NO_MATERIAL_BINS_FOUND_FOR_ATTRIBUTE || ret > 0)
                    {
                        // The no-bins code and any positive return are both treated as an empty
                        // result, not as an error.
                        LogHandler.log("dalteNor-OIB", TraceEventType.Information, "no empty containers found");
                    }
                    else if (ret < 0)
                    {
                        // Remaining negative codes are logged as errors, and the loop carries on
                        // with the next pass.
                        LogHandler.log("dalteNor-OIB", TraceEventType.Error, "failed to retrieve empty containers from MES, apiRet Code=" + ret);

                    }
                }
                catch (Exception e)
                {
                    // Also catches an exception thrown from the fallback in
                    // consumePackagingUnitInSetupCenter, which ends the current pass and skips the
                    // remaining bins until the next run.
                    LogHandler.log("dalteNor-OIB", TraceEventType.Critical, "processing empty containers failed", e);
                }
                finally
                {
                    // Sleeping in finally applies the interval after every outcome; with a
                    // 60-second interval, a pass ending at 10:00:00 logs and waits until 10:01:00.
                    var nextDate = DateTime.Now + interval;
                    LogHandler.log("dalteNor-OIB", TraceEventType.Information, "next run for checking empty containers (having attribute " + attributeName + "==1) in " + interval + " at " + nextDate.ToLongTimeString());
                    Thread.Sleep(interval);
                }

            }
        }
        /// <summary>
        /// Sends a report holding a single PackagingUnit whose UID is the container id, then clears
        /// the MES attribute so the bin stops matching the value-1 query.
        /// </summary>
        protected void consumePackagingUnitInSetupCenter(string containerId)
        {

            var packagingUnit = new PackagingUnit();
            packagingUnit.UID = containerId;

            PackagingUnitConsumedReport packagingUnitConsumedReport = new PackagingUnitConsumedReport();
            packagingUnitConsumedReport.PackagingUnits = new PackagingUnit[] { packagingUnit };
            LogHandler.log("dalteNor-OIB", TraceEventType.Information, "raise delete packagingUnit " + containerId + " in SetupCenter");
            try
            {
                // If this throws, the removal below is skipped and the catch block marks the bin
                // instead.
                setupCenterNotificationClient.RaisePackagingUnitConsumed(packagingUnitConsumedReport);
                LogHandler.log("dalteNor-OIB", TraceEventType.Information, "remove attribute " + attributeName + " from container " + containerId);
                int attributeEntityType = 2;
                String valueType = "-1";
                String attribValue = "1";
                // A non-zero return is only logged, so the bin keeps value "1" and is reported to
                // the SetupCenter again on the next pass.
                int ret = this.imsapi.attribRemoveAttributeValue(sessionContext, stationNumber, attributeEntityType, containerId, valueType, attributeName, attribValue);
                if (ret != 0)
                {

                    LogHandler.log("dalteNor-OIB", TraceEventType.Error, "removing  attribute " + attributeName + " from container " + containerId + " failed");
                }
                else
                {

                    LogHandler.log("dalteNor-OIB", TraceEventType.Information, "removing  attribute " + attributeName + " from container " + containerId + " succeded");
                }
            }
            catch (Exception ex)
            {
                // Falls back to appending an attribute entry; this call is not guarded here, so an
                // exception from it reaches the catch in CheckContainers.
                LogHandler.log("dalteNor-OIB", TraceEventType.Error, "raise consumed event for packagingUnit " + containerId + " failed", ex);
                LogHandler.log("dalteNor-OIB", TraceEventType.Information, "update attribute " + attributeName + " from container " + containerId + " to value 2");

                int attributeEntityType = 2;
                String valueType = "-1";
                long entryValidSecs = -1;
                int entryCount = 1;
                // Keys and values are parallel arrays forming one entry, which matches entryCount
                // 1: attribute code, value "2" and error code "0".
                String[] attributeKeys = new String[] { "ATTRIBUTE_CODE", "ATTRIBUTE_VALUE", "ERROR_CODE" };
                String[] attributeValues = new String[] { attributeName, "2", "0" };
                String[] stateInfo = null;
                int ret = this.imsapi.attribAppendAttributeValues(sessionContext, stationNumber, attributeEntityType, containerId, valueType, entryValidSecs, entryCount, attributeKeys, attributeValues, out stateInfo);
                if (ret != 0)
                {

                    LogHandler.log("dalteNor-OIB", TraceEventType.Error, "setting attribute " + attributeName + " from container " + containerId + " to value 2 failed");
                }
            }

        }

    }
}
