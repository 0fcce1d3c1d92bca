namespace SYRIVO.Sdk.Messaging.OneWayCapability {
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Xml.Serialization;
    
    [System.Web.Services.WebServiceBinding(Name="MessagingOneWaySoapBinding", Namespace="http://sdk.bt.com/2007/07/Messaging/OneWay")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MessagingOneWayService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getMessageDeliveryStatusesOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendMessageWithEventingOperationCompleted;
        
        public MessagingOneWayService() {
            this.Url = SYRIVO.Sdk.Core.Configuration.resolveServiceEndpoint("MessagingOneWay");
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
        
        public event getMessageDeliveryStatusesCompletedEventHandler getMessageDeliveryStatusesCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/07/Messaging/OneWay#getMessageDeliveryStatuses", RequestNamespace="http://sdk.bt.com/2007/07/Messaging/OneWay", ResponseNamespace="http://sdk.bt.com/2007/07/Messaging/OneWay", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("messageDeliveryStatuses")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("messageDeliveryStatus", IsNullable=false)]
        public System.Collections.ObjectModel.Collection<MessageDeliveryStatus> getMessageDeliveryStatuses(string messageId) {
            object[] results = null;
            try {
                results = this.Invoke("getMessageDeliveryStatuses", new object[] {
                            messageId});
            }
            catch (SoapException e) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(e);
            }
            return ((System.Collections.ObjectModel.Collection<MessageDeliveryStatus>)(results[0]));
        }
        
        private void OngetMessageDeliveryStatusesOperationCompleted(object arg) {
            if ((this.getMessageDeliveryStatusesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getMessageDeliveryStatusesCompleted(this, new getMessageDeliveryStatusesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public void getMessageDeliveryStatusesAsync(string messageId) {
            this.getMessageDeliveryStatusesAsync(messageId, null);
        }
        
        public void getMessageDeliveryStatusesAsync(string messageId, object userState) {
            if ((this.getMessageDeliveryStatusesOperationCompleted == null)) {
                this.getMessageDeliveryStatusesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMessageDeliveryStatusesOperationCompleted);
            }
            this.InvokeAsync("getMessageDeliveryStatuses", new object[] {
                        messageId}, this.getMessageDeliveryStatusesOperationCompleted, userState);
        }
        
        public event sendMessageCompletedEventHandler sendMessageCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/07/Messaging/OneWay#sendMessage", RequestNamespace="http://sdk.bt.com/2007/07/Messaging/OneWay", ResponseNamespace="http://sdk.bt.com/2007/07/Messaging/OneWay", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("messageId")]
        public string sendMessage([System.Xml.Serialization.XmlArrayAttribute("recipientUris")] [System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)] System.Collections.ObjectModel.Collection<string> recipientUris, string from, string messageText) {
            object[] results = null;
            try {
                results = this.Invoke("sendMessage", new object[] {
                            recipientUris,
                            from,
                            messageText});
            }
            catch (SoapException e) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(e);
            }
            return ((string)(results[0]));
        }
        
        private void OnsendMessageOperationCompleted(object arg) {
            if ((this.sendMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendMessageCompleted(this, new sendMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public void sendMessageAsync([System.Xml.Serialization.XmlArrayAttribute("recipientUris")] [System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)] System.Collections.ObjectModel.Collection<string> recipientUris, string from, string messageText) {
            this.sendMessageAsync(recipientUris, from, messageText, null);
        }
        
        public void sendMessageAsync([System.Xml.Serialization.XmlArrayAttribute("recipientUris")] [System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)] System.Collections.ObjectModel.Collection<string> recipientUris, string from, string messageText, object userState) {
            if ((this.sendMessageOperationCompleted == null)) {
                this.sendMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendMessageOperationCompleted);
            }
            this.InvokeAsync("sendMessage", new object[] {
                        recipientUris,
                        from,
                        messageText}, this.sendMessageOperationCompleted, userState);
        }
        
        public event sendMessageWithEventingCompletedEventHandler sendMessageWithEventingCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/07/Messaging/OneWay#sendMessageWithEventing", RequestNamespace="http://sdk.bt.com/2007/07/Messaging/OneWay", ResponseNamespace="http://sdk.bt.com/2007/07/Messaging/OneWay", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("messageId")]
        public string sendMessageWithEventing([System.Xml.Serialization.XmlArrayAttribute("recipientUris")] [System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)] System.Collections.ObjectModel.Collection<string> recipientUris, string from, string messageText, string url) {
            object[] results = null;
            try {
                results = this.Invoke("sendMessageWithEventing", new object[] {
                            recipientUris,
                            from,
                            messageText,
                            url});
            }
            catch (SoapException e) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(e);
            }
            return ((string)(results[0]));
        }
        
        private void OnsendMessageWithEventingOperationCompleted(object arg) {
            if ((this.sendMessageWithEventingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendMessageWithEventingCompleted(this, new sendMessageWithEventingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public void sendMessageWithEventingAsync([System.Xml.Serialization.XmlArrayAttribute("recipientUris")] [System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)] System.Collections.ObjectModel.Collection<string> recipientUris, string from, string messageText, string url) {
            this.sendMessageWithEventingAsync(recipientUris, from, messageText, url, null);
        }
        
        public void sendMessageWithEventingAsync([System.Xml.Serialization.XmlArrayAttribute("recipientUris")] [System.Xml.Serialization.XmlArrayItemAttribute("uri", DataType="anyURI", IsNullable=false)] System.Collections.ObjectModel.Collection<string> recipientUris, string from, string messageText, string url, object userState) {
            if ((this.sendMessageWithEventingOperationCompleted == null)) {
                this.sendMessageWithEventingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendMessageWithEventingOperationCompleted);
            }
            this.InvokeAsync("sendMessageWithEventing", new object[] {
                        recipientUris,
                        from,
                        messageText,
                        url}, this.sendMessageWithEventingOperationCompleted, userState);
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        public delegate void getMessageDeliveryStatusesCompletedEventHandler(object sender, getMessageDeliveryStatusesCompletedEventArgs e);
        
        public delegate void sendMessageCompletedEventHandler(object sender, sendMessageCompletedEventArgs e);
        
        public delegate void sendMessageWithEventingCompletedEventHandler(object sender, sendMessageWithEventingCompletedEventArgs e);
        
        public partial class getMessageDeliveryStatusesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            private object[] results;
            
            internal getMessageDeliveryStatusesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            public System.Collections.ObjectModel.Collection<MessageDeliveryStatus> Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((System.Collections.ObjectModel.Collection<MessageDeliveryStatus>)(this.results[0]));
                }
            }
        }
        
        public partial class sendMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            private object[] results;
            
            internal sendMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
        
        public partial class sendMessageWithEventingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            private object[] results;
            
            internal sendMessageWithEventingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }
}
