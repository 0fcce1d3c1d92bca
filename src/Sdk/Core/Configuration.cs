/*
 * Works out which environment to target from appSettings, then looks up a named service's endpoint
 * address or policy for that environment in the embedded endpoints.xml. ResolveEnvironment prefers
 * the explicit environment setting, falls back to the production flag, and then rejects any value
 * outside the three known names. Each lookup reloads and reparses the XML, and nothing is cached
 * between calls.
 */
namespace SYRIVO.Sdk.Core {
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Reflection;
    using System.Xml;
    using System.Xml.XPath;

    public static class Configuration {
        /// <summary>
        /// Environment validation runs first, so an invalid environment setting throws before any
        /// XML is read.
        /// </summary>
        public static string resolveServiceEndpoint(string service) {
            string environment = Configuration.ResolveEnvironment();
            string serviceEndpoint = Configuration.getEndpoint(service, environment);
            return serviceEndpoint;
        }

        public static string ResolveEnvironment() {
            string environment = Configuration.deriveConfigurationKeyString(SYRIVO.Sdk.Core.Messages.BtSdkConfigEnvironmentElement);
            // A missing key (null) and an empty value are treated alike. For example, with no
            // environment setting and the production flag set to true, the result is production;
            // with neither setting, it is sandbox.
            if ((environment == null || environment.Equals(string.Empty))) {
                bool isProduction = Configuration.deriveConfigurationKeyBoolean(SYRIVO.Sdk.Core.Messages.BtSdkConfigProductionElement);
                if (isProduction) {
                    environment = SYRIVO.Sdk.Core.Messages.Production;
                }
                else {
                    environment = SYRIVO.Sdk.Core.Messages.Sandbox;
                }
            }
            // The comparison is ordinal and case-sensitive, so a setting of Production with a
            // capital P is rejected; only the exact strings in Messages.Sandbox, Production and
            // Development pass.
            if ((environment.Equals(SYRIVO.Sdk.Core.Messages.Sandbox) || environment.Equals(SYRIVO.Sdk.Core.Messages.Production) || environment.Equals(SYRIVO.Sdk.Core.Messages.Development))) {
            }
            else {
                throw new ArgumentException(SYRIVO.Sdk.Core.Messages.BtSdkEnvironmentConfigSettingInvalid);
            }
            return environment;
        }

        private static string getEndpoint(string name, string environment) {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(System.Reflection.Assembly.GetCallingAssembly().GetManifestResourceStream("SYRIVO.Sdk.Core.endpoints.xml"));
            if ((environment == null)) {
                environment = SYRIVO.Sdk.Core.Messages.Sandbox;
            }
            // Selects the endpoint attribute of the first endpoint element whose name and
            // environment attributes both match exactly. The values are placed between single
            // quotes, so name and environment must not themselves contain a single quote.
            string xpath = ((("/endpoints/endpoint[@name=\'" + name + "\' and @environment=\'" + environment + "\']") + "/@endpoint"));
            XmlNode serviceNode = doc.SelectSingleNode(xpath);
            string serviceEndpoint;
            if ((serviceNode != null)) {
                serviceEndpoint = serviceNode.Value;
            }
            else {
                throw new ArgumentException(("Could not find endpoint for name: " + name + " and environment: " + environment));
            }
            return serviceEndpoint;
        }

        public static string resolveServicePolicy(string service) {
            string servicePolicy = Configuration.getPolicy(service, Configuration.ResolveEnvironment());
            return servicePolicy;
        }

        private static string getPolicy(string name, string environment) {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(System.Reflection.Assembly.GetCallingAssembly().GetManifestResourceStream("SYRIVO.Sdk.Core.endpoints.xml"));
            if ((environment == null)) {
                environment = SYRIVO.Sdk.Core.Messages.Sandbox;
            }
            // Same lookup as getEndpoint but reads the policy attribute, so an endpoint element
            // without that attribute is reported as not found.
            string xpath = ((("/endpoints/endpoint[@name=\'" + name + "\' and @environment=\'" + environment + "\']") + "/@policy"));
            XmlNode serviceNode = doc.SelectSingleNode(xpath);
            string servicePolicy;
            if ((serviceNode != null)) {
                servicePolicy = serviceNode.Value;
            }
            else {
                throw new ArgumentException(("Could not find policy for name: " + name + " and environment: " + environment));
            }
            return servicePolicy;
        }

        private static string deriveConfigurationKeyString(string key) {
            string value = null;
            System.Collections.Generic.List<string> appSettingsKeys = new System.Collections.Generic.List<string>(ConfigurationManager.AppSettings.AllKeys);
            // An absent key gives null, which is distinct from a key that is present with an empty
            // value.
            if ((appSettingsKeys.Contains(key) == true)) {
                value = ConfigurationManager.AppSettings[key];
            }
            return value;
        }

        private static bool deriveConfigurationKeyBoolean(string key) {
            string settingValue = Configuration.deriveConfigurationKeyString(key);
            bool value = false;
            // An absent key means false. A present value goes to bool.Parse, which accepts true or
            // false in any letter case with surrounding spaces, so TRUE works, but yes or an empty
            // value throws.
            if ((settingValue != null)) {
                try {
                    value = bool.Parse(settingValue);
                }
                catch (FormatException) {
                    throw new ArgumentException((SYRIVO.Sdk.Core.Messages.BtSdkConfigProductionElement + " should be true or false"));
                }
            }
            return value;
        }
    }
}
