/*
 * Signs outgoing SOAP requests and checks incoming SOAP replies for the endpoints listed in an
 * embedded endpoints.xml resource, and passes all other traffic through unchanged. The framework
 * calls ChainStream to swap a MemoryStream in for the wire stream, then calls ProcessMessage once
 * per stage; the two stream fields carry the message between those calls. After serialization the
 * request gains namespace declarations, security headers and a signature over the Timestamp, the
 * Body and any stored SAML assertion, then is copied to the wire. Before deserialization the reply
 * is copied in, its signature verified or its gateway fault raised, and the buffer refilled for
 * the deserializer.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Reflection;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Web;
using System.Web.Services.Configuration;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;

namespace SYRIVO.Sdk.Core
{
    internal class Web21CSignedXml : SignedXml
    {
        private static readonly string[] idAttrs = { "wsu:Id" };

        public Web21CSignedXml(XmlDocument doc)
            : base(doc)
        {
        }

        /// <summary>
        /// The base lookup runs first; only when it finds nothing are the Body, Timestamp and SAML
        /// assertion elements tried, in that order, and the first match wins.
        /// </summary>
        public override XmlElement GetIdElement(XmlDocument doc, string idValue)
        {
            var xel = base.GetIdElement(doc, idValue);
            if (xel == null)
            {
                xel = getElementWithMatchingAttributeValue(doc, "Body", "http://schemas.xmlsoap.org/soap/envelope/", idValue);
                if (xel == null)
                {
                    xel = getElementWithMatchingAttributeValue(doc, "Timestamp", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd", idValue);
                }
                if (xel == null)
                {
                    xel = getElementWithMatchingAttributeValue(doc, "Assertion", "urn:oasis:names:tc:SAML:1.0:assertion", idValue);
                }
            }

            return xel;
        }

        /// <summary>
        /// Returns the single element of that name and namespace when any of its attributes, not
        /// only an Id attribute, has the value sought; none found gives null and more than one
        /// throws FormatException. Example: a Body with wsu:Id="b1" matches idValue "b1".
        /// </summary>
        private XmlElement getElementWithMatchingAttributeValue(XmlDocument doc, string elementLocalName, string elementNamespace, string idValue)
        {
            XmlElement xel = null;
            XmlNodeList xnl = doc.GetElementsByTagName(elementLocalName, elementNamespace);

            if (xnl.Count > 1) // error
            {
                throw new FormatException("Multiple Timestamp elements in XML");
            }

            if (xnl.Count == 1)
            {
                var el = (XmlElement)xnl[0];

                foreach (XmlAttribute att in el.Attributes)
                {
                    if (att.Value == idValue) // Found a match!
                    {
                        xel = el;
                    }
                }
            }

            return xel;
        }

    }

    public class Web21cSoapExtension : SoapExtension
    {
        /// <summary>
        /// oldStream is the stream the framework passed to ChainStream and newStream is the buffer
        /// returned to it; ChainStream overwrites both, and ProcessMessage copies between them at
        /// AfterSerialize and BeforeDeserialize.
        /// </summary>
        private Stream oldStream;
        private MemoryStream newStream;
        /// <summary>
        /// Log file paths come from appSettings; leaving logIn or logOut unset turns off logging
        /// for that direction.
        /// </summary>
        private string logIn;
        private string logOut;
        private string logErr;
        /// <summary>
        /// Reply checking is skipped only when the validateResponse setting is exactly "false"; any
        /// other value, including a missing one, keeps it on.
        /// </summary>
        private string checkResponse;

        public Web21cSoapExtension() : base()
        {
            logIn = System.Configuration.ConfigurationManager.AppSettings.Get("logIn");
            logOut = System.Configuration.ConfigurationManager.AppSettings.Get("logOut");
            logErr = System.Configuration.ConfigurationManager.AppSettings.Get("logErr");
            if (String.IsNullOrEmpty(logErr))
            {
                logErr = "err.log";
            }
            checkResponse = System.Configuration.ConfigurationManager.AppSettings.Get("validateResponse");
        }

        public override Stream ChainStream(Stream stream)
        {
            // This method gets called before and after serialization/deserialization of the SOAP request and reply.
            oldStream = stream;
            newStream = new MemoryStream();
            return newStream;
        }

        /// <summary>
        /// Reply-side stages append to logIn and request-side stages append to logOut, each message
        /// followed by a newline; a stage whose path is empty writes nothing.
        /// </summary>
        private void log(string logMessage, SoapMessageStage stage)
        {
            if ((stage == SoapMessageStage.BeforeDeserialize || stage == SoapMessageStage.AfterDeserialize)
                && !String.IsNullOrEmpty(logIn))
            {
                //Response Input pipeline:
                if (!String.IsNullOrEmpty(logIn))
                    File.AppendAllText(logIn, logMessage + "\n");
            }
            else if ((stage == SoapMessageStage.BeforeSerialize || stage == SoapMessageStage.AfterSerialize)
                && !String.IsNullOrEmpty(logOut))
            {
                //Request output pipeline:
                if (!String.IsNullOrEmpty(logOut))
                    File.AppendAllText(logOut, logMessage + "\n");
            }
        }

        public override void ProcessMessage(SoapMessage message)
        {
            XmlDocument xDoc = new XmlDocument();
            // The endpoint list is loaded from the assembly on every stage of every message, and
            // the URL must equal an endpoint attribute exactly, so a URL that differs in case or
            // by a trailing slash takes the pass-through branch.
            xDoc.Load(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("SYRIVO.Sdk.Core.endpoints.xml"));
            var endpoint = message.Url;
            if (xDoc.SelectSingleNode("/endpoints/endpoint[@endpoint='" + endpoint + "']") != null)
            {
                String soapMessage = String.Empty;
                XmlDocument doc = new XmlDocument();
                switch (message.Stage)
                {
                    case SoapMessageStage.BeforeSerialize:
                        break;
                    case SoapMessageStage.AfterSerialize:
                        // Rewind the buffer the serializer has just filled so the whole request
                        // can be read.
                        newStream.Position = 0;
                        soapMessage = new StreamReader(newStream).ReadToEnd();
                        log(soapMessage, message.Stage);

                        // Pre-process the message to change namespace names
                        soapMessage = ReplaceNamespaces(soapMessage);

                        doc = new XmlDocument();
                        doc.LoadXml(soapMessage);

                        // Do the actual signing 

                        var cert = CertificateHelper.ApplicationClientCert;
                        var keyInfo = new KeyInfo();
                        keyInfo.AddClause(new KeyInfoX509Data(cert));

                        //added additional namespaces
                        XmlDSigSigner.SetupSoapHeaders(message.Action, message.Url, doc, keyInfo);
                        SignedXml signedXml = XmlDSigSigner.GetSignedXML(doc, cert, keyInfo);

                        XPathNavigator nav = doc.CreateNavigator();

                        // Calling the Retrieve Id and Sign Reference Function 
                        // NOTE: These calls must be made in the order that they appear in the document
                        XmlDSigSigner.RetrieveIDAndSignReference(nav, "Timestamp", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd", signedXml);
                        XmlDSigSigner.RetrieveIDAndSignReference(nav, "Body", "http://schemas.xmlsoap.org/soap/envelope/", signedXml);

                        // The assertion is signed only when UserToken has one stored on this
                        // thread; the empty namespace argument is passed through to
                        // RetrieveIDAndSignReference unchanged.
                        if (UserToken.AssertionNode != null)
                        {
                            XmlDSigSigner.RetrieveIDAndSignReference(nav, "Assertion", "", signedXml);
                        }

                        // Logging before and after signing records both the unsigned and the
                        // signed request.
                        soapMessage = XmlDSigSigner.ComputeAndAddSignature(doc, cert, signedXml, nav);

                        log(soapMessage, message.Stage);

                        // Update the original stream
                        newStream.Position = 0; //reset to begining
                        StreamWriter writer = new StreamWriter(newStream);
                        writer.Write(soapMessage);
                        writer.Flush();
                        newStream.Position = 0;

                        // The following method updates the Original Stream
                        copy(newStream, oldStream);
                        break;
                    case SoapMessageStage.BeforeDeserialize:
                        // Copy old stream into new stream
                        copy(oldStream, newStream);

                        // Update new streams position (otherwise deserialization will fail!)
                        newStream.Position = 0;

                        // The whole reply is read as text so it can be logged and then parsed.
                        soapMessage = new StreamReader(newStream).ReadToEnd();
                        log(soapMessage, message.Stage);

                        doc = new XmlDocument();
                        // With no resolver, no external resources are fetched while the reply is
                        // loaded.
                        doc.XmlResolver = null;
                        doc.LoadXml(soapMessage);

                        XPathNavigator xNavResponse = doc.CreateNavigator();
                        // Find the WS-Security header; when it carries the SOAP mustUnderstand
                        // attribute, that value becomes "0" so the client framework does not
                        // reject a header it has no handler for. If no Security header exists, the
                        // navigator stays put and the attribute move simply fails.
                        xNavResponse.MoveToFollowing("Security", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
                        
                        if (xNavResponse.MoveToAttribute("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"))
                        {
                            xNavResponse.InnerXml = "0";
                        }
                        xNavResponse.MoveToRoot();
                        
                        // A signed reply is verified directly; an unsigned one is first checked
                        // for a gateway fault, which is raised as a SoapException, and otherwise
                        // still goes through validateResponse, so with checking on it is accepted
                        // only if the validator accepts it.
                        if (xNavResponse.MoveToFollowing("SignedInfo", "http://www.w3.org/2000/09/xmldsig#"))
                        {
                            if (!validateResponse(soapMessage))
                                throw new CryptographicException("Unable to verify response message");
                        }
                        else
                        {
                            if (isSentryFault(doc))
                            {
                                // Only the first element whose qualified name is literally
                                // soap:Fault is used, so the fault must use that prefix.
                                throw createSoapExceptionForSoapFault(doc.GetElementsByTagName("soap:Fault")[0]);
                            }
                            if (!validateResponse(soapMessage))
                                throw new CryptographicException("Unable to verify response message");
                        }

                        // Update the original stream
                        newStream.Position = 0; //reset to begining
                        // The buffer is truncated before rewriting because the edited document may
                        // be shorter than the received text, then rewound so the deserializer
                        // reads from the start.
                        newStream.SetLength(0);
                        StreamWriter responseWriter = new StreamWriter(newStream);
                        responseWriter.Write(doc.InnerXml);
                        responseWriter.Flush();
                        newStream.Position = 0;
                        break;
                    case SoapMessageStage.AfterDeserialize:
                        break;
                }
            }
            else
            {
                // For unlisted endpoints, the request is copied to the wire unchanged, and the
                // reply is copied into the buffer and rewound.
                if (message.Stage == SoapMessageStage.AfterSerialize)
                {
                    // The following method updates the Original Stream
                    newStream.Position = 0; //reset to begining
                    copy(newStream, oldStream);
                }
                else if (message.Stage == SoapMessageStage.BeforeDeserialize)
                {
                    copy(oldStream, newStream);
                    newStream.Position = 0; //reset to begining
                }
            }
        }

        /// <summary>
        /// Returns true when the reply holds a FaultDetail element, or failing that a Detail
        /// element, in the gateway's fault-detail namespace; the second search restarts from the
        /// root.
        /// </summary>
        private bool isSentryFault(XmlDocument xDoc)
        {
            XPathNavigator xNav = xDoc.CreateNavigator();
            bool moveToFollowing = xNav.MoveToFollowing("FaultDetail", "http://www.forumsystems.com/2004/04/soap-fault-detail");
            if (!moveToFollowing)
            {
                xNav.MoveToRoot();
                moveToFollowing = xNav.MoveToFollowing("Detail", "http://www.forumsystems.com/2004/04/soap-fault-detail"); ;
            }
            
            return moveToFollowing;
        }

        /// <summary>
        /// Builds a SoapException from the unqualified faultcode, faultstring and faultactor
        /// elements; a missing one leaves an empty name or string.
        /// </summary>
        private SoapException createSoapExceptionForSoapFault(XmlNode faultNode)
        {
            XPathNavigator nav = faultNode.CreateNavigator();
            string faultActor = string.Empty;
            string faultString = string.Empty;
            XmlQualifiedName faultQName;

            if (nav.MoveToFollowing("faultcode", ""))
            {
                var str = nav.InnerXml;
                // Only the part after the first colon is kept: "soap:Server" gives Server and
                // "Client" stays Client, and no namespace is attached.
                var arr = str.Split(':');
                if (arr.Length > 1)
                {
                    faultQName = new XmlQualifiedName(arr[1]);
                }
                else
                {
                    faultQName = new XmlQualifiedName(arr[0]);
                }
            }
            else
            {
                faultQName = new XmlQualifiedName();
            }

            // Moves back up before the next search; from a parent node, MoveToFollowing also scans
            // its descendants, so the following elements are still found.
            nav.MoveToParent();

            if (nav.MoveToFollowing("faultstring", ""))
            {
                faultString = nav.InnerXml;
            }

            nav.MoveToParent();

            if (nav.MoveToFollowing("faultactor", ""))
            {
                faultActor = nav.InnerXml;
            }

            return new SoapException(faultString, faultQName, faultActor);
        }

        /// <summary>
        /// With checking disabled (exactly "false") this returns true without parsing; otherwise
        /// the reply is parsed again without external resolution and the method returns true only
        /// if the signature verifies against the server certificate and the signed header
        /// references then also pass.
        /// </summary>
        private Boolean validateResponse(string response)
        {
            bool verify = checkResponse == "false";

            if (checkResponse != "false")
            {
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.PreserveWhitespace = false;
                doc.LoadXml(response);

                var serverCert = CertificateHelper.ApplicationServerCert;

                if (XmlDSigValidator.validateMessageSignature(serverCert, doc))
                {
                    verify = XmlDSigValidator.validateSignedHeaderReferences(doc);
                }
            }

            return verify;
        }

        /// <summary>
        /// No per-service or per-method state is prepared, so Initialize receives null and does
        /// nothing.
        /// </summary>
        public override object GetInitializer(Type serviceType)
        {
            return null;
        }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return null;
        }

        public override void Initialize(object initializer)
        {
        }

        /// <summary>
        /// Reads from the source's current position to its end and writes that text plus a line
        /// break to the target; the reader and writer are left undisposed, so both streams stay
        /// open for later stages.
        /// </summary>
        private void copy(Stream from, Stream to)
        {
            TextReader tr = new StreamReader(from);
            TextWriter tw = new StreamWriter(to);
            tw.WriteLine(tr.ReadToEnd());
            tw.Flush();
        }

        /// <summary>
        /// Each of the four declarations is checked and added independently of the others.
        /// </summary>
        private string ReplaceNamespaces(string MessageContent)
        {
            MessageContent = ReplaceNamespace(MessageContent, "xmlns:wsu=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd\"");
            MessageContent = ReplaceNamespace(MessageContent, "xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\"");
            MessageContent = ReplaceNamespace(MessageContent, "xmlns:wsse=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd\"");
            MessageContent = ReplaceNamespace(MessageContent, "xmlns:ds=\"http://www.w3.org/2000/09/xmldsig#\"");
            return MessageContent;
        }

        /// <summary>
        /// Inserts the declaration right after "&lt;soap:Envelope " only when its exact text is
        /// absent; for example, with no wsu declaration the tag becomes "&lt;soap:Envelope
        /// xmlns:wsu=..." followed by its existing attributes. An Envelope with any other prefix is
        /// left unchanged.
        /// </summary>
        private string ReplaceNamespace(string MessageContent, string xmlnamespace)
        {
            if (!MessageContent.Contains(xmlnamespace))
            {
                return MessageContent.Replace("<soap:Envelope ", "<soap:Envelope  " + xmlnamespace + " ");
            }
            return MessageContent;
        }

    }
}
