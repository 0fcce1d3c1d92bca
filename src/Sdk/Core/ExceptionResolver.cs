/*
 * Turns a SOAP fault into a more specific .NET exception. It matches the fault code's local name
 * against a list of fault-code XML elements and instantiates the exception type named next to the
 * matching element. The list starts from the embedded Codes.xml when the shared instance is built.
 * When a fault matches nothing, the list is replaced by a downloaded copy, at most once per day
 * after a success, and matching is retried before falling back to a configured exception type.
 */
namespace SYRIVO.Sdk.Core {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Security.Authentication;
    using System.Text;
    using System.Web.Services.Protocols;
    using System.Xml;
    using System.Xml.XPath;

    public class ExceptionResolver {
        private static ExceptionResolver instance;

        private System.Xml.XmlNodeList faultCodeList;

        /// <summary>
        /// Starts at DateTime.MinValue, whose date never equals today, so the first unmatched fault
        /// always tries a download; the value advances only after a download has parsed.
        /// </summary>
        private System.DateTime lastSuccessfulFaultCodesRefresh = default(System.DateTime);

        protected ExceptionResolver() {
            this.FaultCodeList = this.loadXMLFaultCodeList();
        }

        public static SYRIVO.Sdk.Core.ExceptionResolver Instance {
            get {
                if ((ExceptionResolver.instance == null)) {
                    ExceptionResolver.instance = new SYRIVO.Sdk.Core.ExceptionResolver();
                }
                return ExceptionResolver.instance;
            }
        }

        public System.Exception DeriveException(System.Web.Services.Protocols.SoapException exception) {
            System.Exception result = null;
            // A null exception, or one with an empty fault code, is returned unchanged because
            // there is no code name to match.
            if (((exception == null) 
                        || (exception.Code.IsEmpty == true))) {
                result = exception;
            }
            else {
                // The current list is tried first, and only a miss triggers a possible download
                // and a second attempt; for example, a code added to the hosted list after startup
                // is found on the retry.
                result = this.getMatchingException(exception);
                if ((result == null)) {
                    this.retrieveXMLFaultCodeList();
                    result = this.getMatchingException(exception);
                }
                // If the fault is still unmatched, this builds the type named by the
                // ServiceException resource with the FaultActorErrorMessage text as its message;
                // the result is null if that type cannot be found.
                if ((result == null)) {
                    result = this.loadExceptionType(SYRIVO.Sdk.Core.CapabilityExceptionResolver.ServiceException, SYRIVO.Sdk.Core.CapabilityExceptionResolver.FaultActorErrorMessage);
                }
            }
            return result;
        }

        protected System.Xml.XmlNodeList FaultCodeList {
            get {
                return this.faultCodeList;
            }
            set {
                this.faultCodeList = value;
            }
        }

        private System.Xml.XmlNodeList loadXMLFaultCodeList() {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // Every element whose tag equals the FaultCode resource string is kept, wherever it
            // sits in the document.
            doc.Load(System.Reflection.Assembly.GetCallingAssembly().GetManifestResourceStream("SYRIVO.Sdk.Core.Codes.xml"));
            System.Xml.XmlNodeList nodes = doc.GetElementsByTagName(SYRIVO.Sdk.Core.CapabilityExceptionResolver.FaultCode);
            return nodes;
        }

        private void retrieveXMLFaultCodeList() {
            System.DateTime today = System.DateTime.Today;
            // Comparing dates rather than times limits successful downloads to one per local
            // calendar day. A failed attempt leaves the stored date unchanged, so the next
            // unmatched fault tries again.
            if ((today.Date != this.lastSuccessfulFaultCodesRefresh.Date)) {
                System.Net.HttpWebRequest webRequest = ((System.Net.HttpWebRequest)(System.Net.WebRequest.Create(SYRIVO.Sdk.Core.CapabilityExceptionResolver.XMLFaultCodeHostedLocation)));
                // The timeout resource is parsed as whole milliseconds, the unit
                // HttpWebRequest.Timeout uses; WebEncoding is likewise parsed as a numeric code
                // page.
                webRequest.Timeout = int.Parse(SYRIVO.Sdk.Core.CapabilityExceptionResolver.WebRequestTimeout);
                try {
                    System.Net.HttpWebResponse response = ((System.Net.HttpWebResponse)(webRequest.GetResponse()));
                    System.Text.Encoding encode = System.Text.Encoding.GetEncoding(int.Parse(SYRIVO.Sdk.Core.CapabilityExceptionResolver.WebEncoding));
                    System.IO.StreamReader streamReader = new System.IO.StreamReader(response.GetResponseStream(), encode);
                    string xml = streamReader.ReadToEnd();
                    response.Close();
                    streamReader.Close();
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    // With no resolver, the parser does not fetch any external DTDs or entities
                    // that the downloaded text refers to.
                    doc.XmlResolver = null;
                    doc.LoadXml(xml);
                    // The list is replaced only after the whole document has loaded, so a parse
                    // failure leaves the previous list in place.
                    this.FaultCodeList = doc.GetElementsByTagName(SYRIVO.Sdk.Core.CapabilityExceptionResolver.FaultCode);
                    this.lastSuccessfulFaultCodesRefresh = System.DateTime.Today;
                }
                catch (InvalidOperationException ex) {
                    Logger.LogMessage(ex.Message, LogLevel.Error);
                }
                catch (IOException ex) {
                    Logger.LogMessage(ex.Message, LogLevel.Error);
                }
                catch (ArgumentException ex) {
                    Logger.LogMessage(ex.Message, LogLevel.Error);
                }
            }
        }

        private System.Exception getMatchingException(System.Web.Services.Protocols.SoapException exception) {
            System.Exception result = null;
            System.Xml.XmlNode node = this.getMatchingExceptionNode(exception);
            if ((node != null)) {
                System.Xml.XPath.XPathNavigator nav = ((exception.Detail != null) ? exception.Detail.CreateNavigator() : null);
                // The Message element inside Detail, searched in the empty namespace, is used only
                // when the SOAP exception's own message is null or empty.
                string innerMessage = ((string.IsNullOrEmpty(exception.Message) && (nav != null) && (true == nav.MoveToFollowing("Message", string.Empty))) ? nav.InnerXml : exception.Message);
                result = this.createException(node, exception.Actor, innerMessage);
            }
            return result;
        }

        private System.Xml.XmlNode getMatchingExceptionNode(System.Web.Services.Protocols.SoapException soapEx) {
            System.Xml.XmlNode result = null;
            System.Collections.IEnumerator enumerator = this.FaultCodeList.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    System.Xml.XmlNode node = ((System.Xml.XmlNode)(enumerator.Current));
                    // Compares the element's inner XML with the fault code's local name, ignoring
                    // its namespace; the first equal element in document order wins.
                    if ((node.InnerXml == soapEx.Code.Name)) {
                        result = node;
                        break;
                    }
                }
            }
            finally {
                System.IDisposable disposable = (enumerator as System.IDisposable);
                if ((disposable != null)) {
                    disposable.Dispose();
                }
            }
            return result;
        }

        private System.Exception createException(System.Xml.XmlNode node, string faultActor, string innerMessage) {
            // The matched element's parent must have a child named by the Message resource and one
            // named by MapsTo that contains a DotNet child; these supply the text and the type
            // name.
            System.Xml.XmlNode parentNode = node.ParentNode;
            string message = parentNode[SYRIVO.Sdk.Core.CapabilityExceptionResolver.Message].InnerText;
            // For example, a configured message "Invalid number" with inner detail "bad digits"
            // becomes "Invalid number (bad digits)".
            if ((string.IsNullOrEmpty(innerMessage) == false)) {
                message = ((message + (" (" + innerMessage + ")")));
            }
            string exceptionType = parentNode[SYRIVO.Sdk.Core.CapabilityExceptionResolver.MapsTo][SYRIVO.Sdk.Core.CapabilityExceptionResolver.DotNet].InnerText;
            System.Exception result = null;
            // An empty type name yields null, which DeriveException treats as no match, leading to
            // a refresh and then the fallback.
            if ((string.IsNullOrEmpty(exceptionType) == false)) {
                result = this.loadExceptionType(exceptionType, message);
            }
            return result;
        }

        private System.Exception loadExceptionType(string exceptionType, string message) {
            if ((string.IsNullOrEmpty(exceptionType))) {
                return null;
            }
            System.Exception matchedException = null;
            System.Collections.Generic.List<System.Reflection.Assembly> assemblies = new System.Collections.Generic.List<System.Reflection.Assembly>();
            System.Reflection.Assembly systemAssembly = System.Reflection.Assembly.Load("System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089");
            assemblies.Add(System.Reflection.Assembly.GetExecutingAssembly());
            System.Type.GetType("System.Security.Authentication.InvalidCredentialException");
            assemblies.Add(System.Reflection.Assembly.GetAssembly(System.Type.GetType("System.ArgumentException")));
            assemblies.Add(systemAssembly);
            System.Type type = null;
            System.AppDomain currentDomain = System.AppDomain.CurrentDomain;
            // The set of loaded assemblies is captured before the first attempt, so only
            // assemblies already loaded are searched in the fallback.
            System.Reflection.Assembly[] assemblyArray = currentDomain.GetAssemblies();
            try {
                // Type.GetType is tried on the raw name first. The instance is built through a
                // constructor that takes the message string, and a type that is not an Exception
                // gives null.
                matchedException = (System.Activator.CreateInstance(System.Type.GetType(exceptionType), new object[] {
                                message}) as System.Exception);
            }
            catch (Exception) {
                int i = 0;
                for (; (i < assemblyArray.Length); i = (i + 1)) {
                    System.Reflection.Assembly assembly = assemblyArray[i];
                    type = assembly.GetType(exceptionType);
                    if ((type != null)) {
                        matchedException = (System.Activator.CreateInstance(type, new object[] {
                                        message}) as System.Exception);
                        break;
                    }
                }
            }
            return matchedException;
        }
    }
}
