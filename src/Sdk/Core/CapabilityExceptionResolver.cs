/*
 * Gives typed access to strings in the embedded resource set whose base name matches this class's
 * full name. ExceptionResolver reads them as XML element names, a fallback exception type and
 * message, and the location, timeout and encoding for downloading fault codes. Each property
 * passes its own name as the key to one lazily built ResourceManager, using whatever culture has
 * been set through Culture.
 */
namespace SYRIVO.Sdk.Core {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class CapabilityExceptionResolver {
        /// <summary>
        /// Created on the first read of ResourceManager, then shared by every string property.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null unless set through Culture; a null culture makes GetString look up strings for the
        /// current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal CapabilityExceptionResolver() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's full name in this assembly,
                    // otherwise the first GetString call throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SYRIVO.Sdk.Core.CapabilityExceptionResolver", typeof(CapabilityExceptionResolver).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// GetString returns null for a key that is absent from the resource set, so any property
        /// below can yield null.
        /// </summary>
        internal static string DotNet {
            get {
                return ResourceManager.GetString("DotNet", resourceCulture);
            }
        }
        
        internal static string FaultActorErrorMessage {
            get {
                return ResourceManager.GetString("FaultActorErrorMessage", resourceCulture);
            }
        }
        
        internal static string FaultCode {
            get {
                return ResourceManager.GetString("FaultCode", resourceCulture);
            }
        }
        
        internal static string MapsTo {
            get {
                return ResourceManager.GetString("MapsTo", resourceCulture);
            }
        }
        
        internal static string Message {
            get {
                return ResourceManager.GetString("Message", resourceCulture);
            }
        }
        
        internal static string ServiceException {
            get {
                return ResourceManager.GetString("ServiceException", resourceCulture);
            }
        }

        internal static string WebEncoding {
            get {
                return ResourceManager.GetString("WebEncoding", resourceCulture);
            }
        }

        internal static string WebRequestTimeout {
            get {
                return ResourceManager.GetString("WebRequestTimeout", resourceCulture);
            }
        }
        
        internal static string XMLFaultCodeHostedLocation {
            get {
                return ResourceManager.GetString("XMLFaultCodeHostedLocation", resourceCulture);
            }
        }
    }
}
