using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using SYRIVO.Sdk.Core;
using SYRIVO.Sdk.Messaging.InboundCapability;
using SYRIVO.Sdk.WhiteLabelAuthenticationCapability;
using Xunit;

namespace solriBex.Tests
{
    public class SecurityTests
    {
        [Fact]
        public void AnAnswerChangedOnTheWayIsRejected()
        {
            using (var platform = StandInPlatform.Start("--port", "18022"))
            using (var relay = new HttpListener())
            {
                relay.Prefixes.Add("http://localhost:18021/");
                relay.Start();
                Task.Run(() =>
                {
                    HttpListenerContext context = relay.GetContext();
                    using (var client = new WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        client.Headers[HttpRequestHeader.ContentType] = context.Request.ContentType;
                        client.Headers["SOAPAction"] = context.Request.Headers["SOAPAction"];
                        string request = new StreamReader(context.Request.InputStream).ReadToEnd();
                        string answer = client.UploadString("http://localhost:18022" + context.Request.Url.AbsolutePath, request);
                        byte[] changed = Encoding.UTF8.GetBytes(answer.Replace("<messageId>message-", "<messageId>massage-"));
                        context.Response.ContentType = "text/xml; charset=utf-8";
                        context.Response.OutputStream.Write(changed, 0, changed.Length);
                        context.Response.Close();
                    }
                });

                var error = Assert.Throws<CryptographicException>(() => new MessagingInboundManager().SendMessage("tel:+447700900001", "hello"));

                Assert.Equal("Unable to verify response message", error.Message);
                platform.WaitFor("SMS message-1 ");
            }
        }

        [Fact]
        public void ARequestSignedWithAnUnknownCertificateIsRefused()
        {
            using (StandInPlatform.Start("--client-cert", Repository.Cert("expired-client.cer")))
            {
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
            var key = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = BitConverter.ToString(SHA256.Create().ComputeHash(raw, 4, 4 + (raw[6] << 8 | raw[7]))).Replace("-", "") });
            key.ImportParameters(((RSA)client.PrivateKey).ExportParameters(true));
            key.PersistKeyInCsp = true;
            try
            {
                using (new AppSetting("certificateStore", "CurrentUser"))
                using (new AppSetting("clientCertThumbprint", client.Thumbprint))
                using (new AppSetting("serverCertThumbprint", server.Thumbprint))
                using (new AppSetting("certFile", null))
                using (new AppSetting("serverCertFile", null))
                {
                    X509Certificate2 fromStore = CertificateHelper.DeriveAndRetrieveCertFromAppConfigSettings(false);
                    Assert.Equal(client.Thumbprint, fromStore.Thumbprint);
                    Assert.True(fromStore.HasPrivateKey);
                    Assert.Equal(server.Thumbprint, CertificateHelper.DeriveAndRetrieveCertFromAppConfigSettings(true).Thumbprint);

                    using (new AppSetting("serverCertThumbprint", client.Thumbprint))
                    {
                        Assert.Throws<CertificateNotFoundException>(() => CertificateHelper.DeriveAndRetrieveCertFromAppConfigSettings(true));
                    }
                }
            }
            finally
            {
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
