/*
 * Runs as a single-instance WCF service behind the external-control interface. The constructor
 * hooks Ping, GetNewPackagingUnitData and GetPackagingUnitControlStatus into the events object,
 * and StartReceiver and StopReceiver pass Start and Stop on to it. Each incoming packaging unit is
 * looked up by its UID through mlGetMaterialBinData, using the IIMSApi, session context and
 * station number held in fields. GetNewPackagingUnitData fills each unit from the stored
 * container. GetPackagingUnitControlStatus reconciles quantity, MSL state and expiry as the three
 * ConfigCode settings decide, and queues quantity changes for one upload after the loop. An
 * exception thrown inside either call's try block turns every unit of that call into a failed
 * result through failedResults.
 */
namespace Daltenor.Oib
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using log4net;
    using log4net.Config;
    using System.Xml.Serialization;
    using com.daltenor.oib;
    using com.daltenor.mes.proxy;
    using www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Data;
    using Asm.As.Oib.Client;
    using com.daltenor.mes.imsapi;
    using com.daltenor.mes.imsapi.domain.container;
    using com.daltenor.mes.imsapi.data;
    using com.daltenor.mes.simm;

    /// <summary>
    /// InstanceContextMode.Single makes one object serve every call, so the fields set in the
    /// constructor are shared by all requests, while search keys, filters and booking lists are
    /// built fresh inside each call.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
    public class SetupCenterExternalControlReceiver : www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Service.ISiplaceSetupCenterExternalControl, IDisposable, IReceiver
    {
        /// <summary>
        /// Source of the incoming calls: the constructor points its handler slots at this object,
        /// and Dispose, StartReceiver and StopReceiver act on it.
        /// </summary>
        private readonly OibSetupCenterExternalControlEvents _oibSetupCenterExternalControlEvents;
        private IIMSApi imsapi = null;
        private IMSApiSessionContextStruct sessionContext = null;
        private DaltenorXmlSerializer serializer = null;
        /// <summary>
        /// Tick value at or below which a date coming from the calling side counts as unset;
        /// adjustExpiration and isMsdOpen compare raw ticks against it.
        /// </summary>
        private long firstASMTime = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;
        /// <summary>
        /// getImsApiDateString sends any date whose ticks reach this value as its fixed upper
        /// string instead of computing milliseconds.
        /// </summary>
        private long lastDaltenorTimeTicks = new DateTime(3000, 12, 31, 23, 59, 59, DateTimeKind.Utc).Ticks;
        /// <summary>
        /// getImsApiDateString sends any date at or before the Unix epoch as "0".
        /// </summary>
        private long firstDaltenorTimeTicks = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;
        private string stationNumber = null;
        /// <summary>
        /// Stored as text in every quantity booking that adjustQuantity queues.
        /// </summary>
        private int transactionCode = 0;
        /// <summary>
        /// Stays false unless the mslLevelCheck app setting is present. When it is true,
        /// GetPackagingUnitControlStatus only compares MSL levels and skips the MSL state sync, the
        /// expiry sync and the date clean-up.
        /// </summary>
        private bool mslLevelCheck = false;
        /// <summary>
        /// These three settings decide which side's value wins. ConfigCode.SIMM pushes the unit's
        /// value to the MES. ConfigCode.MES copies the MES quantity into the unit, but for MSL and
        /// expiry it only logs a warning.
        /// </summary>
        private ConfigCode expirationMaster;
        private ConfigCode mslMaster;
        private ConfigCode quantityMaster;
        public SetupCenterExternalControlReceiver(OibSetupCenterExternalControlEvents oibSetupCenterExternalControlEvents, com.daltenor.mes.imsapi.IIMSApi imsapi, IMSApiSessionContextStruct newSessionContext, string stationNumber, int transactionCode, ConfigCode quantityMaster, ConfigCode mslMaster, ConfigCode expirationMaster)
        {
            this._oibSetupCenterExternalControlEvents = oibSetupCenterExternalControlEvents;
            // Handlers are attached only when an events object is given. StartReceiver and
            // StopReceiver dereference it without a check.
            if (oibSetupCenterExternalControlEvents != null)
            {
                // From here on, calls arriving through the events object run on this instance,
                // against the session and station stored below.
                oibSetupCenterExternalControlEvents.Ping = Ping;
                oibSetupCenterExternalControlEvents.GetNewPackagingUnitData = GetNewPackagingUnitData;
                oibSetupCenterExternalControlEvents.GetPackagingUnitControlStatus = GetPackagingUnitControlStatus;
            }

            this.imsapi = imsapi;
            this.sessionContext = newSessionContext;
            this.stationNumber = stationNumber;
            this.transactionCode = transactionCode;
            this.quantityMaster = quantityMaster;
            this.mslMaster = mslMaster;
            this.expirationMaster = expirationMaster;
            serializer = new DaltenorXmlSerializer();
            // A missing or empty setting keeps mslLevelCheck false. Boolean.Parse accepts only
            // "true" or "false", ignoring case and surrounding whitespace, and throws
            // FormatException on any other text, which aborts construction.
            if (!String.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["mslLevelCheck"]))
            {
                mslLevelCheck = System.Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["mslLevelCheck"].ToString());
                LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, "optional parameter 'mslLevelCheck' set '" + mslLevelCheck.ToString() +"'");
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes only the events object. The IIMSApi and the session context passed in are not
        /// touched.
        /// </summary>
        public void Dispose()
        {
            if (_oibSetupCenterExternalControlEvents != null)
                _oibSetupCenterExternalControlEvents.Dispose();
        }

        #endregion

        /// <summary>
        /// Passed straight to the events object, which must have been given to the constructor.
        /// </summary>
        public void StartReceiver()
        {
            _oibSetupCenterExternalControlEvents.Start();
        }

        /// <summary>
        /// Passed straight to the events object, like StartReceiver.
        /// </summary>
        public void StopReceiver()
        {
            _oibSetupCenterExternalControlEvents.Stop();
        }

        /// <summary>
        /// Copies public properties of matching name from source to destination by reflection,
        /// recursing into other property types (into a new object where the destination has none).
        /// Property types are not compared, and a null source value leaves the destination untouched.
        /// </summary>
        public void DeepCopy(object sourceObject, object destObject)
        {
            Type sourceType = sourceObject.GetType();
            Type destType = destObject.GetType();
            // GetMembers without binding flags returns public members only, so non-public
            // properties are never read or written.
            MemberInfo[] sourceMembers = sourceType.GetMembers();
            MemberInfo[] destMembers = destType.GetMembers();
            foreach (MemberInfo m in sourceMembers)
            {
                // Fields, methods and events are skipped. Only properties are copied.
                if (m.MemberType == MemberTypes.Property)
                {
                    LogHandler.log("dalteNor-OIB", TraceEventType.Error, m + " is a " + m.MemberType);
                    PropertyInfo sourceProp = sourceType.GetProperty(m.Name);
                    // The destination property is found by scanning destMembers for the same name
                    // and member kind, so a destination property of a different type is still
                    // paired with the source property.
                    foreach (MemberInfo p in destMembers)
                    {
                        if (p.MemberType == m.MemberType && p.Name == m.Name)
                        {
                            PropertyInfo destProp = destType.GetProperty(p.Name);
                            Object sourceValue = sourceProp.GetValue(sourceObject, null);
                            Object destValue = destProp.GetValue(destObject, null);
                            // Strings and these value types, with their nullable forms, are
                            // written directly. Any other non-array type is treated as a nested
                            // object to recurse into, and array properties are skipped.
                            if (sourceProp.PropertyType == typeof(System.String) ||
                                sourceProp.PropertyType == typeof(int) ||
                                sourceProp.PropertyType == typeof(int?) ||
                                sourceProp.PropertyType == typeof(Int64) ||
                                sourceProp.PropertyType == typeof(Int64?) ||
                                sourceProp.PropertyType == typeof(bool) ||
                                sourceProp.PropertyType == typeof(bool?) ||
                                sourceProp.PropertyType == typeof(DateTime) ||
                                sourceProp.PropertyType == typeof(DateTime?)
                                )
                            {
                                if (sourceValue != destValue)
                                {
                                    LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, "primitive type copy value");
                                    destProp.SetValue(destObject, sourceValue, null);
                                }
                            }
                            else if (!sourceProp.PropertyType.IsArray)
                            {
                                LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, m.Name + " is complex type ");
                                if (sourceValue != null)
                                {
                                    // A missing nested destination object is created with the
                                    // parameterless constructor of the destination property's type
                                    // and attached before recursing, so the nested values end up
                                    // inside the destination tree. A type without such a
                                    // constructor makes Activator throw.
                                    if (destValue == null)
                                    {
                                        destValue = Activator.CreateInstance(destProp.PropertyType);
                                        destProp.SetValue(destObject, destValue, null);
                                    }
                                    // The nested objects are copied by the same rules, one level
                                    // deeper.
                                    DeepCopy(sourceValue, destValue);
                                }
                                else
                                {
                                    LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, m.Name + " is complex type, sourceValue is null");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites the unit's fields from the stored container. ComponentBarcode is always
        /// cleared, and both Manufacturer and Supplier take supplierName.
        /// </summary>
        public void applyToPackagingUnit(SmtContainer container, ref PackagingUnit p)
        {
            p.BatchId = container.supplierChargeNumber;
            p.BrightnessClass = container.classification;
            p.ComponentBarcode = "";

            p.ComponentName = container.materialBinPartNumber;

            // Any container expiry on or after 31 Dec 2037 is sent as DateTime.MaxValue passed
            // through ToUniversalTime. For example, an expiry in 2040 becomes that value, while
            // one in 2030 is copied unchanged.
            if (container.expirationDate >= new DateTime(2037, 12, 31))
            {
                p.ExpiryDate = DateTime.MaxValue.ToUniversalTime();
            }
            else
            {
                p.ExpiryDate = container.expirationDate;
            }

            // LastProductionDate does not come from the container. The unit's own value is only
            // normalized to DateTime.MinValue when it falls at or before 1 Jan 1901. DateTime
            // comparison uses ticks and ignores Kind.
            if (p.LastProductionDate <= new DateTime(1901, 1, 1, 0, 0, 0, DateTimeKind.Utc))
            {
                p.LastProductionDate = DateTime.MinValue.ToUniversalTime();
            }

            p.Manufacturer = container.supplierName;
            p.ManufacturerDate = container.dateCreated;
            // MslLevel.toCode turns the container's MSL level text into the unit's level code.
            p.MsdLevel = com.daltenor.mes.proxy.MslLevel.toCode(container.mslLevel);
            string state = container.mslState;
            // State "C" sends no open date. Every other state copies mslOpenDate, which is cleared
            // the same way when it falls at or before 1 Jan 1901.
            if ("C".Equals(state))
            {
                p.MsdOpenDate = DateTime.MinValue.ToUniversalTime();
            }
            else 
            {
                p.MsdOpenDate = container.mslOpenDate;
                if (p.MsdOpenDate <= new DateTime(1901, 1, 1, 0, 0, 0, DateTimeKind.Utc))
                {
                    p.MsdOpenDate = DateTime.MinValue.ToUniversalTime();
                }
            }
                
            // OriginalQuantity takes the container's quantity, and Quantity takes
            // materialBinQuantityActual.
            p.OriginalQuantity = container.quantity;
            p.PurchaseOrderNumber = container.huNumber;
            p.Quantity = container.materialBinQuantityActual;
            p.Supplier = container.supplierName;
        }

        /// <summary>
        /// Writes one value per key into result, starting at index. MATERIAL_BIN_NUMBER gets the
        /// unit's UID, and every other key, ERROR_CODE included, gets "0". For example, keys
        /// [ERROR_CODE, MATERIAL_BIN_NUMBER] at index 4 set result[4] = "0" and result[5] = UID.
        /// result needs room for index plus the key count. index is passed by value, so the
        /// caller's counter does not move.
        /// </summary>
        public void mapValues
            (PackagingUnit pu, string[] materialBinUploadKeys, ref string[] result, int index)
        {
            foreach (string str in materialBinUploadKeys)
            {
                switch (str)
                {
                    case "ERROR_CODE":
                        result[index++] = 
                            0.ToString();
                        break;
                    case "MATERIAL_BIN_NUMBER":
                        result[index++] = 
                            pu.UID;
                        break;
                    default:
                        result[index++] = 
                            0.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Adds the unit under its UID, then each unit spliced onto it, following
        /// SplicedPackagingUnit until it is null. Dictionary.Add throws ArgumentException when a
        /// UID is already present, for example in a chain that leads back to a unit already added.
        /// A null UID throws ArgumentNullException.
        /// </summary>
        public void deepAddUnit
            (PackagingUnit packUnit, 
             ref Dictionary<string, PackagingUnit> packagingUnitMap)
        {
            packagingUnitMap.Add(
                packUnit.UID, 
                packUnit);
            if (packUnit.SplicedPackagingUnit != null)
            {
                deepAddUnit(packUnit.SplicedPackagingUnit, 
                            ref packagingUnitMap);

            }
        }

        /// <summary>
        /// Liveness check: logs the call and returns true.
        /// </summary>
        public Boolean Ping()
        {
            LogHandler.log("dalteNor-OIB", TraceEventType.Information, "SetupCenterExternalControl.Ping");
            return true;
        }

        /// <summary>
        /// SetupCenter -> dalteNor : send new PackagingUnit
        /// </summary>
        public ExternalControlResult[] GetNewPackagingUnitData(PackagingUnitLocation[] packagingUnitLocations)
        {
            // The request is serialized for the log before the try block, so an exception from
            // this line is not turned into failed results.
            LogHandler.log("dalteNor-OIB", TraceEventType.Information, "SetupCenterExternalControl.GetNewPackagingUnit()\n" + serializer.serialize(packagingUnitLocations).ToString ());
            // One search key is reused for every unit, with only its value swapped to the current
            // UID. The empty filter array adds no attribute conditions.
            KeyValue[] searchKeys = { new KeyValue("MATERIAL_BIN_NUMBER", "") };
            AttributeInfo[] filter = { };
            try
            {
                // Results line up with the input by index. Each result holds the unit it was sent
                // with, and pu is taken from that result before applyToPackagingUnit fills it.
                ExternalControlResult[] packagingUnitLocationResults = new ExternalControlResult[packagingUnitLocations.Length];
                for (int i = 0; i < packagingUnitLocations.Length; i++)
                {
                    packagingUnitLocationResults[i] = new ExternalControlResult();
                    packagingUnitLocationResults[i].PackagingUnit = packagingUnitLocations[i].PackagingUnit;
                    searchKeys[0].value = packagingUnitLocations[i].PackagingUnit.UID;

                    string[] containerValues;
                    // MAXIMAL_INFORMATION asks for the full attribute list, and getStruct below
                    // must map the returned values with that same list.
                    int ret = imsapi.mlGetMaterialBinData(sessionContext, stationNumber, searchKeys, filter, SmtContainer.MAXIMAL_INFORMATION, out containerValues);
                    // A negative code or COMMON_NO_DATA_FOUND marks the unit unknown with state 2
                    // and a message. Any other code, including positive ones, counts as found.
                    if (ret < 0 || ret == (int)ImsApiErrorCode.COMMON_NO_DATA_FOUND)
                    {
                        packagingUnitLocationResults[i].ResultState = 2;
                        packagingUnitLocationResults[i].Messages = new ExternalControlResultMessage[1];
                        packagingUnitLocationResults[i].Messages[0] = new ExternalControlResultMessage();
                        packagingUnitLocationResults[i].Messages[0].Message = "UID " + packagingUnitLocations[i].PackagingUnit.UID + " unknown in dalteNor.MES.Suite";
                    }
                    else
                    {
                        packagingUnitLocationResults[i].ResultState = 1;
                        packagingUnitLocationResults[i].Messages = new ExternalControlResultMessage[0];
                        PackagingUnit pu = packagingUnitLocationResults[i].PackagingUnit;
                        // A mapping or copy error fails only this unit, with the exception text as
                        // its message, and the loop continues with the next unit.
                        try
                        {
                            SmtContainer container = new ImsApiMapTool<SmtContainer>().getStruct(typeof(SmtContainer), SmtContainer.MAXIMAL_INFORMATION, containerValues);
                            applyToPackagingUnit(container, ref pu);
                        }
                        catch (Exception ex)
                        {
                            packagingUnitLocationResults[i].ResultState = 2;
                            packagingUnitLocationResults[i].Messages = new ExternalControlResultMessage[1];
                            packagingUnitLocationResults[i].Messages[0] = new ExternalControlResultMessage();
                            packagingUnitLocationResults[i].Messages[0].Message = ex.Message;
                        }
                    }
                }
                // The answer is logged in full before it is returned.
                LogHandler.log("dalteNor-OIB", TraceEventType.Information, serializer.serialize(packagingUnitLocationResults).ToString());
                return packagingUnitLocationResults;
            }
            catch (Exception ex)
            {
                return failedResults("SetupCenterExternalControl.GetNewPackagingUnit failed", packagingUnitLocations, ex);
            }
        }

        /// <summary>
        /// dalteNor -> SetupCenter : Get QTY from dalteNor
        /// </summary>
        public ExternalControlResult[] GetPackagingUnitControlStatus(PackagingUnitLocation[] packagingUnitLocations)
        {
            // As in GetNewPackagingUnitData, this log line runs before the try block.
            LogHandler.log("dalteNor-OIB", TraceEventType.Information, "SetupCenterExternalControl.GetPackagingUnitControlStatus:\n" + serializer.serialize(packagingUnitLocations).ToString());
            if (!mslLevelCheck)
            {
                LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, "mslLevel check switched off by confguration");
            }

            KeyValue[] searchKeys = { new KeyValue("MATERIAL_BIN_NUMBER", "") };
            AttributeInfo[] filter = {  };

            // Quantity bookings from all units are gathered here so that one
            // mlUploadMaterialBinBooking call after the loop covers them all.
            LinkedList<MaterialBinBooking> updateQtyList = new LinkedList<MaterialBinBooking>();

            try
            {
                ExternalControlResult[] packagingUnitLocationResults = new ExternalControlResult[packagingUnitLocations.Length];
                for (int i = 0; i < packagingUnitLocations.Length; i++)
                {
                    packagingUnitLocationResults[i] = new ExternalControlResult();
                    packagingUnitLocationResults[i].PackagingUnit = packagingUnitLocations[i].PackagingUnit;
                    PackagingUnit pu = packagingUnitLocations[i].PackagingUnit;
                    // Each unit starts as state 1 with no messages. A later step replaces both
                    // when it fails for this unit.
                    packagingUnitLocationResults[i].ResultState = 1;
                    packagingUnitLocationResults[i].Messages = new ExternalControlResultMessage[0];
                    
                    // 1. GET CONTAINER
                    searchKeys[0].value = packagingUnitLocations[i].PackagingUnit.UID;
                    string[] containerValues1;
                    // This call asks for MINIMAL_INFORMATION, unlike GetNewPackagingUnitData.
                    // getStruct below is given the same list.
                    int ret1 = imsapi.mlGetMaterialBinData(sessionContext, stationNumber, searchKeys, filter, SmtContainer.MINIMAL_INFORMATION, out containerValues1);

                    // 2. RETVAL OF APITOOLBOX
                    if (ret1 < 0 || ret1 == (int)ImsApiErrorCode.COMMON_NO_DATA_FOUND)
                    {
                        packagingUnitLocationResults[i].ResultState = 2;
                        ExternalControlResultMessage erm = new ExternalControlResultMessage();
                        erm.Message = "PackagingUnit '" + packagingUnitLocations[i].PackagingUnit.UID + "' unknown in dalteNor.MES.Suite";
                        packagingUnitLocationResults[i].Messages = new ExternalControlResultMessage[1] { erm };
                    }
                    else // have container
                    {
                        // Unlike in GetNewPackagingUnitData, there is no per-unit try here, so a
                        // mapping error fails the whole call through failedResults.
                        SmtContainer container = new ImsApiMapTool<SmtContainer>().getStruct(typeof(SmtContainer), SmtContainer.MINIMAL_INFORMATION, containerValues1);
                        LogHandler.log("dalteNor-OIB", TraceEventType.Information, serializer.serialize (container).ToString());
                        LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, "quantityMaster=" + quantityMaster);
                        // Runs before the MSL and expiry steps. A unit that fails later therefore
                        // still has its booking queued under ConfigCode.SIMM, or its Quantity
                        // already replaced under ConfigCode.MES.
                        adjustQuantity(quantityMaster, ref container, ref pu, ref updateQtyList);

                        if (mslLevelCheck)
                        {
                            LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, "mslLevelCheck=true");
                            LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, String.Format("UID: {0} MsdLevel(ASM): {1}, MslLevel(dalteNor): {2}", new object[] { pu.UID, pu.MsdLevel, container.mslLevel }));
                            // The lower-cased MES level must equal MslLevel.toString of the unit's
                            // level code. A mismatch sets state 2 but leaves the queued quantity
                            // booking in place. A null container.mslLevel throws and fails the
                            // whole call.
                            if(!container.mslLevel.ToLower().Equals(MslLevel.toString(pu.MsdLevel)))
                            {
                                packagingUnitLocationResults[i].ResultState = 2;
                                ExternalControlResultMessage erm = new ExternalControlResultMessage();
                                erm.Message = String.Format("PackagingUnit {0} has MsdLevel {1} in SetupCenter, but Level {2} in dalteNor.MES.Suite", new object[] { pu.UID, MslLevel.toString(pu.MsdLevel), container.mslLevel });
                                packagingUnitLocationResults[i].Messages = new ExternalControlResultMessage[1]{erm};
                            }
                        }
                        else
                        {
                            // The unit's open date drives the MES state here. If the MES has "C"
                            // but the unit is open, expiration is started with the unit's open
                            // date as BOOK_DATE. If the MES has "O" but the unit is not open,
                            // expiration is stopped with BOOK_DATE "-1". Every other combination
                            // makes no call.
                            if (mslMaster == ConfigCode.SIMM)
                            {
                                LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, "mslMaster=" + mslMaster);
                                LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, String.Format("UID: {0} MsdOpen(ASM): {1}, MslState(dalteNor): {2}", new object[] { pu.UID, isMsdOpen(pu.MsdOpenDate), container.mslState }));
                                KeyValue[] msdOpenKeyValues = { new KeyValue("BOOK_DATE", getImsApiDateString(pu.MsdOpenDate)) };
                                KeyValue[] msdCloseKeyValues = { new KeyValue("BOOK_DATE", "-1") };
                                // Identifies the bin for the start and stop calls: ERROR_CODE "0"
                                // and the unit's UID, the same values mapValues would build for
                                // these keys.
                                string[] resultKeys = new string[] { "ERROR_CODE", "MATERIAL_BIN_NUMBER" };
                                string[] resultValues = new string[] { "0", pu.UID };
                                string[] containerValues2 = { };

                                if (container.mslState.Equals("C") && isMsdOpen(pu.MsdOpenDate))
                                {
                                    int ret2 = imsapi.mslStartObjectExpiration(sessionContext, stationNumber, msdOpenKeyValues, resultKeys, resultValues, out containerValues2);
                                    if (ret2 < 0)
                                    {
                                        packagingUnitLocationResults[i].ResultState = 2;
                                        ExternalControlResultMessage erm = new ExternalControlResultMessage();
                                        erm.Message = String.Format("PackagingUnit {0} not opened in dalteNor.MES.Suite", new object[] { pu.UID });
                                        packagingUnitLocationResults[i].Messages = new ExternalControlResultMessage[1] { erm };
                                        // continue skips the expiry sync and the date clean-up for
                                        // this unit. A quantity booking already queued for it
                                        // stays in the upload.
                                        continue;
                                    }
                                }
                                else if (container.mslState.Equals("O") && !isMsdOpen(pu.MsdOpenDate))
                                {
                                    int ret3 = imsapi.mslStopObjectExpiration(sessionContext, stationNumber, msdCloseKeyValues, resultKeys, resultValues, out containerValues2);
                                    if (ret3 < 0)
                                    {
                                        packagingUnitLocationResults[i].ResultState = 2;
                                        ExternalControlResultMessage erm = new ExternalControlResultMessage();
                                        erm.Message = String.Format("PackagingUnit {0} not closed in dalteNor.MES.Suite", new object[] { pu.UID });
                                        packagingUnitLocationResults[i].Messages = new ExternalControlResultMessage[1] { erm };
                                        continue;
                                    }
                                }
                            }
                            else if (mslMaster == ConfigCode.MES)
                            {
                                // Under ConfigCode.MES nothing is synced. The code still goes on
                                // to the expiry step.
                                LogHandler.log("dalteNor-OIB", TraceEventType.Warning, "this mode is currently not supported!");
                            }

                            LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, "expirationMaster=" + expirationMaster);
                            // adjustExpiration writes its own failure into this result. When it
                            // returns false, the unit skips the date clean-up and is returned as
                            // it stands.
                            if (!adjustExpiration(expirationMaster, ref container, ref pu, ref imsapi, ref packagingUnitLocationResults[i]))
                            {
                                continue;
                            }
                            //finally send the updated data for one container back to SetupCenter
                            if (pu.MsdOpenDate <= new DateTime (1900, 1, 1))
                            {
                                pu.MsdOpenDate = DateTime.MinValue.ToUniversalTime();
                            }
                            if (pu.ConsumptionDate <= new DateTime(1900, 1, 1))
                            {
                                pu.ConsumptionDate = DateTime.MinValue.ToUniversalTime();
                            }
                            if (pu.ExpiryDate <= new DateTime(1900, 1, 1))
                            {
                                pu.ExpiryDate = DateTime.MinValue.ToUniversalTime();
                            }
                            if (pu.LastProductionDate <= new DateTime(1900, 1, 1))
                            {
                                pu.LastProductionDate = DateTime.MinValue.ToUniversalTime();
                            }
                            if (pu.ManufacturerDate <= new DateTime(1900, 1, 1))
                            {
                                pu.ManufacturerDate = DateTime.MinValue.ToUniversalTime();
                            }
                        }
                    }
                }
                // Quantity changes are booked only after every unit has been handled; when the MES
                // refuses the upload, each unit with a changed quantity fails.
                if (quantityMaster == ConfigCode.SIMM && updateQtyList.Count > 0)
                {
                    // The queued bookings are flattened into one string array keyed by
                    // MAXIMAL_INFORMATION, the same list the upload call is given.
                    MaterialBinBooking[] mbb = new MaterialBinBooking[updateQtyList.Count];
                    updateQtyList.CopyTo(mbb, 0);
                    String[] containerValues = new ImsApiMapTool<MaterialBinBooking>().getValueArray(mbb, MaterialBinBooking.MAXIMAL_INFORMATION);
                    string[] containerValues3 = null;
                    int ret4 = imsapi.mlUploadMaterialBinBooking(sessionContext, stationNumber, MaterialBinBooking.MAXIMAL_INFORMATION, containerValues, out containerValues3);
                    // Only a negative code counts as failure. In that case every result whose UID
                    // has a queued booking gets state 2. Results with unchanged quantities keep
                    // their state, and a result that already failed for another reason has its
                    // message replaced.
                    if (ret4 < 0)
                    {
                        foreach (ExternalControlResult result in packagingUnitLocationResults.Where(r => updateQtyList.Any(booking => booking.materialBinNumber == r.PackagingUnit.UID)))
                        {
                            result.ResultState = 2;
                            ExternalControlResultMessage erm = new ExternalControlResultMessage();
                            erm.Message = String.Format("PackagingUnit {0} quantity not updated in dalteNor.MES.Suite", new object[] { result.PackagingUnit.UID });
                            result.Messages = new ExternalControlResultMessage[1] { erm };
                        }
                    }
                }
                LogHandler.log("dalteNor-OIB", TraceEventType.Information, serializer.serialize ( packagingUnitLocationResults ).ToString ());
                return packagingUnitLocationResults;
            }
            catch (Exception ex)
            {
                return failedResults("SetupCenterExternalControl.GetPackagingUnitControlStatus failed", packagingUnitLocations, ex);
            }
        }

        /// <summary>
        /// The answer to a call that failed as a whole: the error is logged and every unit fails
        /// with its message.
        /// </summary>
        private ExternalControlResult[] failedResults(string text, PackagingUnitLocation[] packagingUnitLocations, Exception ex)
        {
            LogHandler.log("dalteNor-OIB", TraceEventType.Error, text, ex);
            // A null input gives an empty array. A null entry still gets a result, with a null
            // unit and state 2.
            if (packagingUnitLocations == null)
            {
                return new ExternalControlResult[0];
            }
            ExternalControlResult[] results = new ExternalControlResult[packagingUnitLocations.Length];
            for (int i = 0; i < packagingUnitLocations.Length; i++)
            {
                results[i] = new ExternalControlResult();
                results[i].PackagingUnit = packagingUnitLocations[i] == null ? null : packagingUnitLocations[i].PackagingUnit;
                results[i].ResultState = 2;
                ExternalControlResultMessage erm = new ExternalControlResultMessage();
                erm.Message = ex.Message;
                results[i].Messages = new ExternalControlResultMessage[1] { erm };
            }
            return results;
        }

        /// <summary>
        /// Under ConfigCode.SIMM, a differing unit quantity is queued as a booking. Under
        /// ConfigCode.MES, the MES quantity is copied into the unit. Any other code does nothing.
        /// For example, with the unit at 80 and the MES at 100, SIMM queues a booking of 80 with
        /// transactionCode, while MES sets the unit to 100.
        /// </summary>
        public void adjustQuantity(ConfigCode quantityMaster, ref SmtContainer knownContainer, ref PackagingUnit packagingUnit, ref LinkedList<MaterialBinBooking> updateQtyList)
        {
            if (quantityMaster == ConfigCode.SIMM)
            {
                LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, String.Format(
                    "UID: {0} Qty(ASM): {1}, Qty(dalteNor): {2}", 
                    new object[] {packagingUnit.UID, packagingUnit.Quantity, knownContainer.materialBinQuantityActual}));
                
                if (packagingUnit.Quantity != knownContainer.materialBinQuantityActual)
                {
                    // Use here the info message to inform dalteNor.MES.Suite about changed quantity
                    MaterialBinBooking updateQty = new MaterialBinBooking();
                    updateQty.materialBinNumber = packagingUnit.UID;
                    updateQty.transactionCode = transactionCode.ToString();
                    updateQty.materialBinQuantityActual = packagingUnit.Quantity;
                    updateQtyList.AddLast(updateQty);

                }
            }
            else if (quantityMaster == ConfigCode.MES)
            {
                LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, String.Format(
                    "UID: {0} Qty(ASM): {1}, Qty(dalteNor): {2}",
                    new object[] { packagingUnit.UID, packagingUnit.Quantity, knownContainer.materialBinQuantityActual }));
                if (packagingUnit.Quantity != knownContainer.materialBinQuantityActual)
                {
                    // Use here the synchronization function to control the material bin inside the SetupCenter to have the same quantity value
                    // Changes are reflected in next call of GetPackagingUnitControlStatus
                    packagingUnit.Quantity = knownContainer.materialBinQuantityActual;
                }
            }
        }

        /// <summary>
        /// Returns false only when pushing an expiry to the MES fails, after writing state 2 and a
        /// message into result. Every other path returns true. Only ConfigCode.SIMM does any work:
        /// ConfigCode.MES logs a warning, and any other code returns true without logging.
        /// </summary>
        public bool adjustExpiration(ConfigCode expirationMaster, ref SmtContainer knownContainer, ref PackagingUnit packagingUnit, ref IIMSApi imsapi, ref ExternalControlResult result)
        {
            if (expirationMaster == ConfigCode.SIMM)
            {
                // A date up to 1900, such as DateTime.MinValue in any time zone, means the
                // SetupCenter has no expiry set, so there is nothing to sync.
                if (packagingUnit.ExpiryDate.Ticks <= firstASMTime)
                {
                    LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, String.Format(
                        "UID: {0} no expiration set",
                        new object[] { packagingUnit.UID }));
                    return true;
                }

                LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, String.Format(
                    "UID: {0} expiryDate(ASM): {1}, expirationDate(dalteNor): {2}",
                    new object[] { packagingUnit.UID, packagingUnit.ExpiryDate, knownContainer.expirationDate }));
                // CONSTRAINT: this is not synchronous by timezone!
                if (expirationDateDifferent(packagingUnit.ExpiryDate, knownContainer.expirationDate))
                {
                    // The unit's expiry is sent in getImsApiDateString form, so dates past its
                    // limits go out as the clamped values.
                    KeyValue[] newExpirationValues = { new KeyValue("EXPIRATION_DATE", getImsApiDateString(packagingUnit.ExpiryDate)) };
                    // The call goes through the imsapi parameter rather than the field and names
                    // the bin by the unit's UID.
                    int ret = imsapi.mlChangeMaterialBinData(sessionContext, stationNumber, packagingUnit.UID, newExpirationValues);
                    if (ret < 0)
                    {
                        result.ResultState = 2;
                        ExternalControlResultMessage erm = new ExternalControlResultMessage();
                        erm.Message = String.Format("PackagingUnit {0} expiration date not updated in dalteNor.MES.Suite", new object[] { packagingUnit.UID });
                        result.Messages = new ExternalControlResultMessage[1] { erm };
                        return false;
                    }
                }
            }
            else if (expirationMaster == ConfigCode.MES)
            {
                LogHandler.log("dalteNor-OIB", TraceEventType.Warning, "this mode is currently not supported!");
                return true;
            }
            return true;
        }

        /// <summary>
        /// Turns a date into text holding the milliseconds since 1970-01-01 UTC, clamped at both
        /// ends: ticks at or after lastDaltenorTimeTicks give the fixed upper string, and ticks at
        /// or before the epoch give "0". For example, 2020-01-01T00:00:00Z gives "1577836800000".
        /// The clamps compare raw ticks, while the computed value first shifts Local or Unspecified
        /// dates through ToUniversalTime.
        /// </summary>
        public String getImsApiDateString(DateTime expiryDate)
        {
            if (expiryDate.Ticks >= lastDaltenorTimeTicks)
            {
                return "32535212399000";
            }
            else if (expiryDate.Ticks <= firstDaltenorTimeTicks)
            {
                return "0";
            }

            return expiryDate.ToUniversalTime().Subtract(new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalMilliseconds.ToString ();
        }

        /// <summary>
        /// True whenever the tick counts differ. Kind plays no part.
        /// </summary>
        private bool expirationDateDifferent(DateTime expiryDate, DateTime expirationDate)
        {
            return (!(expiryDate.Ticks == expirationDate.Ticks));
        }

        public bool isMsdOpen(DateTime msdOpenDate)
        {
            // Dates up to 1900 count as no date, as the unit sent back has them, so DateTime.MinValue
            // converted to UTC west of Greenwich is not open.
            return (msdOpenDate.Ticks > this.firstASMTime);
        }
    }
}
