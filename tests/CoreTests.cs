/*
 * Checks how the SDK core turns platform faults into exceptions, and how it resolves service
 * endpoints, policies and the environment from the application settings. AppSetting changes one
 * setting for the length of a using block, which lets one test try several environments in turn.
 */
using System;
using System.IO;
using System.Web.Services.Protocols;
using System.Xml;
using SYRIVO.Sdk.Core;
using Xunit;

namespace solriBex.Tests
{
    public class CoreTests
    {
        [Fact]
        public void EveryFaultCodeArrivesAsItsExceptionTypeWithItsMessage()
        {
            var codes = new XmlDocument();
            // Codes.xml is embedded in the SDK assembly. Each Code entry gives a FaultCode, the
            // full name of the .NET type it maps to, and a message. NotEmpty keeps the loop from
            // passing with no entries.
            codes.Load(typeof(ExceptionResolver).Assembly.GetManifestResourceStream("SYRIVO.Sdk.Core.Codes.xml"));
            XmlNodeList entries = codes.SelectNodes("/Codes/Code");
            Assert.NotEmpty(entries);
            foreach (XmlElement entry in entries)
            {
                // Only the local name comes from the entry; the test uses one fixed namespace for
                // every code.
                var fault = new SoapException("told by the platform", new XmlQualifiedName(entry["FaultCode"].InnerText, "http://sdk.example/faults"));

                Exception exception = ExceptionResolver.Instance.DeriveException(fault);

                Assert.Equal(entry["MapsTo"]["DotNet"].InnerText, exception.GetType().FullName);
                // The exception message is the entry's message followed by the fault's own text in
                // brackets, for example "... (told by the platform)".
                Assert.Equal(entry["Message"].InnerText + " (told by the platform)", exception.Message);
            }
        }

        [Fact]
        public void UnknownFaultCodeFallsBackAfterTheFailedRefreshIsLogged()
        {
            string log = Path.GetTempFileName();
            using (new AppSetting("logErr", log))
            {
                var fault = new SoapException("", new XmlQualifiedName("NoSuchCode", "http://sdk.example/faults"));

                // An unknown code falls back to PeerException with a fixed message. The log named
                // by logErr gets an entry that starts with today's date and holds " Error: ".
                Exception exception = ExceptionResolver.Instance.DeriveException(fault);

                Assert.IsType<PeerException>(exception);
                Assert.Equal("The platform answered with a fault that the SDK does not know.", exception.Message);
                Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), File.ReadAllText(log));
                Assert.Contains(" Error: ", File.ReadAllText(log));
            }
        }

        [Fact]
        public void EndpointsAndPoliciesResolvePerEnvironment()
        {
            // With no environment override, the settings resolve to the development endpoint on
            // localhost:18021, the port that SecurityTests listens on.
            Assert.Equal("http://localhost:18021/SessionConferencing", Configuration.resolveServiceEndpoint("SessionConferencing"));
            Assert.Equal("development-x509-signed", Configuration.resolveServicePolicy("SessionConferencing"));
            using (new AppSetting("Web21c_Environment", "production"))
            {
                Assert.Equal("https://api.sdk.example/MessagingInbound", Configuration.resolveServiceEndpoint("MessagingInbound"));
                Assert.Equal("production-x509-signed", Configuration.resolveServicePolicy("MessagingInbound"));
            }
            Assert.Throws<ArgumentException>(() => Configuration.resolveServiceEndpoint("NoSuchService"));
        }

        [Fact]
        public void EnvironmentFallsBackOnIsProductionAndRefusesOthers()
        {
            // With no environment setting, ResolveEnvironment falls back to sandbox, or to
            // production when Web21c_IsProduction is true.
            using (new AppSetting("Web21c_Environment", null))
            {
                Assert.Equal("sandbox", Configuration.ResolveEnvironment());
                using (new AppSetting("Web21c_IsProduction", "true"))
                {
                    Assert.Equal("production", Configuration.ResolveEnvironment());
                }
            }
            using (new AppSetting("Web21c_Environment", "staging"))
            {
                // An environment name outside the known ones makes endpoint resolution throw, with
                // the configured message.
                var error = Assert.Throws<ArgumentException>(() => Configuration.resolveServiceEndpoint("MessagingOneWay"));
                Assert.Equal(Messages.BtSdkEnvironmentConfigSettingInvalid, error.Message);
            }
        }
    }
}
