using System;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;

namespace SYRIVO.Sdk.Core
{
    public class XmlDSigSigner
    {
        /// <summary>
        /// This function adds the headers that the platform expects to the soap:Header of the message:
        /// the WS-Addressing Action and To, the SDK agent and a wsse:Security holding a wsu:Timestamp
        /// and the SAML assertion of the logged in user, when there is one.
        /// </summary>
        /// <param name="action"></param>
        /// <param name="url"></param>
        /// <param name="doc"></param>
        /// <param name="keyInfo"></param>
        public static void SetupSoapHeaders(string action, string url, XmlDocument doc, KeyInfo keyInfo)
        {
            // The header and assertion are appended to this document, and ComputeAndAddSignature
            // later finds the wsse:Security built here, so this must run before signing.
            ParameterValidation.Validate("doc", doc);

            XmlElement envelope = doc.DocumentElement;
            // An XmlNodeList indexer returns null past its end, so a message with no soap:Header
            // reaches the null check below instead of throwing.
            XmlElement header = (XmlElement)doc.GetElementsByTagName(Constants.SoapHeaderLocalName, Constants.SoapUri)[0];
            if (header == null)
            {
                header = doc.CreateElement(Constants.SoapPrefixName, Constants.SoapHeaderLocalName, Constants.SoapUri);
                // Inserted as the first child so that soap:Header comes before soap:Body in the
                // envelope.
                envelope.InsertBefore(header, envelope.FirstChild);
            }

            header.AppendChild(createElement(doc, Constants.WSAPrefixName, "Action", Constants.WSAUri, action));
            header.AppendChild(createElement(doc, Constants.WSAPrefixName, "To", Constants.WSAUri, url));
            header.AppendChild(createElement(doc, Constants.SdkPrefixName, Constants.SdkAgentLocalName, Constants.SdkUri,
                "SYRIVO SDK .NET " + Constants.SDKVersion + " (" + Constants.SDKShortDateVersion + ")"));

            XmlElement security = doc.CreateElement(Constants.WSSEPrefixName, Constants.WSSESecurityLocalName, Constants.WSSEUri);
            XmlElement timestamp = doc.CreateElement(Constants.WSUPrefixName, Constants.TimestampLocalName, Constants.WSUUri);
            // Taken once, so Created and Expires are exactly five minutes apart, e.g. Created
            // 10:00:00.000Z gives Expires 10:05:00.000Z.
            DateTime now = DateTime.UtcNow;
            // The invariant culture keeps ':' as the time separator whatever the thread culture
            // is.
            timestamp.AppendChild(createElement(doc, Constants.WSUPrefixName, "Created", Constants.WSUUri, now.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture)));
            timestamp.AppendChild(createElement(doc, Constants.WSUPrefixName, "Expires", Constants.WSUUri, now.AddMinutes(5).ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture)));
            security.AppendChild(timestamp);

            XmlNode assertion = UserToken.AssertionNode;
            // ImportNode cannot import a document node, so a whole assertion document is unwrapped
            // to its root element first.
            if (assertion is XmlDocument)
            {
                assertion = ((XmlDocument)assertion).DocumentElement;
            }
            if (assertion != null)
            {
                // A deep import is needed because a node from another document cannot be appended
                // here.
                security.AppendChild(doc.ImportNode(assertion, true));
            }
            header.AppendChild(security);
        }

        /// <summary>
        /// This function creates the SignedXml for the message: RSA-SHA1 over the inclusive
        /// canonical form, with the key of the client certificate.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="cert"></param>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        public static SignedXml GetSignedXML(XmlDocument doc, X509Certificate2 cert, KeyInfo keyInfo)
        {
            ParameterValidation.Validate("doc", doc);
            ParameterValidation.Validate("cert", cert);

            SignedXml signedXml = new Web21CSignedXml(doc);
            signedXml.SigningKey = cert.PrivateKey;
            signedXml.KeyInfo = keyInfo;
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;
            signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
            return signedXml;
        }

        /// <summary>
        /// This function finds the element, wherever it stands in the document, gives it a wsu:Id
        /// when it has none and adds a SHA1 reference to it to the SignedXml.
        /// An empty namespace matches the local name in any namespace.
        /// </summary>
        /// <param name="nav"></param>
        /// <param name="localName"></param>
        /// <param name="namespaceUri"></param>
        /// <param name="signedXml"></param>
        public static void RetrieveIDAndSignReference(XPathNavigator nav, string localName, string namespaceUri, SignedXml signedXml)
        {
            ParameterValidation.Validate("nav", nav);
            ParameterValidation.Validate("signedXml", signedXml);

            // Works on a clone so the caller's navigator keeps its position.
            XPathNavigator found = nav.Clone();
            found.MoveToRoot();
            bool isFound;
            do
            {
                // The search runs in document order from the root, so the first matching element
                // wins when several match.
                isFound = found.MoveToFollowing(XPathNodeType.Element);
            }
            while (isFound && (found.LocalName != localName
                || (!String.IsNullOrEmpty(namespaceUri) && found.NamespaceURI != namespaceUri)));

            if (!isFound)
            {
                throw new CryptographicException("Unable to sign the message. No " + localName + " element found.");
            }

            XmlElement element = (XmlElement)((IHasXmlNode)found).GetNode();
            // GetAttribute returns an empty string when the attribute is absent, and an existing
            // wsu:Id is reused rather than replaced.
            string id = element.GetAttribute(Constants.WSUIdLocalName, Constants.WSUUri);
            if (String.IsNullOrEmpty(id))
            {
                // Gives e.g. "Body-" followed by 32 hex digits, as the "N" format has no hyphens.
                id = localName + "-" + Guid.NewGuid().ToString("N");
                XmlAttribute idAttribute = element.OwnerDocument.CreateAttribute(Constants.WSUPrefixName, Constants.WSUIdLocalName, Constants.WSUUri);
                idAttribute.Value = id;
                element.Attributes.Append(idAttribute);
            }

            // The "#" makes it a same-document reference; validateReferenceHash strips it again to
            // find the element.
            Reference reference = new Reference("#" + id);
            reference.DigestMethod = SignedXml.XmlDsigSHA1Url;
            signedXml.AddReference(reference);
        }

        /// <summary>
        /// This function computes the signature, places it in the ds: prefix inside wsse:Security and
        /// signs the canonical form of its ds:SignedInfo as it stands there, the way XmlDSigValidator checks it.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="cert"></param>
        /// <param name="signedXml"></param>
        /// <param name="nav"></param>
        /// <returns>the signed message</returns>
        public static string ComputeAndAddSignature(XmlDocument doc, X509Certificate2 cert, SignedXml signedXml, XPathNavigator nav)
        {
            ParameterValidation.Validate("doc", doc);
            ParameterValidation.Validate("cert", cert);
            ParameterValidation.Validate("signedXml", signedXml);

            signedXml.ComputeSignature();
            // GetXml yields the Signature unprefixed; rebuilding it under ds: changes the
            // canonical form of SignedInfo, so the value from ComputeSignature is replaced below.
            XmlElement signature = (XmlElement)prefixElement(doc, signedXml.GetXml());
            // Takes the first wsse:Security in the document, as added by SetupSoapHeaders.
            XmlElement security = (XmlElement)doc.GetElementsByTagName(Constants.WSSESecurityLocalName, Constants.WSSEUri)[0];
            security.AppendChild(signature);

            // The namespace declarations needed for hashing go into a clone only, so the returned
            // message keeps its SignedInfo as placed.
            XmlDocument signedDoc = (XmlDocument)doc.Clone();
            XmlElement signedInfo = (XmlElement)signedDoc.GetElementsByTagName("SignedInfo", Constants.DSUri)[0];
            // The same steps validateMessageSignature takes, so signer and validator hash the same
            // bytes.
            XmlDSigValidator.InsertNamespacesIntoElement(XmlDSigValidator.RetrieveNameSpaces(signedInfo), signedInfo);
            byte[] hash = SHA1.Create().ComputeHash(XmlDSigValidator.canonicalizeNode(signedInfo));

            RSAPKCS1SignatureFormatter formatter = new RSAPKCS1SignatureFormatter(cert.PrivateKey);
            formatter.SetHashAlgorithm("SHA1");
            XmlNode signatureValue = signature.GetElementsByTagName("SignatureValue", Constants.DSUri)[0];
            // Only SignatureValue text changes; SignedInfo, and with it the reference digests,
            // stays as hashed above.
            signatureValue.InnerText = Convert.ToBase64String(formatter.CreateSignature(hash));

            return doc.OuterXml;
        }

        private static XmlElement createElement(XmlDocument doc, string prefix, string localName, string namespaceUri, string text)
        {
            XmlElement element = doc.CreateElement(prefix, localName, namespaceUri);
            element.InnerText = text;
            return element;
        }

        /// <summary>
        /// Rebuilds the subtree so every element carries the ds prefix and keeps its own namespace
        /// URI.
        /// </summary>
        private static XmlNode prefixElement(XmlDocument doc, XmlNode node)
        {
            // Text and other non-element nodes are copied unchanged.
            if (node.NodeType != XmlNodeType.Element)
            {
                return doc.ImportNode(node, true);
            }

            XmlElement element = doc.CreateElement(Constants.DSPrefixName, node.LocalName, node.NamespaceURI);
            foreach (XmlAttribute attribute in node.Attributes)
            {
                // Namespace declarations are dropped so the old default declaration does not come
                // along with the ds prefix.
                if (attribute.Prefix != Constants.Xmlns && attribute.Name != Constants.Xmlns)
                {
                    element.SetAttribute(attribute.LocalName, attribute.NamespaceURI, attribute.Value);
                }
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                element.AppendChild(prefixElement(doc, child));
            }
            return element;
        }
    }
}
