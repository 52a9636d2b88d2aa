using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Asm.As.Oib.Client;
using com.daltenor.mes.imsapi;
using com.daltenor.mes.imsapi.client.dotnet;
using com.daltenor.mes.imsapi.domain.container;
using com.daltenor.mes.proxy;
using com.daltenor.mes.simm;
using Daltenor.Oib;
using log4net.Appender;
using log4net.Config;
using www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Data;
using Xunit;

// The tests share the MES stand-in's properties, the console and the log, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SimmProxy.Tests
{
    /// <summary>
    /// What the proxy logs through LogHandler, kept in memory.
    /// </summary>
    static class Log
    {
        /// <summary>
        /// As a static readonly field, this is set up once, on the first use of Log, so the
        /// appender is attached before any Clear, Text or WaitFor call reads it.
        /// </summary>
        static readonly MemoryAppender memory = attach();

        static MemoryAppender attach()
        {
            // LogHandler configures log4net on first use; the appender is added after that.
            LogHandler.log("dalteNor-OIB", TraceEventType.Verbose, "tests start");
            MemoryAppender appender = new MemoryAppender();
            appender.ActivateOptions();
            // The appender is added to the root of the repository that LogHandler's assembly logs
            // into, so every logger there feeds it.
            BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(LogHandler).Assembly), appender);
            return appender;
        }

        public static void Clear()
        {
            memory.Clear();
        }

        public static string Text
        {
            // Each event is rendered as its level and message, one event a line, so a test can
            // search all of it with Contains; an empty log gives "".
            get { return string.Join("\n", memory.GetEvents().Select(e => e.Level + " " + e.RenderedMessage)); }
        }

        public static bool WaitFor(string text, int seconds = 10)
        {
            // Text is built again on every poll, so the search always covers everything logged so
            // far.
            return Wait.Until(() => Text.Contains(text), seconds);
        }
    }

    static class Wait
    {
        /// <summary>
        /// The condition is checked before the deadline, so it runs at least once even with 0
        /// seconds and a condition that already holds returns true without sleeping; after that it
        /// is checked every 50 ms until it holds or the time has passed.
        /// </summary>
        public static bool Until(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }
    }

    /// <summary>
    /// MES data lines and SetupCenter units as the tests write them.
    /// </summary>
    static class Data
    {
        static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static string Ms(DateTime utc)
        {
            return ((long)(utc - epoch).TotalMilliseconds).ToString();
        }

        public static DateTime Utc(int year, int month, int day, int hour = 0)
        {
            return new DateTime(year, month, day, hour, 0, 0, DateTimeKind.Utc);
        }

        /// <summary>
        /// One bin line: the numbers the mapping needs, a closed moisture state, then the fields given.
        /// </summary>
        public static string Bin(string number, params string[] fields)
        {
            Dictionary<string, string> bin = new Dictionary<string, string> {
                { "MATERIAL_BIN_NUMBER", number }, { "MATERIAL_BIN_QTY_ACTUAL", "100" }, { "MATERIAL_BIN_QTY_TOTAL", "200" },
                { "MSL_STATE", "C" }, { "MSL_LEVEL", "1" }, { "EXPIRATION_DATE", Ms(Utc(2030, 1, 1)) } };
            // Each field is split at its first '=', so a given key replaces the default of the
            // same name and the value may itself hold '='; a field without '=' becomes both key
            // and value.
            foreach (string field in fields)
                bin[field.Split('=')[0]] = field.Substring(field.IndexOf('=') + 1);
            // The line ends in "\n", so several Bin results joined together give one bin per line,
            // as the data file needs.
            return string.Join("\t", bin.Select(f => f.Key + "=" + f.Value)) + "\n";
        }

        public static PackagingUnitLocation At(PackagingUnit unit)
        {
            return new PackagingUnitLocation { PackagingUnit = unit };
        }
    }

    /// <summary>
    /// The receiver joined as InitService joins it: the stand-in events, IMSApiDotNet behind
    /// ImsApiProxy, and MES data the test writes.
    /// </summary>
    sealed class Joined
    {
        /// <summary>
        /// The station number used both for the login and for every MES call the tests make.
        /// </summary>
        public const string Station = "SIMM-01";
        public readonly IMSApiDotNet Mes;
        public readonly IIMSApi Api;
        public readonly IMSApiSessionContextStruct Session;
        public readonly OibSetupCenterExternalControlEvents Events;
        public readonly SetupCenterExternalControlReceiver Receiver;

        /// <summary>
        /// The three masters default to SIMM and are only handed on to the receiver. The events are
        /// created here but not started.
        /// </summary>
        public Joined(string mesData, ConfigCode quantityMaster = ConfigCode.SIMM, ConfigCode mslMaster = ConfigCode.SIMM, ConfigCode expirationMaster = ConfigCode.SIMM)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, mesData);
            IMSApiDotNetBase.setProperty("daltenor.artes.clusternodes", file);
            Mes = IMSApiDotNet.loadLibrary();
            Assert.Equal(0, Mes.imsapiInit());
            IMSApiSessionContextStruct session = null;
            Assert.Equal(0, Mes.regLogin(new IMSApiSessionValidationStruct { stationNumber = Station }, ref session));
            Session = session;
            // The receiver gets the proxied interface, so its calls pass through ImsApiProxy,
            // while Mes is kept for direct reads in Get.
            Api = (IIMSApi)new ImsApiProxy(Mes).GetTransparentProxy();
            Events = new OibClient("dalteNor", "SIMMApplication", "localhost", "Factory", true).GetOibSetupCenterExternalControlEvents(0, PortsharingMode.Exclusive);
            Receiver = new SetupCenterExternalControlReceiver(Events, Api, Session, Station, 0, quantityMaster, mslMaster, expirationMaster);
        }

        /// <summary>
        /// The value the MES holds for the bin under the key.
        /// </summary>
        public string Get(string bin, string key)
        {
            string[] values;
            Mes.mlGetMaterialBinData(Session, Station, new[] { new KeyValue("MATERIAL_BIN_NUMBER", bin) }, new AttributeInfo[0], new[] { key }, out values);
            return values.Single();
        }
    }

    /// <summary>
    /// The built program, started as the README starts it (mono SimmProxy.exe), from a copy of its
    /// folder with the settings and MES data a test gives.
    /// </summary>
    sealed class ProgramRun : IDisposable
    {
        /// <summary>
        /// A GUID in the name gives each run its own folder, which Dispose deletes.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "simm-" + Guid.NewGuid().ToString("N"));
        readonly StringBuilder output = new StringBuilder();
        readonly Process process;
        /// <summary>
        /// The port is picked as the object is built, before the constructor body, so it is known
        /// when the config is written.
        /// </summary>
        public readonly int Port = freePort();

        public ProgramRun(Dictionary<string, string> settings, string mesData = null)
        {
            Directory.CreateDirectory(folder);
            // The files are copied from the test's own output folder; File.Copy throws if one of
            // them is missing there.
            foreach (string file in new[] { "SimmProxy.exe", "SimmProxy.exe.config", "Stubs.dll", "log4net.dll", "mes-data.txt" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(folder, file));
            if (mesData != null)
                File.WriteAllText(Path.Combine(folder, "mes-data.txt"), mesData);

            string config = Path.Combine(folder, "SimmProxy.exe.config");
            XDocument document = XDocument.Load(config);
            XElement appSettings = document.Root.Element("appSettings");
            // This writes into the caller's dictionary as well, and replaces any port the caller
            // set.
            settings["SetupCenterExternalControlPort"] = Port.ToString();
            foreach (KeyValuePair<string, string> setting in settings)
            {
                // An existing add element with the key gets its value replaced; otherwise a new
                // one is appended to appSettings.
                XElement add = appSettings.Elements("add").FirstOrDefault(e => (string)e.Attribute("key") == setting.Key);
                if (add == null)
                    appSettings.Add(add = new XElement("add", new XAttribute("key", setting.Key)));
                add.SetAttributeValue("value", setting.Value);
            }
            document.Save(config);

            // The program runs in the copy folder. Standard input is redirected so that Enter can
            // press a key, and both output streams are collected.
            process = new Process { StartInfo = new ProcessStartInfo("mono", "SimmProxy.exe") {
                WorkingDirectory = folder, UseShellExecute = false,
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true } };
            // The handlers run on reader threads while a test polls Output, hence the lock on the
            // shared builder.
            process.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            process.Start();
            // Asynchronous reading can only begin after Start.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        public bool WaitFor(string text, int seconds = 30)
        {
            // The wait also ends when the process exits, so a program that dies early does not
            // cost the full timeout; the final Contains then decides whether the text ever came.
            return Wait.Until(() => Output.Contains(text) || process.HasExited, seconds) && Output.Contains(text);
        }

        public string Post(string path, string body)
        {
            // UploadString throws a WebException when the answer is not a success status, for
            // example 404 for an unknown path.
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                return client.UploadString("http://localhost:" + Port + path, "POST", body);
        }

        public ExternalControlResult[] Call(string path, params PackagingUnit[] units)
        {
            StringWriter body = new StringWriter();
            // The declaration is left out because a StringWriter would make it name utf-16 while
            // the body is sent as UTF-8, and the reader would refuse that mismatch.
            using (XmlWriter writer = XmlWriter.Create(body, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new XmlSerializer(typeof(PackagingUnitLocation[])).Serialize(writer, units.Select(Data.At).ToArray());
            string answer = Post(path, body.ToString());
            return (ExternalControlResult[])new XmlSerializer(typeof(ExternalControlResult[])).Deserialize(new StringReader(answer));
        }

        /// <summary>
        /// Presses Enter; true when the program has ended within the time.
        /// </summary>
        public bool Enter(int seconds)
        {
            process.StandardInput.WriteLine();
            process.StandardInput.Flush();
            // WaitForExit returns false when the time runs out, leaving the process running for
            // Dispose to kill.
            return process.WaitForExit(seconds * 1000);
        }

        public void Dispose()
        {
            // The process is killed if it is still running and then waited for, so its files are
            // released before the folder is deleted recursively.
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            Directory.Delete(folder, true);
        }

        static int freePort()
        {
            // Binding to port 0 lets the system choose a free port. The listener is stopped again
            // so the program can bind that port itself.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
