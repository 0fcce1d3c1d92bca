namespace SYRIVO.Sdk.InboundCallFlowCapability {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    
    
    [System.Web.Services.WebServiceBindingAttribute(Name="InboundCallFlowSoapBinding", Namespace="http://sdk.example/2008/04/InboundCallFlow")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InboundCallFlowService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback addInboundCallMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback listInboundCallMappingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback removeInboundCallMappingOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCallFlowInformationsOperationCompleted;
        
        public InboundCallFlowService() {
            this.Url = SYRIVO.Sdk.Core.Configuration.resolveServiceEndpoint("InboundCallFlow");
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
            }
        }
        
        /// <remarks/>
        public event addInboundCallMappingCompletedEventHandler addInboundCallMappingCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.example/2008/04/InboundCallFlow#addInboundCallMapping", RequestNamespace="http://sdk.example/2008/04/InboundCallFlow", ResponseNamespace="http://sdk.example/2008/04/InboundCallFlow", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status")]
        public string addInboundCallMapping(string destinationUri, string name) {
            object[] results = null;
            try {
                results = this.Invoke("addInboundCallMapping", new object[] {
                            destinationUri,
                            name});
            }
            catch (System.Web.Services.Protocols.SoapException ex) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(ex);
            }
            return ((string)(results[0]));
        }
        
        private void OnaddInboundCallMappingOperationCompleted(object arg) {
            if ((this.addInboundCallMappingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addInboundCallMappingCompleted(this, new addInboundCallMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void addInboundCallMappingAsync(string destinationUri, string name) {
            this.addInboundCallMappingAsync(destinationUri, name, null);
        }
        
        /// <remarks/>
        public void addInboundCallMappingAsync(string destinationUri, string name, object userState) {
            if ((this.addInboundCallMappingOperationCompleted == null)) {
                this.addInboundCallMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddInboundCallMappingOperationCompleted);
            }
            this.InvokeAsync("addInboundCallMapping", new object[] {
                        destinationUri,
                        name}, this.addInboundCallMappingOperationCompleted, userState);
        }
        
        /// <remarks/>
        public event listInboundCallMappingsCompletedEventHandler listInboundCallMappingsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.example/2008/04/InboundCallFlow#listInboundCallMappings", RequestNamespace="http://sdk.example/2008/04/InboundCallFlow", ResponseNamespace="http://sdk.example/2008/04/InboundCallFlow", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("inboundCallMappings")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("inboundCallMapping", IsNullable=false)]
        public System.Collections.ObjectModel.Collection<InboundCallMapping> listInboundCallMappings() {
            object[] results = null;
            try {
                results = this.Invoke("listInboundCallMappings", new object[0]);
            }
            catch (System.Web.Services.Protocols.SoapException ex) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(ex);
            }
            return ((System.Collections.ObjectModel.Collection<InboundCallMapping>)(results[0]));
        }
        
        private void OnlistInboundCallMappingsOperationCompleted(object arg) {
            if ((this.listInboundCallMappingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listInboundCallMappingsCompleted(this, new listInboundCallMappingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void listInboundCallMappingsAsync() {
            this.listInboundCallMappingsAsync(null);
        }
        
        /// <remarks/>
        public void listInboundCallMappingsAsync(object userState) {
            if ((this.listInboundCallMappingsOperationCompleted == null)) {
                this.listInboundCallMappingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistInboundCallMappingsOperationCompleted);
            }
            this.InvokeAsync("listInboundCallMappings", new object[0], this.listInboundCallMappingsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public event removeInboundCallMappingCompletedEventHandler removeInboundCallMappingCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.example/2008/04/InboundCallFlow#removeInboundCallMapping", RequestNamespace="http://sdk.example/2008/04/InboundCallFlow", ResponseNamespace="http://sdk.example/2008/04/InboundCallFlow", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status")]
        public string removeInboundCallMapping(string destinationUri) {
            object[] results = null;
            try {
                results = this.Invoke("removeInboundCallMapping", new object[] {
                            destinationUri});
            }
            catch (System.Web.Services.Protocols.SoapException ex) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(ex);
            }
            return ((string)(results[0]));
        }
        
        private void OnremoveInboundCallMappingOperationCompleted(object arg) {
            if ((this.removeInboundCallMappingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeInboundCallMappingCompleted(this, new removeInboundCallMappingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void removeInboundCallMappingAsync(string destinationUri) {
            this.removeInboundCallMappingAsync(destinationUri, null);
        }
        
        /// <remarks/>
        public void removeInboundCallMappingAsync(string destinationUri, object userState) {
            if ((this.removeInboundCallMappingOperationCompleted == null)) {
                this.removeInboundCallMappingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveInboundCallMappingOperationCompleted);
            }
            this.InvokeAsync("removeInboundCallMapping", new object[] {
                        destinationUri}, this.removeInboundCallMappingOperationCompleted, userState);
        }
        
        /// <remarks/>
        public event getCallFlowInformationsCompletedEventHandler getCallFlowInformationsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.example/2008/04/InboundCallFlow#getCallFlowInformations", RequestNamespace="http://sdk.example/2008/04/InboundCallFlow", ResponseNamespace="http://sdk.example/2008/04/InboundCallFlow", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("callFlowInfo")]
        public object getCallFlowInformations([System.Xml.Serialization.XmlArrayItemAttribute("destinationUri", DataType="anyURI", IsNullable=false)] System.Collections.ObjectModel.Collection<string> destinationUris, [System.Xml.Serialization.XmlArrayItemAttribute("callId", IsNullable=false)] System.Collections.ObjectModel.Collection<string> callIds, int timeWindowMins) {
            object[] results = null;
            try {
                results = this.Invoke("getCallFlowInformations", new object[] {
                            destinationUris,
                            callIds,
                            timeWindowMins});
            }
            catch (System.Web.Services.Protocols.SoapException ex) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(ex);
            }
            return ((object)(results[0]));
        }
        
        private void OngetCallFlowInformationsOperationCompleted(object arg) {
            if ((this.getCallFlowInformationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCallFlowInformationsCompleted(this, new getCallFlowInformationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void getCallFlowInformationsAsync([System.Xml.Serialization.XmlArrayItemAttribute("destinationUri", DataType="anyURI", IsNullable=false)] System.Collections.ObjectModel.Collection<string> destinationUris, [System.Xml.Serialization.XmlArrayItemAttribute("callId", IsNullable=false)] System.Collections.ObjectModel.Collection<string> callIds, int timeWindowMins) {
            this.getCallFlowInformationsAsync(destinationUris, callIds, timeWindowMins, null);
        }
        
        /// <remarks/>
        public void getCallFlowInformationsAsync([System.Xml.Serialization.XmlArrayItemAttribute("destinationUri", DataType="anyURI", IsNullable=false)] System.Collections.ObjectModel.Collection<string> destinationUris, [System.Xml.Serialization.XmlArrayItemAttribute("callId", IsNullable=false)] System.Collections.ObjectModel.Collection<string> callIds, int timeWindowMins, object userState) {
            if ((this.getCallFlowInformationsOperationCompleted == null)) {
                this.getCallFlowInformationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCallFlowInformationsOperationCompleted);
            }
            this.InvokeAsync("getCallFlowInformations", new object[] {
                        destinationUris,
                        callIds,
                        timeWindowMins}, this.getCallFlowInformationsOperationCompleted, userState);
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        /// <remarks/>
        public class addInboundCallMappingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            private object[] results;
            
            internal addInboundCallMappingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            /// <remarks/>
            public string Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((string)(this.results[0]));
                }
            }
        }

        /// <remarks/>
        public class listInboundCallMappingsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            private object[] results;
            
            internal listInboundCallMappingsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            /// <remarks/>
            public System.Collections.ObjectModel.Collection<InboundCallMapping> Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((System.Collections.ObjectModel.Collection<InboundCallMapping>)(this.results[0]));
                }
            }
        }
        
        /// <remarks/>
        public class removeInboundCallMappingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            private object[] results;
            
            internal removeInboundCallMappingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            /// <remarks/>
            public string Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((string)(this.results[0]));
                }
            }
        }
        
        /// <remarks/>
        public class getCallFlowInformationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            private object[] results;
            
            internal getCallFlowInformationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            /// <remarks/>
            public object Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((object)(this.results[0]));
                }
            }
        }

        /// <remarks/>
        public delegate void addInboundCallMappingCompletedEventHandler(object sender, addInboundCallMappingCompletedEventArgs e);
        
        /// <remarks/>
        public delegate void listInboundCallMappingsCompletedEventHandler(object sender, listInboundCallMappingsCompletedEventArgs e);
        
        /// <remarks/>
        public delegate void removeInboundCallMappingCompletedEventHandler(object sender, removeInboundCallMappingCompletedEventArgs e);
        
        /// <remarks/>
        public delegate void getCallFlowInformationsCompletedEventHandler(object sender, getCallFlowInformationsCompletedEventArgs e);
    }
}
