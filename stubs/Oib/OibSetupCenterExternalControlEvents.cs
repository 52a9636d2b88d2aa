// Stand-in for the OIB client library's external control channel and for the SetupCenter that calls
// it: the SetupCenter's calls are played over HTTP on localhost. POST /Ping,
// /GetNewPackagingUnitData and /GetPackagingUnitControlStatus (body: the XmlSerializer text of a
// PackagingUnitLocation[]) call the handler and answer with the XmlSerializer text of its result.
// A plain TcpListener serves it, as Mono's HttpListener refuses a POST without a body.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using www.siplace.com.OIB._2008._05.SetupCenter.Contracts.Data;

namespace Asm.As.Oib.Client
{
    public class OibSetupCenterExternalControlEvents : IDisposable
    {
        private readonly TcpListener listener;

        public Func<bool> Ping { get; set; }
        public Func<PackagingUnitLocation[], ExternalControlResult[]> GetNewPackagingUnitData { get; set; }
        public Func<PackagingUnitLocation[], ExternalControlResult[]> GetPackagingUnitControlStatus { get; set; }

        internal string Address { get; private set; }

        internal OibSetupCenterExternalControlEvents(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            Address = "http://localhost:" + port + "/";
        }

        public void Start()
        {
            listener.Start();
            new Thread(serve) { IsBackground = true, Name = "SetupCenterExternalControl" }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        public void Dispose()
        {
            listener.Stop();
        }

        private void serve()
        {
            while (true)
            {
                TcpClient caller;
                try
                {
                    caller = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                using (caller)
                {
                    try
                    {
                        handle(caller.GetStream());
                    }
                    catch (Exception)
                    {
                        // the caller has hung up or sent no HTTP
                    }
                }
            }
        }

        /// <summary>
        /// Reads one request (request line, headers, a body of Content-Length bytes) and answers it.
        /// </summary>
        private void handle(Stream stream)
        {
            StringBuilder head = new StringBuilder();
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                if (b < 0)
                    throw new EndOfStreamException();
                head.Append((char)b);
            }
            string[] lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] request = lines[0].Split(' ');
            int length = 0;
            foreach (string line in lines.Skip(1))
            {
                string name = line.Split(':')[0].Trim().ToLowerInvariant();
                string value = line.Substring(line.IndexOf(':') + 1).Trim();
                if (name == "content-length")
                    length = int.Parse(value);
                else if (name == "expect" && value.ToLowerInvariant() == "100-continue")
                    write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
            }
            byte[] body = new byte[length];
            for (int read = 0; read < length; )
            {
                int n = stream.Read(body, read, length - read);
                if (n == 0)
                    throw new EndOfStreamException();
                read += n;
            }

            HttpStatusCode status = HttpStatusCode.OK;
            byte[] answer;
            try
            {
                answer = this.answer(request[0], request.Length > 1 ? request[1].Split('?')[0] : "", body, ref status);
            }
            catch (InvalidOperationException e)
            {
                status = HttpStatusCode.BadRequest;
                answer = Encoding.UTF8.GetBytes(e.Message + " " + (e.InnerException != null ? e.InnerException.Message : "") + "\n");
            }
            catch (Exception e)
            {
                status = HttpStatusCode.InternalServerError;
                answer = Encoding.UTF8.GetBytes(e.Message + "\n");
            }
            string type = status == HttpStatusCode.OK ? "text/xml" : "text/plain";
            write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 " + (int)status + " " + status + "\r\nContent-Type: " + type + "; charset=utf-8\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n"));
            write(stream, answer);
        }

        private byte[] answer(string method, string path, byte[] body, ref HttpStatusCode status)
        {
            object result;
            if (method != "POST")
            {
                status = HttpStatusCode.MethodNotAllowed;
                return new byte[0];
            }
            switch (path)
            {
                case "/Ping":
                    result = Ping();
                    break;
                case "/GetNewPackagingUnitData":
                    result = GetNewPackagingUnitData(locations(body));
                    break;
                case "/GetPackagingUnitControlStatus":
                    result = GetPackagingUnitControlStatus(locations(body));
                    break;
                default:
                    status = HttpStatusCode.NotFound;
                    return new byte[0];
            }
            MemoryStream text = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
            {
                new XmlSerializer(result.GetType()).Serialize(writer, result);
            }
            text.WriteByte((byte)'\n');
            return text.ToArray();
        }

        private static PackagingUnitLocation[] locations(byte[] body)
        {
            return (PackagingUnitLocation[])new XmlSerializer(typeof(PackagingUnitLocation[])).Deserialize(new MemoryStream(body));
        }

        private static void write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
