// Stand-in for the remote XML insurance engine (the SOAP 1.1 web service the plug-in calls through
// BrasavanXmlEngineWsSoapClient). It is a small local replacement, not the engine itself: it answers
// the Transaction, GetImageVoucher and getCommissionRate operations on http://127.0.0.1:<port>/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace XmlEngine
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: XmlEngine.exe <port>");
                return;
            }
            int port = int.Parse(args[0], CultureInfo.InvariantCulture);
            new XmlEngineServer(port).Start();
            // Runs until the process is killed or interrupted (Ctrl-C).
            Console.WriteLine("XmlEngine listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }

    public partial class XmlEngineServer
    {
        const string ServiceNs = "http://XmlEngineWs.insurance.example/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        readonly int port;
        readonly object sync = new object();
        HttpListener listener;

        public XmlEngineServer(int port)
        {
            this.port = port;
        }

        public void Start()
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread loop = new Thread(Listen);
            loop.IsBackground = true;
            loop.Start(listener);
        }

        public void Stop()
        {
            if (listener == null) return;
            listener.Close();
            listener = null;
        }

        void Listen(object state)
        {
            HttpListener current = (HttpListener)state;
            while (current.IsListening)
            {
                HttpListenerContext context;
                try { context = current.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(Handle, context);
            }
        }

        void Handle(object state)
        {
            HttpListenerContext context = (HttpListenerContext)state;
            try
            {
                if (context.Request.HttpMethod == "POST")
                {
                    string body;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    int status = 200;
                    XElement content;
                    try
                    {
                        lock (sync) content = Soap(context.Request.Headers["SOAPAction"], body);
                    }
                    catch (Exception e)
                    {
                        status = 500;
                        content = Fault(e is ArgumentException ? "soap:Client" : "soap:Server", e.Message);
                    }
                    XNamespace soap = SoapNs;
                    XElement envelope = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SoapNs),
                        new XElement(soap + "Body", content));
                    string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting);
                    Send(context, status, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(xml));
                }
                else
                {
                    // Links handed out in replies (vouchers, documents, reports) point back here.
                    string path = context.Request.Url.AbsolutePath;
                    string report = null;
                    if (path.StartsWith("/report/"))
                        lock (sync) reports.TryGetValue(path.Substring(8), out report);
                    if (report != null)
                        Send(context, 200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(report));
                    else if (path.StartsWith("/report/"))
                        Send(context, 404, "text/plain", new byte[0]);
                    else
                        Send(context, 200, "image/png", BlankPng(120, 160));
                }
            }
            catch (Exception)
            {
                try { context.Response.Abort(); } catch (Exception) { }
            }
        }

        static void Send(HttpListenerContext context, int status, string contentType, byte[] data)
        {
            HttpListenerResponse response = context.Response;
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = data.Length;
            if (context.Request.HttpMethod != "HEAD")
                response.OutputStream.Write(data, 0, data.Length);
            response.Close();
        }

        static XElement Fault(string code, string message)
        {
            XNamespace soap = SoapNs;
            return new XElement(soap + "Fault", new XElement("faultcode", code), new XElement("faultstring", message));
        }

        /// <summary>
        /// Dispatches on the SOAPAction header (quoted, "http://XmlEngineWs.insurance.example/Op") or
        /// else on the body's first element, and builds the document/literal wrapped reply.
        /// </summary>
        XElement Soap(string soapAction, string body)
        {
            XElement envelope = XElement.Parse(body);
            XElement soapBody = envelope.Elements().FirstOrDefault(e => e.Name.LocalName == "Body");
            XElement operation = soapBody == null ? null : soapBody.Elements().FirstOrDefault();
            if (operation == null) throw new ArgumentException("No SOAP body");

            string name = (soapAction ?? "").Trim().Trim('"');
            name = name.Substring(name.LastIndexOf('/') + 1);
            if (name == "") name = operation.Name.LocalName;
            List<XElement> args = operation.Elements().ToList();

            XNamespace s = ServiceNs;
            switch (name)
            {
                case "Transaction":
                    return new XElement(s + "TransactionResponse",
                        new XElement(s + "TransactionResult", Transaction(Arg(args, 0, "xmlRequest"))));
                case "GetImageVoucher":
                    // codeAgence, codeCompagniePays, numVoucher, typeTransaction, urlVoucher: every
                    // voucher gets the same blank placeholder page.
                    return new XElement(s + "GetImageVoucherResponse",
                        new XElement(s + "GetImageVoucherResult", Convert.ToBase64String(BlankPng(120, 160))));
                case "getCommissionRate":
                    return new XElement(s + "getCommissionRateResponse",
                        new XElement(s + "getCommissionRateResult", CommissionRate(Arg(args, 2, "typeCalcul"),
                            Arg(args, 3, "nbPAx"), Arg(args, 4, "primeNette"), Arg(args, 5, "nouvellePrime"))));
                default:
                    throw new ArgumentException("Unknown operation " + name);
            }
        }

        /// <summary>
        /// The argument with this local name if there is one (a null argument is left out of the
        /// message), else the one at this position.
        /// </summary>
        static string Arg(List<XElement> args, int position, string name)
        {
            XElement named = args.FirstOrDefault(e => e.Name.LocalName == name);
            if (named != null) return named.Value;
            return position < args.Count ? args[position].Value : null;
        }

        /// <summary>
        /// Commission percentage that takes the net premium (thousandths) to the new premium: the
        /// total ("1") or the premium per passenger ("2"). "-1" refuses a premium below the net one.
        /// </summary>
        static string CommissionRate(string typeCalcul, string nbPax, string netPremium, string newPremium)
        {
            double net = Number(netPremium);
            double wanted = Number(newPremium);
            int pax;
            if (!int.TryParse(nbPax, out pax) || pax < 1) pax = 1;
            if (typeCalcul == "2") wanted = wanted * pax;
            else if (typeCalcul != "1") return "-1";
            if (net <= 0 || wanted < net) return "-1";
            return ((wanted - net) * 100 / net).ToString("0.00", Inv);
        }

        static double Number(string text)
        {
            double value;
            if (string.IsNullOrEmpty(text)) return 0;
            return double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, Inv, out value) ? value : 0;
        }

        /// <summary>
        /// A white 1-bit grayscale PNG, written with uncompressed deflate blocks (small enough for
        /// the client's default message quotas).
        /// </summary>
        static byte[] BlankPng(int width, int height)
        {
            int row = 1 + (width + 7) / 8;
            byte[] raw = new byte[height * row];
            for (int i = 0; i < raw.Length; i++)
                raw[i] = (byte)(i % row == 0 ? 0 : 255);

            MemoryStream zlib = new MemoryStream();
            zlib.WriteByte(0x78);
            zlib.WriteByte(0x01);
            int offset = 0;
            do
            {
                int length = Math.Min(65535, raw.Length - offset);
                zlib.WriteByte((byte)(offset + length == raw.Length ? 1 : 0));
                zlib.Write(new byte[] { (byte)length, (byte)(length >> 8), (byte)~length, (byte)(~length >> 8) }, 0, 4);
                zlib.Write(raw, offset, length);
                offset += length;
            } while (offset < raw.Length);
            uint a = 1, b = 0;
            foreach (byte value in raw)
            {
                a = (a + value) % 65521;
                b = (b + a) % 65521;
            }
            WriteBigEndian(zlib, (b << 16) | a);

            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            MemoryStream header = new MemoryStream();
            WriteBigEndian(header, (uint)width);
            WriteBigEndian(header, (uint)height);
            header.Write(new byte[] { 1, 0, 0, 0, 0 }, 0, 5);
            WriteChunk(png, "IHDR", header.ToArray());
            WriteChunk(png, "IDAT", zlib.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void WriteChunk(Stream png, string type, byte[] data)
        {
            byte[] typeAndData = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            WriteBigEndian(png, (uint)data.Length);
            png.Write(typeAndData, 0, typeAndData.Length);
            uint crc = 0xFFFFFFFF;
            foreach (byte value in typeAndData)
            {
                crc ^= value;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            WriteBigEndian(png, ~crc);
        }

        static void WriteBigEndian(Stream stream, uint value)
        {
            stream.Write(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }, 0, 4);
        }
    }
}
