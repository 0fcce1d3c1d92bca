namespace SYRIVO.Sdk.OutboundCallFlowCapability
{
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="OutboundCallFlowSoapBinding", Namespace="http://sdk.bt.com/2007/04/OutboundCallFlow")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public class OutboundCallFlowService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private startCallFlowCompletedEventHandler startCallFlowCompleted_;
        
        private System.Threading.SendOrPostCallback startCallFlowOperationCompleted;
        
        private stopCallFlowCompletedEventHandler stopCallFlowCompleted_;
        
        private System.Threading.SendOrPostCallback stopCallFlowOperationCompleted;
        
        private getCallFlowInformationCompletedEventHandler getCallFlowInformationCompleted_;
        
        private System.Threading.SendOrPostCallback getCallFlowInformationOperationCompleted;
        
        public OutboundCallFlowService() {
            this.Url = SYRIVO.Sdk.Core.Configuration.resolveServiceEndpoint("OutboundCallFlow");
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
        
        public event startCallFlowCompletedEventHandler startCallFlowCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.startCallFlowCompleted_ += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.startCallFlowCompleted_ -= value;
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/04/OutboundCallFlow#startCallFlow", RequestNamespace="http://sdk.bt.com/2007/04/OutboundCallFlow", ResponseNamespace="http://sdk.bt.com/2007/04/OutboundCallFlow", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("callId")]
        public string startCallFlow(object callFlow) {
            object[] results = null;
            try {
                results = this.Invoke("startCallFlow", new object[] {
                        callFlow});
            } catch (System.Web.Services.Protocols.SoapException ex) {
            	throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(ex);
            }
            return ((string)(results[0]));
        }
        
        private void OnstartCallFlowOperationCompleted(object arg) {
            if ((this.startCallFlowCompleted_ != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.startCallFlowCompleted_(this, new startCallFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public void startCallFlowAsync(object callFlow) {
            this.startCallFlowAsync(callFlow, null);
        }
        
        public void startCallFlowAsync(object callFlow, object userState) {
            if ((this.startCallFlowOperationCompleted == null)) {
                this.startCallFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstartCallFlowOperationCompleted);
            }
            this.InvokeAsync("startCallFlow", new object[] {
                        callFlow}, this.startCallFlowOperationCompleted, userState);
        }

        public event stopCallFlowCompletedEventHandler stopCallFlowCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.stopCallFlowCompleted_ += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.stopCallFlowCompleted_ -= value;
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/04/OutboundCallFlow#stopCallFlow", RequestNamespace="http://sdk.bt.com/2007/04/OutboundCallFlow", ResponseNamespace="http://sdk.bt.com/2007/04/OutboundCallFlow", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status")]
        public string stopCallFlow(string callId) {
            object[] results = null;
            try {
                results = this.Invoke("stopCallFlow", new object[] {
                        callId});
            } catch (System.Web.Services.Protocols.SoapException ex) {
            	throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(ex);
            }
            return ((string)(results[0]));
        }
        
        private void OnstopCallFlowOperationCompleted(object arg) {
            if ((this.stopCallFlowCompleted_ != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.stopCallFlowCompleted_(this, new stopCallFlowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public void stopCallFlowAsync(string callId) {
            this.stopCallFlowAsync(callId, null);
        }
        
        public void stopCallFlowAsync(string callId, object userState) {
            if ((this.stopCallFlowOperationCompleted == null)) {
                this.stopCallFlowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstopCallFlowOperationCompleted);
            }
            this.InvokeAsync("stopCallFlow", new object[] {
                        callId}, this.stopCallFlowOperationCompleted, userState);
        }

        public event getCallFlowInformationCompletedEventHandler getCallFlowInformationCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.getCallFlowInformationCompleted_ += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.getCallFlowInformationCompleted_ -= value;
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/04/OutboundCallFlow#getCallFlowInformation", RequestNamespace="http://sdk.bt.com/2007/04/OutboundCallFlow", ResponseNamespace="http://sdk.bt.com/2007/04/OutboundCallFlow", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("callFlowInfo")]
        public object getCallFlowInformation(string callId) {
            object[] results = null;
            try {
                results = this.Invoke("getCallFlowInformation", new object[] {
                        callId});
            } catch (System.Web.Services.Protocols.SoapException ex) {
            	throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(ex);
            }
            return ((object)(results[0]));
        }
        
        private void OngetCallFlowInformationOperationCompleted(object arg) {
            if ((this.getCallFlowInformationCompleted_ != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCallFlowInformationCompleted_(this, new getCallFlowInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public void getCallFlowInformationAsync(string callId) {
            this.getCallFlowInformationAsync(callId, null);
        }

        public void getCallFlowInformationAsync(string callId, object userState) {
            if ((this.getCallFlowInformationOperationCompleted == null)) {
                this.getCallFlowInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCallFlowInformationOperationCompleted);
            }
            this.InvokeAsync("getCallFlowInformation", new object[] {
                        callId}, this.getCallFlowInformationOperationCompleted, userState);
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        public delegate void startCallFlowCompletedEventHandler(object sender, startCallFlowCompletedEventArgs e);

        public class startCallFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal startCallFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            public string Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((string)(this.results[0]));
                }
            }
        }

        public delegate void stopCallFlowCompletedEventHandler(object sender, stopCallFlowCompletedEventArgs e);
        
        public class stopCallFlowCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal stopCallFlowCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            public string Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((string)(this.results[0]));
                }
            }
        }

        public delegate void getCallFlowInformationCompletedEventHandler(object sender, getCallFlowInformationCompletedEventArgs e);

        public class getCallFlowInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal getCallFlowInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            public object Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((object)(this.results[0]));
                }
            }
        }
    }
}
