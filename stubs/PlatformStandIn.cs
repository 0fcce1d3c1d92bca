// Stand-in for the SYRIVO platform, for development and tests only. The real platform cannot be had here, so this
// program plays all of it on http://localhost:18021/: the seven SOAP services the SDK's proxies call, the security
// gateway in front of them (it checks each request's signature and client certificate, refuses with "sentry" faults,
// and signs every answer with the server key), and the phone network and mail behind them (what they would carry is
// printed on stdout: MAIL, SMS, CALL, INVITE, FLOW and INBOX lines). A phone sends it an SMS by a plain form POST to
// /phone/sms. All state is in memory and lives as long as the process.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Xml;

namespace SolriBex.StandIn
{
    /// <summary>A refusal: a fault code from the SDK's Codes.xml and a text saying what was wrong.</summary>
    class Fault : Exception
    {
        public readonly string Code;

        public Fault(string code, string message) : base(message)
        {
            Code = code;
        }
    }

    static class Program
    {
        const string Usage = "usage: PlatformStandIn.exe [--port N] [--client-cert FILE.cer]... [--server-pfx FILE.pfx]"
            + " [--server-password PASSWORD] [--daily-limit N] [--ds-prefix PREFIX]\n"
            + "defaults: --port 18021 --client-cert certs/client.cer --server-pfx certs/server.pfx --server-password standin,"
            + " no daily limit, answers signed with the ds: prefix (certs/ is stubs/certs/, looked for upwards from the program's folder)";

        static Gateway gateway;
        static Platform platform;

        static int Main(string[] args)
        {
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            int port = 18021;
            int? dailyLimit = null;
            string serverPfx = null, serverPassword = "standin";
            var clientCerts = new List<string>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string value = i + 1 < args.Length ? args[i + 1] : null;
                    switch (args[i])
                    {
                        case "--port": port = int.Parse(value, CultureInfo.InvariantCulture); i++; break;
                        case "--client-cert": clientCerts.Add(value ?? throw new FormatException()); i++; break;
                        case "--server-pfx": serverPfx = value ?? throw new FormatException(); i++; break;
                        case "--server-password": serverPassword = value ?? throw new FormatException(); i++; break;
                        case "--daily-limit": dailyLimit = int.Parse(value, CultureInfo.InvariantCulture); i++; break;
                        case "--ds-prefix": Gateway.DsPrefix = value ?? throw new FormatException(); i++; break;
                        case "--help": Console.WriteLine(Usage); return 0;
                        default: throw new FormatException();
                    }
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentNullException || e is OverflowException)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            if (clientCerts.Count == 0)
            {
                clientCerts.Add(DefaultCert("client.cer"));
            }

            var serverCert = new X509Certificate2(serverPfx ?? DefaultCert("server.pfx"), serverPassword, X509KeyStorageFlags.Exportable);
            gateway = new Gateway(serverCert, clientCerts.Select(f => new X509Certificate2(f)).ToList(), dailyLimit);
            platform = new Platform();

            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on http://localhost:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        /// <summary>A file of stubs/certs/, found from the program's folder upwards (it may run from stubs/bin or a test's bin).</summary>
        static string DefaultCert(string name)
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                foreach (string path in new[] { Path.Combine(dir.FullName, "certs", name), Path.Combine(dir.FullName, "stubs", "certs", name) })
                {
                    if (File.Exists(path))
                    {
                        return path;
                    }
                }
            }
            return Path.Combine("stubs", "certs", name);
        }

        static void Handle(HttpListenerContext context)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath.Trim('/');
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                if (context.Request.HttpMethod != "POST")
                {
                    Reply(context, 405, "text/plain", "POST only");
                }
                else if (path == "phone/sms")
                {
                    ReceiveSms(context, body);
                }
                else if (Platform.Namespaces.ContainsKey(path))
                {
                    Soap(context, path, body);
                }
                else
                {
                    Reply(context, 404, "text/plain", "no such service: /" + path);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                try
                {
                    Reply(context, 500, "text/plain", e.Message);
                }
                catch (Exception)
                {
                    // the client has gone
                }
            }
        }

        /// <summary>A phone's SMS to the platform: form fields from, to and text; answers the new message id.</summary>
        static void ReceiveSms(HttpListenerContext context, string body)
        {
            var form = new Dictionary<string, string>();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split(new[] { '=' }, 2);
                Func<string, string> decode = s => Uri.UnescapeDataString(s.Replace('+', ' '));
                form[decode(kv[0])] = kv.Length > 1 ? decode(kv[1]) : "";
            }
            form.TryGetValue("from", out string from);
            form.TryGetValue("to", out string to);
            form.TryGetValue("text", out string text);
            if (string.IsNullOrEmpty(from) || string.IsNullOrEmpty(to) || text == null)
            {
                Reply(context, 400, "text/plain", "form fields from, to and text are needed");
                return;
            }
            Reply(context, 200, "text/plain", platform.Receive(from, to, text));
        }

        static void Soap(HttpListenerContext context, string service, string body)
        {
            var request = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            try
            {
                request.LoadXml(body);
            }
            catch (XmlException e)
            {
                Reply(context, 500, "text/xml; charset=utf-8", Gateway.SentryFault("InvalidParameter", "the request is not XML: " + e.Message));
                return;
            }

            string clientName;
            try
            {
                clientName = gateway.Admit(request);
            }
            catch (Fault refusal)
            {
                Console.Error.WriteLine("refused " + service + ": " + refusal.Code + " " + refusal.Message);
                Reply(context, 500, "text/xml; charset=utf-8", Gateway.SentryFault(refusal.Code, refusal.Message));
                return;
            }

            string answer;
            int status = 200;
            XmlElement operation = request.DocumentElement?["Body", Xml.Soap]?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            try
            {
                answer = platform.Invoke(service, operation, clientName);
            }
            catch (Fault fault)
            {
                answer = "<soap:Fault><faultcode>svc:" + fault.Code + "</faultcode><faultstring>" + Xml.Escape(fault.Message)
                    + "</faultstring></soap:Fault>";
                status = 500;
            }
            Reply(context, status, "text/xml; charset=utf-8", gateway.Sign(answer, Platform.Namespaces[service]));
        }

        static void Reply(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }
    }

    /// <summary>The security gateway: admits signed requests from registered clients and signs the answers.</summary>
    class Gateway
    {
        readonly X509Certificate2 serverCert;
        readonly List<X509Certificate2> clients;
        readonly int? dailyLimit;
        /// <summary>The prefix of the signature's elements in the answers.</summary>
        public static string DsPrefix = "ds";
        readonly Dictionary<string, int> requestsPerDay = new Dictionary<string, int>();

        public Gateway(X509Certificate2 serverCert, List<X509Certificate2> clients, int? dailyLimit)
        {
            this.serverCert = serverCert;
            this.clients = clients;
            this.dailyLimit = dailyLimit;
        }

        /// <summary>Checks a request's signature and certificate; answers the client's name or throws a Fault.</summary>
        public string Admit(XmlDocument request)
        {
            XmlElement signature = request.GetElementsByTagName("Signature", Xml.Ds).OfType<XmlElement>()
                .FirstOrDefault(e => e.ParentNode.LocalName == "Security" && e.ParentNode.NamespaceURI == Xml.Wsse);
            if (signature == null)
            {
                throw new Fault("CertificateNotFound", "the request has no ds:Signature in its wsse:Security header");
            }
            var signedXml = new WsuSignedXml(request);
            X509Certificate2 cert;
            bool verified;
            try
            {
                signedXml.LoadXml(signature);
                cert = signedXml.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(d => d.Certificates.OfType<X509Certificate>())
                    .Select(c => new X509Certificate2(c)).FirstOrDefault();
                if (cert == null)
                {
                    throw new Fault("CertificateNotFound", "the signature's KeyInfo holds no X.509 certificate");
                }
                verified = signedXml.CheckSignature(cert, true);
            }
            catch (CryptographicException e)
            {
                throw new Fault("UnregisteredCertificate", "the signature cannot be checked: " + e.Message);
            }
            if (!verified)
            {
                throw new Fault("UnregisteredCertificate", "the signature does not verify with the certificate " + cert.Subject);
            }
            var body = request.DocumentElement?["Body", Xml.Soap];
            string bodyId = body?.GetAttribute("Id", Xml.Wsu);
            if (string.IsNullOrEmpty(bodyId) || !signedXml.SignedInfo.References.OfType<Reference>().Any(r => r.Uri == "#" + bodyId))
            {
                throw new Fault("UnregisteredCertificate", "the signature does not cover the soap:Body");
            }

            X509Certificate2 registered = clients.FirstOrDefault(c => c.Thumbprint == cert.Thumbprint);
            if (registered == null)
            {
                throw new Fault("UnregisteredCertificate", "the certificate " + cert.Subject + " (" + cert.Thumbprint + ") is not registered");
            }
            DateTime now = DateTime.Now;
            if (now < registered.NotBefore || now > registered.NotAfter)
            {
                throw new Fault("CertificateExpired", "the certificate " + cert.Subject + " is valid from "
                    + registered.NotBefore.ToUniversalTime().ToString("u") + " to " + registered.NotAfter.ToUniversalTime().ToString("u"));
            }
            lock (requestsPerDay)
            {
                string key = cert.Thumbprint + " " + DateTime.UtcNow.ToString("yyyy-MM-dd");
                requestsPerDay.TryGetValue(key, out int count);
                requestsPerDay[key] = ++count;
                if (count > dailyLimit)
                {
                    throw new Fault("DailyRequestLimitReached", "more than " + dailyLimit + " requests today for " + cert.Subject);
                }
            }
            return cert.GetNameInfo(X509NameType.SimpleName, false);
        }

        /// <summary>An unsigned fault from the gateway itself, in the form the SDK knows as a sentry fault.</summary>
        public static string SentryFault(string code, string message)
        {
            return "<soap:Envelope xmlns:soap=\"" + Xml.Soap + "\" xmlns:fs=\"" + Xml.Fs + "\"><soap:Body><soap:Fault>"
                + "<faultcode>fs:" + code + "</faultcode><faultstring>" + Xml.Escape(message) + "</faultstring>"
                + "<detail><fs:FaultDetail>" + Xml.Escape(message) + "</fs:FaultDetail></detail>"
                + "</soap:Fault></soap:Body></soap:Envelope>";
        }

        /// <summary>
        /// Wraps a soap:Body content in an envelope signed with the server key: a ds:Signature in wsse:Security over the
        /// wsu:Timestamp and the soap:Body (inclusive C14N, SHA1 digests, RSA-SHA1). All namespaces are declared on the
        /// envelope, so the SDK's XmlDSigValidator, which canonicalizes with the in-scope declarations copied in, gets the
        /// same bytes. The answer is compact, as the SDK reloads it without whitespace.
        /// </summary>
        public string Sign(string bodyContent, string serviceNamespace)
        {
            string timestampId = "Timestamp-" + Guid.NewGuid().ToString("N"), bodyId = "Body-" + Guid.NewGuid().ToString("N");
            DateTime now = DateTime.UtcNow;
            var doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml("<soap:Envelope xmlns:soap=\"" + Xml.Soap + "\" xmlns:xsi=\"" + Xml.Xsi + "\" xmlns:xsd=\"" + Xml.Xsd
                + "\" xmlns:wsse=\"" + Xml.Wsse + "\" xmlns:wsu=\"" + Xml.Wsu + "\" xmlns:" + DsPrefix + "=\"" + Xml.Ds
                + "\" xmlns:svc=\"" + serviceNamespace + "\"><soap:Header><wsse:Security>"
                + "<wsu:Timestamp wsu:Id=\"" + timestampId + "\"><wsu:Created>" + Xml.Instant(now) + "</wsu:Created>"
                + "<wsu:Expires>" + Xml.Instant(now.AddMinutes(5)) + "</wsu:Expires></wsu:Timestamp></wsse:Security></soap:Header>"
                + "<soap:Body wsu:Id=\"" + bodyId + "\">" + bodyContent + "</soap:Body></soap:Envelope>");

            XmlElement security = (XmlElement)doc.GetElementsByTagName("Security", Xml.Wsse)[0];
            XmlElement signedInfo = Ds(doc, "SignedInfo",
                Ds(doc, "CanonicalizationMethod", "Algorithm", SignedXml.XmlDsigC14NTransformUrl),
                Ds(doc, "SignatureMethod", "Algorithm", SignedXml.XmlDsigRSASHA1Url),
                Reference(doc, security["Timestamp", Xml.Wsu]),
                Reference(doc, doc.DocumentElement["Body", Xml.Soap]));
            XmlElement signatureValue = Ds(doc, "SignatureValue");
            XmlElement certificate = Ds(doc, "X509Certificate");
            certificate.InnerText = Convert.ToBase64String(serverCert.RawData);
            security.AppendChild(Ds(doc, "Signature", signedInfo, signatureValue, Ds(doc, "KeyInfo", Ds(doc, "X509Data", certificate))));

            var formatter = new RSAPKCS1SignatureFormatter(serverCert.PrivateKey);
            formatter.SetHashAlgorithm("SHA1");
            using (var sha1 = SHA1.Create())
            {
                signatureValue.InnerText = Convert.ToBase64String(formatter.CreateSignature(sha1.ComputeHash(Canonicalize(signedInfo))));
            }
            return doc.OuterXml;
        }

        XmlElement Reference(XmlDocument doc, XmlElement target)
        {
            XmlElement digest = Ds(doc, "DigestValue");
            using (var sha1 = SHA1.Create())
            {
                digest.InnerText = Convert.ToBase64String(sha1.ComputeHash(Canonicalize(target)));
            }
            return Ds(doc, "Reference", "URI", "#" + target.GetAttribute("Id", Xml.Wsu),
                Ds(doc, "DigestMethod", "Algorithm", SignedXml.XmlDsigSHA1Url), digest);
        }

        /// <summary>Inclusive C14N of an element as a document subset: a copy that carries its in-scope declarations.</summary>
        static byte[] Canonicalize(XmlElement element)
        {
            var copyDoc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            var copy = (XmlElement)copyDoc.AppendChild(copyDoc.ImportNode(element, true));
            for (XmlElement ancestor = element.ParentNode as XmlElement; ancestor != null; ancestor = ancestor.ParentNode as XmlElement)
            {
                foreach (XmlAttribute attribute in ancestor.Attributes)
                {
                    if (attribute.NamespaceURI == "http://www.w3.org/2000/xmlns/" && !copy.HasAttribute(attribute.Name))
                    {
                        copy.SetAttributeNode((XmlAttribute)copyDoc.ImportNode(attribute, true));
                    }
                }
            }
            var transform = new XmlDsigC14NTransform();
            transform.LoadInput(copyDoc);
            using (var output = (Stream)transform.GetOutput(typeof(Stream)))
            using (var bytes = new MemoryStream())
            {
                output.CopyTo(bytes);
                return bytes.ToArray();
            }
        }

        /// <summary>A ds: element (in DsPrefix); parts are an optional attribute name and value first, then child elements.</summary>
        static XmlElement Ds(XmlDocument doc, string localName, params object[] parts)
        {
            XmlElement element = doc.CreateElement(DsPrefix, localName, Xml.Ds);
            int first = 0;
            if (parts.Length >= 2 && parts[0] is string name)
            {
                element.SetAttribute(name, (string)parts[1]);
                first = 2;
            }
            foreach (XmlElement child in parts.Skip(first))
            {
                element.AppendChild(child);
            }
            return element;
        }

        /// <summary>SignedXml that finds the referenced elements by their wsu:Id.</summary>
        class WsuSignedXml : SignedXml
        {
            public WsuSignedXml(XmlDocument doc) : base(doc)
            {
            }

            public override XmlElement GetIdElement(XmlDocument doc, string idValue)
            {
                return doc.GetElementsByTagName("*").OfType<XmlElement>().FirstOrDefault(e => e.GetAttribute("Id", Xml.Wsu) == idValue)
                    ?? base.GetIdElement(doc, idValue);
            }
        }
    }

    /// <summary>Namespaces and small helpers for writing XML by hand.</summary>
    static class Xml
    {
        public const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        public const string Xsd = "http://www.w3.org/2001/XMLSchema";
        public const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        public const string Ds = "http://www.w3.org/2000/09/xmldsig#";
        public const string Fs = "http://www.forumsystems.com/2004/04/soap-fault-detail";
        public const string Saml = "urn:oasis:names:tc:SAML:1.0:assertion";

        /// <summary>Escapes text for element content and attribute values.</summary>
        public static string Escape(string text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>An element with text content; dates in UTC, booleans and enums as XML Schema writes them.</summary>
        public static string E(string name, object value)
        {
            string text = value is DateTime d ? XmlConvert.ToString(d, XmlDateTimeSerializationMode.Utc)
                : value is bool b ? XmlConvert.ToString(b)
                : value is int i ? XmlConvert.ToString(i)
                : Convert.ToString(value, CultureInfo.InvariantCulture);
            return "<" + name + ">" + Escape(text) + "</" + name + ">";
        }

        /// <summary>A UTC instant as yyyy-MM-ddTHH:mm:ss.fffZ.</summary>
        public static string Instant(DateTime utc)
        {
            return utc.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture);
        }
    }
}
