namespace SYRIVO.Sdk.Messaging.InboundCapability {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MessagingInboundSoapBinding", Namespace="http://sdk.bt.com/2007/07/Messaging/Inbound")]
    public class MessagingInboundService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getMessageDeliveryStatusesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getReceivedMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendMessageWithEventingOperationCompleted;
        
        private System.Threading.SendOrPostCallback clearReceivedMessagesOperationCompleted;
        
        /// <remarks/>
        public MessagingInboundService() {
            this.Url = SYRIVO.Sdk.Core.Configuration.resolveServiceEndpoint("MessagingInbound");
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
            }
        }
        
        /// <remarks/>
        public event getMessageDeliveryStatusesCompletedEventHandler getMessageDeliveryStatusesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/07/Messaging/Inbound#getMessageDeliveryStatuses", RequestNamespace="http://sdk.bt.com/2007/07/Messaging/Inbound", ResponseNamespace="http://sdk.bt.com/2007/07/Messaging/Inbound", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("messageDeliveryStatuses")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("messageDeliveryStatus", IsNullable=false)]
        public Collection<MessageDeliveryStatus> getMessageDeliveryStatuses(string messageId) {
              object[] results = null;
            try {
              results = this.Invoke("getMessageDeliveryStatuses", new object[] {
                        messageId});
            }
            catch(SoapException soapException) { // catches any soap faults
              throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(soapException);
            }
            return ((Collection<MessageDeliveryStatus>)(results[0]));
        }
        
        /// <remarks/>
        private void OngetMessageDeliveryStatusesOperationCompleted(object arg) {
            if ((this.getMessageDeliveryStatusesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMessageDeliveryStatusesCompleted(this, new getMessageDeliveryStatusesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void getMessageDeliveryStatusesAsync(string messageId) {
            this.getMessageDeliveryStatusesAsync(messageId, null);
        }
        
        /// <remarks/>
        public void getMessageDeliveryStatusesAsync(string messageId, object userState) {
            if ((this.getMessageDeliveryStatusesOperationCompleted == null)) {
                this.getMessageDeliveryStatusesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMessageDeliveryStatusesOperationCompleted);
            }
            this.InvokeAsync("getMessageDeliveryStatuses", new object[] {
                        messageId}, this.getMessageDeliveryStatusesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public event getReceivedMessagesCompletedEventHandler getReceivedMessagesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/07/Messaging/Inbound#getReceivedMessages", RequestNamespace="http://sdk.bt.com/2007/07/Messaging/Inbound", ResponseNamespace="http://sdk.bt.com/2007/07/Messaging/Inbound", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("messages")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("message", IsNullable=false)]
        public Collection<Message> getReceivedMessages(string keyword) {
              object[] results = null;
            try {
              results = this.Invoke("getReceivedMessages", new object[] {
                        keyword});
            }
            catch(SoapException soapException) { // catches any soap faults
              throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(soapException);
            }
            return ((Collection<Message>)(results[0]));
        }
        
        /// <remarks/>
        private void OngetReceivedMessagesOperationCompleted(object arg) {
            if ((this.getReceivedMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getReceivedMessagesCompleted(this, new getReceivedMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void getReceivedMessagesAsync(string keyword) {
            this.getReceivedMessagesAsync(keyword, null);
        }
        
        /// <remarks/>
        public void getReceivedMessagesAsync(string keyword, object userState) {
            if ((this.getReceivedMessagesOperationCompleted == null)) {
                this.getReceivedMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetReceivedMessagesOperationCompleted);
            }
            this.InvokeAsync("getReceivedMessages", new object[] {
                        keyword}, this.getReceivedMessagesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public event sendMessageCompletedEventHandler sendMessageCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/07/Messaging/Inbound#sendMessage", RequestNamespace="http://sdk.bt.com/2007/07/Messaging/Inbound", ResponseNamespace="http://sdk.bt.com/2007/07/Messaging/Inbound", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("messageId")]
        public string sendMessage([System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)] Collection<string> recipientUris, string messageText) {
              object[] results = null;
            try {
              results = this.Invoke("sendMessage", new object[] {
                        recipientUris,
                        messageText});
            }
            catch(SoapException soapException) { // catches any soap faults
              throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(soapException);
            }
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        private void OnsendMessageOperationCompleted(object arg) {
            if ((this.sendMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendMessageCompleted(this, new sendMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void sendMessageAsync([System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)] Collection<string> recipientUris, string messageText) {
            this.sendMessageAsync(recipientUris, messageText, null);
        }
        
        /// <remarks/>
        public void sendMessageAsync([System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)] Collection<string> recipientUris, string messageText, object userState) {
            if ((this.sendMessageOperationCompleted == null)) {
                this.sendMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendMessageOperationCompleted);
            }
            this.InvokeAsync("sendMessage", new object[] {
                        recipientUris,
                        messageText}, this.sendMessageOperationCompleted, userState);
        }
        
        /// <remarks/>
        public event sendMessageWithEventingCompletedEventHandler sendMessageWithEventingCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/07/Messaging/Inbound#sendMessageWithEventing", RequestNamespace="http://sdk.bt.com/2007/07/Messaging/Inbound", ResponseNamespace="http://sdk.bt.com/2007/07/Messaging/Inbound", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("messageId")]
        public string sendMessageWithEventing([System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)] Collection<string> recipientUris, string messageText, string url) {
              object[] results = null;
            try {
              results = this.Invoke("sendMessageWithEventing", new object[] {
                        recipientUris,
                        messageText,
                        url});
            }
            catch(SoapException soapException) { // catches any soap faults
              throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(soapException);
            }
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        private void OnsendMessageWithEventingOperationCompleted(object arg) {
            if ((this.sendMessageWithEventingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendMessageWithEventingCompleted(this, new sendMessageWithEventingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void sendMessageWithEventingAsync([System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)] Collection<string> recipientUris, string messageText, string url) {
            this.sendMessageWithEventingAsync(recipientUris, messageText, url, null);
        }
        
        /// <remarks/>
        public void sendMessageWithEventingAsync([System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)] Collection<string> recipientUris, string messageText, string url, object userState) {
            if ((this.sendMessageWithEventingOperationCompleted == null)) {
                this.sendMessageWithEventingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendMessageWithEventingOperationCompleted);
            }
            this.InvokeAsync("sendMessageWithEventing", new object[] {
                        recipientUris,
                        messageText,
                        url}, this.sendMessageWithEventingOperationCompleted, userState);
        }
        
        /// <remarks/>
        public event clearReceivedMessagesCompletedEventHandler clearReceivedMessagesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/07/Messaging/Inbound#clearReceivedMessages", RequestNamespace="http://sdk.bt.com/2007/07/Messaging/Inbound", ResponseNamespace="http://sdk.bt.com/2007/07/Messaging/Inbound", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("clearedCount")]
        public int clearReceivedMessages([System.Xml.Serialization.XmlArrayItemAttribute("messageId", IsNullable=false)] Collection<string> messageIds) {
              object[] results = null;
            try {
              results = this.Invoke("clearReceivedMessages", new object[] {
                        messageIds});
            }
            catch(SoapException soapException) { // catches any soap faults
              throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(soapException);
            }
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        private void OnclearReceivedMessagesOperationCompleted(object arg) {
            if ((this.clearReceivedMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.clearReceivedMessagesCompleted(this, new clearReceivedMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void clearReceivedMessagesAsync([System.Xml.Serialization.XmlArrayItemAttribute("messageId", IsNullable=false)] Collection<string> messageIds) {
            this.clearReceivedMessagesAsync(messageIds, null);
        }
        
        /// <remarks/>
        public void clearReceivedMessagesAsync([System.Xml.Serialization.XmlArrayItemAttribute("messageId", IsNullable=false)] Collection<string> messageIds, object userState) {
            if ((this.clearReceivedMessagesOperationCompleted == null)) {
                this.clearReceivedMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnclearReceivedMessagesOperationCompleted);
            }
            this.InvokeAsync("clearReceivedMessages", new object[] {
                        messageIds}, this.clearReceivedMessagesOperationCompleted, userState);
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        /// <remarks/>
        public delegate void getMessageDeliveryStatusesCompletedEventHandler(object sender, getMessageDeliveryStatusesCompletedEventArgs e);
        
        /// <remarks/>
        public delegate void getReceivedMessagesCompletedEventHandler(object sender, getReceivedMessagesCompletedEventArgs e);
        
        /// <remarks/>
        public delegate void sendMessageCompletedEventHandler(object sender, sendMessageCompletedEventArgs e);
        
        /// <remarks/>
        public delegate void sendMessageWithEventingCompletedEventHandler(object sender, sendMessageWithEventingCompletedEventArgs e);

        public delegate void clearReceivedMessagesCompletedEventHandler(object sender, clearReceivedMessagesCompletedEventArgs e);

        /// <remarks/>
        public class getMessageDeliveryStatusesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal getMessageDeliveryStatusesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            /// <remarks/>
            public Collection<MessageDeliveryStatus> Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((Collection<MessageDeliveryStatus>)(this.results[0]));
                }
            }
        }
        
        /// <remarks/>
        public class getReceivedMessagesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal getReceivedMessagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            /// <remarks/>
            public Collection<Message> Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((Collection<Message>)(this.results[0]));
                }
            }
        }
        
        /// <remarks/>
        public class sendMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal sendMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
        public class sendMessageWithEventingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal sendMessageWithEventingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
        public class clearReceivedMessagesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal clearReceivedMessagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            /// <remarks/>
            public int Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((int)(this.results[0]));
                }
            }
        }
    }
}
