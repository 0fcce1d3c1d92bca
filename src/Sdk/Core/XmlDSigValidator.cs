using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using System.Linq;
using System.IO;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text.RegularExpressions;

namespace SYRIVO.Sdk.Core
{
     public  class XmlDSigValidator
    {
        /// <summary>
        /// Walks from the element out through its ancestors up to the document node, collecting the
        /// namespaces in scope as "xmlns:p" or "xmlns" keys mapped to URIs.
        /// </summary>
        public static Hashtable RetrieveNameSpaces(XmlElement xEle)
        {
            ParameterValidation.Validate("xEle", xEle);

            Hashtable htNameSpaces = new Hashtable();
            XmlNode XNode = xEle;

            while (XNode != null)
            {
                // An element's own prefix counts even where no xmlns attribute declares it on that
                // element.
                if (XNode.NodeType == XmlNodeType.Element && !String.IsNullOrEmpty(XNode.Prefix))
                {
                    // The walk goes outward, so the nearest declaration of a prefix is kept and
                    // outer ones are ignored.
                    if (!htNameSpaces.ContainsKey("xmlns:" + XNode.Prefix))
                    {
                        htNameSpaces.Add("xmlns:" + XNode.Prefix, XNode.NamespaceURI);
                    }
                }

                if (XNode.Attributes != null && XNode.Attributes.Count > 0)
                {
                    for (int i = 0; i < XNode.Attributes.Count; i++)
                    {
                        // A bare "xmlns" attribute is the default namespace and is stored under
                        // the key "xmlns".
                        if (XNode.Attributes[i].Prefix.Equals("xmlns") || XNode.Attributes[i].Name.Equals("xmlns"))
                        {

                            if (!htNameSpaces.ContainsKey(XNode.Attributes[i].Name))
                            {
                                htNameSpaces.Add(XNode.Attributes[i].Name, XNode.Attributes[i].Value);
                            }
                        }
                    }
                }
                XNode = XNode.ParentNode;
            }
            return htNameSpaces;
        }

        /// <summary>
        /// This function takes the message XmlDocument
        /// finds the SignatureValue and computes the hash off of the
        /// canonicalized SignedInfo element. It then determines if this hash is equal to
        /// the SignatureValue
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="xDoc"></param>
        /// <returns>true/false</returns>  
        public static bool validateMessageSignature(X509Certificate2 cert, XmlDocument xDoc)
        {
            // The SignedInfo in xDoc gets namespace declarations added in place, so xDoc is
            // altered by this call.
            ParameterValidation.Validate("xDoc", xDoc);
            ParameterValidation.Validate("cert", cert);

            XPathNavigator navXdoc = xDoc.CreateNavigator();
            //  move the navigator to the signature element
            bool isValidElement =
                navXdoc.MoveToFollowing("Security", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");

            if (!isValidElement)
            {
                throw new CryptographicException("Unable to verify response message. No security node found.");
            }

            // Finds the first SignatureValue after the first wsse:Security in document order,
            // whatever Signature it belongs to.
            isValidElement = navXdoc.MoveToFollowing("SignatureValue", "http://www.w3.org/2000/09/xmldsig#");
            if (!isValidElement)
            {
                throw new CryptographicException("Unable to verify response message. No SignatureValue node found.");
            }

            //get the signature
            string sigValue = discardWhiteSpaces(navXdoc.InnerXml.Trim());
            // Throws FormatException when the text is not Base64.
            byte[] sig = Convert.FromBase64String(sigValue);

            //get the signedinfo, which is the piece which is signed first figure out exactly what the
            //namespace declarations were for the signedinfo element need to canonicalize
            //http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncapi/html/cpconcanonicalizationtransform.asp
            //it is the SignedInfo of the Signature that holds this SignatureValue, whatever its prefix
            XmlNode xSigInfoNode = ((IHasXmlNode)navXdoc).GetNode().ParentNode["SignedInfo", "http://www.w3.org/2000/09/xmldsig#"];

            //we have to get the namespaces actually in effect for this element, since it was choked out of its document  
            Hashtable namespacesHash = XmlDSigValidator.RetrieveNameSpaces((XmlElement)xSigInfoNode);

            // we have to insert the namespaces we've rounded up into this node.
            XmlDSigValidator.InsertNamespacesIntoElement(namespacesHash, (XmlElement)xSigInfoNode);
            //now that we have prepared the XmlElement and found the relevant namespaces we can canonicalize it.
            Stream xmlStream = canonicalizeNode(xSigInfoNode);
            //COMPUTE HASH off of the SignedInfo                  
            SHA1 sha1 = SHA1.Create();
            // The cast holds only for an RSACryptoServiceProvider key; any other key type throws
            // InvalidCastException.
            RSACryptoServiceProvider key = (RSACryptoServiceProvider)cert.PublicKey.Key;

            // Hash the signed XML.
            byte[] bytesHash = sha1.ComputeHash(xmlStream);
            // VerifyHash needs the OID of the hash algorithm, not the hash itself.
            string sigAlg = CryptoConfig.MapNameToOID("SHA1");

            // Verify Signature
            bool isValidSignature = key.VerifyHash(bytesHash, sigAlg, sig);
            // A mismatch returns false rather than throwing.
            return isValidSignature;
        }

        /// <summary>
        /// This function iterates through the ds:Reference elements on the ds:SignedInfo element
        /// and verifies (by hash) that the element still has the same value as when it was signed.
        /// </summary>
        /// <param name="xDoc"></param>
        /// <returns></returns>
        public static bool validateSignedHeaderReferences(XmlDocument xDoc)
        {
            ParameterValidation.Validate("xDoc", xDoc);

            bool isValid = true;
            // These prefixes exist only for the query and need not match the prefixes the message
            // uses.
            XmlNamespaceManager nsMgr = new XmlNamespaceManager(xDoc.NameTable);
            nsMgr.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
            nsMgr.AddNamespace("wsse", "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd");
            nsMgr.AddNamespace("ds", "http://www.w3.org/2000/09/xmldsig#");

            //iterate through the reference elements on the signedinfo element.
            XmlNodeList referenceNodes = xDoc.SelectNodes("//soap:Header/wsse:Security/ds:Signature/ds:SignedInfo/ds:Reference", nsMgr);
            // Stops at the first reference whose digest does not match.
            for (int i = 0; i < referenceNodes.Count && isValid; i++)
            {
                isValid = validateReferenceHash(CertificateHelper.ApplicationServerCert, (XmlElement)referenceNodes[i], xDoc);
            }

            //a SignedInfo without references signs nothing
            return isValid && referenceNodes.Count > 0;
        }


        /// <summary>
        /// This function verifies (with a hash) that the signed element has not changed since it was
        /// signed by the API.
        /// </summary>
        /// <param name="cert"></param>
        /// <param name="xEle"></param>
        /// <param name="xDoc"></param>
        /// <returns></returns>
        public static bool validateReferenceHash(X509Certificate2 cert, XmlElement xEle, XmlDocument xDoc)
        {
            ParameterValidation.Validate("cert", cert);
            ParameterValidation.Validate("xEle", xEle);
            ParameterValidation.Validate("xDoc", xDoc);

            XPathNavigator navNode = xEle.CreateNavigator();

            //Get the Id out of the URI attribute.
            string tempId = navNode.GetAttribute("URI", "");

            // A URI of "#abc" gives "abc"; a URI without "#" is used as it stands.
            if (tempId.StartsWith("#"))
            {
                tempId = tempId.Substring(1);
            }

            //Get the desired element by the Id we just procured
            //The second param should be an element which possesses the 
            //unique Id attribute mapped to the value we just got from the URI Attribute
            //the element retrieved will have the ID i.e. the soapBody id in this case
            XmlElement referencedElement = retrieveElementByAttribute(xDoc, "wsu:Id", tempId);
            //the Id must name exactly one element, else the hash could be checked on another element than the one that is read
            if (referencedElement == null || xDoc.SelectNodes("//@*[name()='wsu:Id']").Cast<XmlNode>().Count(id => id.Value == tempId) != 1)
            {
                return false;
            }

            //canonicalize the element
            //the namespaces for the element must be inserted into the 
            //element's node before they're passed into canonicalizeNode.
            XmlDSigValidator.InsertNamespacesIntoElement(
                 XmlDSigValidator.RetrieveNameSpaces((XmlElement)referencedElement.ParentNode),
                referencedElement);

            // The in-scope namespaces were copied onto the element in xDoc itself, so it
            // canonicalizes as if still inside its document.
            Stream XMLStream = canonicalizeNode(referencedElement);
            // Moves to the next DigestMethod in document order, which is this Reference's own as
            // long as the Reference holds one.
            navNode.MoveToFollowing("DigestMethod", "http://www.w3.org/2000/09/xmldsig#");
            // CreateFromName returns null for an unknown Algorithm URI.
            HashAlgorithm hashAlgorithm = (HashAlgorithm)CryptoConfig.CreateFromName(
                navNode.GetAttribute("Algorithm", ""));
            byte[] sigOut = hashAlgorithm.ComputeHash(XMLStream);
            navNode.MoveToFollowing("DigestValue", "http://www.w3.org/2000/09/xmldsig#");
            return areArraysEqual(sigOut,
                Convert.FromBase64String(navNode.InnerXml));
        }
        /// <summary>
        /// This function recurses through the Document retrieving the first node that matches
        /// the specified attribute value/pair.
        /// </summary>
        /// <param name="xDoc"></param>
        /// <param name="attributeName"></param>
        /// <param name="attributeValue"></param>
        /// <returns></returns>
        public static XmlElement retrieveElementByAttribute(XmlNode xDoc, string attributeName, string attributeValue)
        {
            ParameterValidation.Validate("xDoc", xDoc);
            ParameterValidation.Validate("attributeName", attributeName);
            ParameterValidation.Validate("attributeValue", attributeValue);

            XmlElement retVal = null;
            // Children are searched before the node itself is checked, so a matching descendant
            // wins over a matching ancestor.
            foreach (XmlNode element in xDoc)
            {
                if (element.HasChildNodes)
                {
                    retVal = retrieveElementByAttribute(element, attributeName, attributeValue);
                }

                // The attribute is matched by its qualified name, e.g. "wsu:Id", so the same
                // attribute under another prefix is not found; text nodes have no attributes.
                if (retVal == null && element.Attributes != null
                    && element.Attributes[attributeName] != null
                    && element.Attributes[attributeName].Value.Equals(attributeValue))
                {
                    retVal = (XmlElement)element;
                    break;
                }
                if (retVal != null)
                {
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// This function takes a node and canonicalizes it by utilizing the XmlDsigC14NTransform library
        /// canonicalization is the process by which wrapper namespaces are removed and all namespaces in use
        /// are inserted directly into the element/node being canonicalized.
        /// The XmlDsigC14NTransform library can be used for both exclusive and inclusive canonicalization.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static Stream canonicalizeNode(XmlNode node)
        {
            ParameterValidation.Validate("node", node);

            // Only declarations present on the node or inside it survive this serialization, which
            // is why callers insert the in-scope namespaces first.
            XmlNodeReader xNReader = new XmlNodeReader(node);
            Stream returnVal = new MemoryStream();
            XmlWriter writer = new XmlTextWriter(returnVal, Encoding.UTF8);
            writer.WriteNode(xNReader, false);
            writer.Flush();
            // Rewound so the transform reads the serialized node from the start.
            returnVal.Position = 0;
            XmlDsigC14NTransform c = new XmlDsigC14NTransform();
            c.LoadInput(returnVal);
            return (Stream)c.GetOutput();
        }
        /// <summary>
        /// This function crudely removes whitespace, CR, and LF for the purposes of discrepancies
        /// of OS in CR encoding. Alternatively you could just base64 decode it
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string discardWhiteSpaces(string input)
        {
            // Removes spaces, tabs, CR and LF, e.g. "AB\r\nCD" becomes "ABCD".
            return Regex.Replace(input, @"\s", "");
        }

        /// <summary>
        /// This function compares the indexwise elements in byte arrays to see if they are semantically equal
        /// to each other
        /// </summary>
        /// <param name="josh"></param>
        /// <param name="piotr"></param>
        /// <returns></returns>
        public static bool areArraysEqual(byte[] josh, byte[] piotr)
        {
            // Two empty arrays compare equal; a null array throws.
            bool retVal = josh.Length == piotr.Length;

            //if the two arrays have the same length then compare them by index.
            for (int i = 0; retVal && i < josh.Length; i++)
            {
                if (!josh[i].Equals(piotr[i]))
                {
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// The XmlDSigC14NTransform library does not appropriately/accurately canonicalize for exclusive canonicalization.
        /// thus the namespaces for a particular element being canonicalized must be inserted into the element first
        /// thus this function accepts a hashtable and an xmlelemnt and inserts into the element the namespaces in the Hashtable
        /// </summary>
        /// <param name="namespacesHash"></param>
        /// <param name="node"></param>
        public static void InsertNamespacesIntoElement(Hashtable namespacesHash, XmlElement node)
        {
            ParameterValidation.Validate("namespacesHash", namespacesHash);
            ParameterValidation.Validate("node", node);

            XPathNavigator navNode = node.CreateNavigator();

            // An element in a default namespace gets its own xmlns declaration so that the
            // namespace survives being serialized alone.
            if (String.IsNullOrEmpty(navNode.Prefix)
                && String.IsNullOrEmpty(navNode.GetAttribute("xmlns", "")))
            {
                navNode.CreateAttribute("", "xmlns", "", navNode.NamespaceURI);
            }
            //Insert the namespaces into the element.
            foreach (DictionaryEntry DEntry in namespacesHash)
            {
                // "xmlns:ds" splits into "xmlns" and "ds"; a bare "xmlns" key gives one part and
                // is skipped, since the default namespace is handled above.
                string[] temp = ((string)DEntry.Key).Split(':');
                //Make sure that we don't overwrite a namespace that already exists on the element.
                //(i.e. the xmlns declaration)   
                if (temp.Length > 1 && !node.HasAttribute(temp[0] + ":" + temp[1]))
                {
                    navNode.CreateAttribute(temp[0], temp[1], "", (string)DEntry.Value);
                }
            }
        }
    }
}
