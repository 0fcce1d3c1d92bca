/*
 * Checks the signing and verification of SOAP messages between the SDK and the platform, the
 * choice of client and server certificates, and the logging of exchanged messages. The SDK sends
 * to localhost:18021, so some tests put themselves in between. They either start the
 * StandInPlatform on another port and relay through an HttpListener on 18021 that can change the
 * answer, or answer from the listener themselves. Each test starts its own platform in a using
 * block with the options it needs.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using SYRIVO.Sdk.Core;
using SYRIVO.Sdk.Messaging.InboundCapability;
using SYRIVO.Sdk.OutboundCallFlowCapability;
using SYRIVO.Sdk.WhiteLabelAuthenticationCapability;
using Xunit;

namespace solriBex.Tests
{
    public class SecurityTests
    {
        /// <summary>Passes one request on to the stand-in at the port and its answer back, changed, to the SDK.</summary>
        private static HttpListener Relay(string port, Func<string, string> change)
        {
            // The relay takes the SDK's address, so the platform must be on another port. Only one
            // request is served, by the single GetContext.
            var relay = new HttpListener();
            relay.Prefixes.Add("http://localhost:18021/");
            relay.Start();
            Task.Run(() =>
            {
                HttpListenerContext context = relay.GetContext();
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    // Content type and SOAPAction are copied so that the platform sees the request
                    // as the SDK sent it, and the path is kept so that it reaches the same
                    // service.
                    client.Headers[HttpRequestHeader.ContentType] = context.Request.ContentType;
                    client.Headers["SOAPAction"] = context.Request.Headers["SOAPAction"];
                    string request = new StreamReader(context.Request.InputStream).ReadToEnd();
                    string answer = client.UploadString("http://localhost:" + port + context.Request.Url.AbsolutePath, request);
                    // The change is applied only to the answer text, after the platform has signed
                    // it.
                    Answer(context, change(answer));
                }
            });
            return relay;
        }

        private static void Answer(HttpListenerContext context, string answer)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        [Fact]
        public void AnAnswerChangedOnTheWayIsRejected()
        {
            using (var platform = StandInPlatform.Start("--port", "18022"))
            using (Relay("18022", answer => answer.Replace("<messageId>message-", "<messageId>massage-")))
            {
                // A changed messageId in the signed body fails verification with
                // CryptographicException.
                var error = Assert.Throws<CryptographicException>(() => new MessagingInboundManager().SendMessage("tel:+447700900001", "hello"));

                Assert.Equal("Unable to verify response message", error.Message);
                // The platform still printed the SMS, so the request got through and only the
                // answer was rejected.
                platform.WaitFor("SMS message-1 ");
            }
        }

        [Fact]
        public void AnAnswerLaidOutWithWhitespaceIsRead()
        {
            using (StandInPlatform.Start("--port", "18022"))
            using (Relay("18022", answer => answer.Replace("<soap:Body", "\n  <soap:Body")))
            {
                // A newline and indentation before the body do not stop the answer from being
                // verified and read. A freshly started platform numbers its first message
                // message-1.
                Assert.Equal("message-1", new MessagingInboundManager().SendMessage("tel:+447700900001", "hello").MessageId);
            }
        }

        [Fact]
        public void AnAnswerSignedWithAnotherPrefixIsRead()
        {
            // The platform signs with the namespace prefix dsig, and the answer is still verified
            // and read.
            using (StandInPlatform.Start("--ds-prefix", "dsig"))
            {
                Assert.Equal("message-1", new MessagingInboundManager().SendMessage("tel:+447700900001", "hello").MessageId);
            }
        }

        [Fact]
        public void AnUnsignedAnswerIsRefusedUnlessValidationIsOff()
        {
            using (var server = new HttpListener())
            {
                server.Prefixes.Add("http://localhost:18021/");
                server.Start();
                Task.Run(() =>
                {
                    // Two unsigned answers, one for each StopCallFlow call below.
                    for (int i = 0; i < 2; i++)
                    {
                        Answer(server.GetContext(), "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                            + "<stopCallFlowResponse xmlns=\"http://sdk.bt.com/2007/04/OutboundCallFlow\"><status>Stopped</status></stopCallFlowResponse>"
                            + "</soap:Body></soap:Envelope>");
                    }
                });

                // Without a signature the answer is refused. With validateResponse set to false,
                // the same answer is read and its status returned.
                Assert.Throws<CryptographicException>(() => new OutboundCallFlowManager().StopCallFlow("flow-1"));
                using (new AppSetting("validateResponse", "false"))
                {
                    Assert.Equal("Stopped", new OutboundCallFlowManager().StopCallFlow("flow-1"));
                }
            }
        }

        [Fact]
        public void TheTimestampIsWrittenInTheGregorianCalendarWhateverTheCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // th-TH uses the Thai Buddhist calendar by default, so a time formatted with the
            // current culture would show a year 543 ahead. The test checks that Created is a
            // Gregorian UTC time within the last minute, and the finally block restores the
            // culture.
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body/></soap:Envelope>");

                XmlDSigSigner.SetupSoapHeaders("urn:action", "http://localhost:18021/MessagingInbound", doc, new KeyInfo());

                string created = doc.GetElementsByTagName("Created", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd")[0].InnerText;
                Assert.InRange(XmlConvert.ToDateTime(created, XmlDateTimeSerializationMode.Utc), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ARequestSignedWithAnUnknownCertificateIsRefused()
        {
            using (StandInPlatform.Start("--client-cert", Repository.Cert("expired-client.cer")))
            {
                // The platform knows only the expired certificate, so a request signed with the
                // configured client certificate is refused as unregistered.
                Assert.Throws<UnregisteredCertificateException>(() => new WhiteLabelAuthenticationManager().GetGroups());
            }
        }

        [Fact]
        public void TheCertificateStoreSettingLoadsTheCertificatesByThumbprint()
        {
            var client = new X509Certificate2(Repository.Cert("client.pfx"), "standin");
            var server = new X509Certificate2(Repository.Cert("server.cer"));
            var my = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            var trusted = new X509Store(StoreName.TrustedPeople, StoreLocation.CurrentUser);
            my.Open(OpenFlags.ReadWrite);
            trusted.Open(OpenFlags.ReadWrite);
            my.Add(client);
            trusted.Add(server);
            // Mono's X509Store keeps no private key: put it in Mono's key store, named by the SHA-256 of the tbsCertificate.
            byte[] raw = client.RawData;
            // In DER, the outer sequence header takes bytes 0 to 3 and the tbsCertificate starts
            // at byte 4, with its content length in bytes 6 and 7. With raw[6]=0x03 and
            // raw[7]=0x1A, the hash covers 4 + 794 = 798 bytes from offset 4. This relies on both
            // headers using two-byte lengths.
            var key = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = BitConverter.ToString(SHA256.Create().ComputeHash(raw, 4, 4 + (raw[6] << 8 | raw[7]))).Replace("-", "") });
            key.ImportParameters(((RSA)client.PrivateKey).ExportParameters(true));
            // Persisting keeps the key in its container beyond this object, which the
            // HasPrivateKey check below relies on; the finally block undoes it.
            key.PersistKeyInCsp = true;
            try
            {
                // Clearing certFile and serverCertFile leaves the store and the thumbprints as the
                // only source of certificates.
                using (new AppSetting("certificateStore", "CurrentUser"))
                using (new AppSetting("clientCertThumbprint", client.Thumbprint))
                using (new AppSetting("serverCertThumbprint", server.Thumbprint))
                using (new AppSetting("certFile", null))
                using (new AppSetting("serverCertFile", null))
                {
                    // false asks for the client certificate, which comes from My with its private
                    // key; true asks for the server certificate, which comes from TrustedPeople.
                    X509Certificate2 fromStore = CertificateHelper.DeriveAndRetrieveCertFromAppConfigSettings(false);
                    Assert.Equal(client.Thumbprint, fromStore.Thumbprint);
                    Assert.True(fromStore.HasPrivateKey);
                    Assert.Equal(server.Thumbprint, CertificateHelper.DeriveAndRetrieveCertFromAppConfigSettings(true).Thumbprint);

                    using (new AppSetting("serverCertThumbprint", client.Thumbprint))
                    {
                        // The client certificate sits only in My, so asking for it as the server
                        // certificate throws CertificateNotFoundException.
                        Assert.Throws<CertificateNotFoundException>(() => CertificateHelper.DeriveAndRetrieveCertFromAppConfigSettings(true));
                    }
                }
            }
            finally
            {
                // Undoes everything the test added, key first, so the user's stores are left as
                // they were before.
                key.PersistKeyInCsp = false;
                key.Clear();
                my.Remove(client);
                trusted.Remove(server);
                my.Close();
                trusted.Close();
            }
        }

        [Fact]
        public void LogInAndLogOutWriteTheExchangedMessages()
        {
            string logIn = Path.GetTempFileName(), logOut = Path.GetTempFileName();
            using (new StandInPlatform())
            using (new AppSetting("logIn", logIn))
            using (new AppSetting("logOut", logOut))
            {
                // One AddGroup call makes one exchange: logOut gets the signed request and logIn
                // the signed answer.
                new WhiteLabelAuthenticationManager().AddGroup("logged");

                Assert.Contains("<addGroup ", File.ReadAllText(logOut));
                Assert.Contains("<groupName>logged</groupName>", File.ReadAllText(logOut));
                Assert.Contains("<ds:SignatureValue>", File.ReadAllText(logOut));
                Assert.Contains("<addGroupResponse ", File.ReadAllText(logIn));
                Assert.Contains("<ds:SignatureValue>", File.ReadAllText(logIn));
            }
        }
    }
}
