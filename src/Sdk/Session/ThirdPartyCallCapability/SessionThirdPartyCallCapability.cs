namespace SYRIVO.Sdk.Session.ThirdPartyCallCapability {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
        
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SessionThirdPartyCallSoapBinding", Namespace="http://sdk.bt.com/2007/10/Session/ThirdPartyCall")]
    public class SessionThirdPartyCallService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback endCallOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCallInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback makeCallOperationCompleted;
        
        /// <remarks/>
        public SessionThirdPartyCallService() {
            this.Url = SYRIVO.Sdk.Core.Configuration.resolveServiceEndpoint("SessionThirdPartyCall");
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
        public event endCallCompletedEventHandler endCallCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/10/Session/ThirdPartyCall#endCall", RequestNamespace="http://sdk.bt.com/2007/10/Session/ThirdPartyCall", ResponseNamespace="http://sdk.bt.com/2007/10/Session/ThirdPartyCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status")]
        public string endCall(string callId) {
            object[] results = null;
            try {
                results = this.Invoke("endCall", new object[] {
                        callId});
            }
            catch (System.Web.Services.Protocols.SoapException soapException) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(soapException);
            }
            return (string)(results[0]);
        }
        
        /// <remarks/>
        private void OnendCallOperationCompleted(object arg) {
            if ((this.endCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.endCallCompleted(this, new endCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void endCallAsync(string callId) {
            this.endCallAsync(callId, null);
        }
        
        /// <remarks/>
        public void endCallAsync(string callId, object userState) {
            if ((this.endCallOperationCompleted == null)) {
                this.endCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnendCallOperationCompleted);
            }
            this.InvokeAsync("endCall", new object[] {
                        callId}, this.endCallOperationCompleted, userState);
        }
        
        /// <remarks/>
        public event getCallInformationCompletedEventHandler getCallInformationCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/10/Session/ThirdPartyCall#getCallInformation", RequestNamespace="http://sdk.bt.com/2007/10/Session/ThirdPartyCall", ResponseNamespace="http://sdk.bt.com/2007/10/Session/ThirdPartyCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("callInformation")]
        public CallInformation getCallInformation(string callId) {
            object[] results = null;
            try {
                results = this.Invoke("getCallInformation", new object[] {
                        callId});
            }
            catch (System.Web.Services.Protocols.SoapException soapException) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(soapException);
            }
            return ((CallInformation)(results[0]));
        }
        
        /// <remarks/>
        private void OngetCallInformationOperationCompleted(object arg) {
            if ((this.getCallInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCallInformationCompleted(this, new getCallInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void getCallInformationAsync(string callId) {
            this.getCallInformationAsync(callId, null);
        }
        
        /// <remarks/>
        public void getCallInformationAsync(string callId, object userState) {
            if ((this.getCallInformationOperationCompleted == null)) {
                this.getCallInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCallInformationOperationCompleted);
            }
            this.InvokeAsync("getCallInformation", new object[] {
                        callId}, this.getCallInformationOperationCompleted, userState);
        }
        
        /// <remarks/>
        public event makeCallCompletedEventHandler makeCallCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/10/Session/ThirdPartyCall#makeCall", RequestNamespace="http://sdk.bt.com/2007/10/Session/ThirdPartyCall", ResponseNamespace="http://sdk.bt.com/2007/10/Session/ThirdPartyCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("callId")]
        public string makeCall(string callingParty, string calledParty, int dialTimeoutSec, int announcementType, string eventUrl) {
            object[] results = null;
            try {
                results = this.Invoke("makeCall", new object[] {
                        callingParty,
                        calledParty,
                        dialTimeoutSec,
                        announcementType,
                        eventUrl});
            }
            catch (System.Web.Services.Protocols.SoapException soapException) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(soapException);
            }
            return (string)(results[0]);
        }
        
        /// <remarks/>
        private void OnmakeCallOperationCompleted(object arg) {
            if ((this.makeCallCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.makeCallCompleted(this, new makeCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void makeCallAsync(string callingParty, string calledParty, int dialTimeoutSec, int announcementType, string eventUrl) {
            this.makeCallAsync(callingParty, calledParty, dialTimeoutSec, announcementType, eventUrl, null);
        }
        
        /// <remarks/>
        public void makeCallAsync(string callingParty, string calledParty, int dialTimeoutSec, int announcementType, string eventUrl, object userState) {
            if ((this.makeCallOperationCompleted == null)) {
                this.makeCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmakeCallOperationCompleted);
            }
            this.InvokeAsync("makeCall", new object[] {
                        callingParty,
                        calledParty,
                        dialTimeoutSec,
                        announcementType,
                        eventUrl}, this.makeCallOperationCompleted, userState);
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        /// <remarks/>
        public delegate void endCallCompletedEventHandler(object sender, endCallCompletedEventArgs e);
        
        /// <remarks/>
        public delegate void getCallInformationCompletedEventHandler(object sender, getCallInformationCompletedEventArgs e);
        
        /// <remarks/>
        public delegate void makeCallCompletedEventHandler(object sender, makeCallCompletedEventArgs e);
        
        /// <remarks/>
        public class endCallCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal endCallCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
        public class getCallInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal getCallInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }
            
            /// <remarks/>
            public CallInformation Result {
                get {
                    this.RaiseExceptionIfNecessary();
                    return ((CallInformation)(this.results[0]));
                }
            }
        }
        
        /// <remarks/>
        public class makeCallCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            
            private object[] results;
            
            internal makeCallCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    }

	/// <remarks/>
	public enum CallTerminationCause {
	
		/// <remarks/>
		CallingPartyUnavailable,
	
		/// <remarks/>
		CalledPartyUnavailable,
	
		/// <remarks/>
		CallingPartyHungUp,
	
		/// <remarks/>
		CalledPartyHungUp,
	
		/// <remarks/>
		CallTerminatedByController,

        /// <remarks/>
        CallNotTerminated
	}

	/// <remarks/>
	public enum CallStatus {
	
		/// <remarks/>
		CallInitial,
	
		/// <remarks/>
		CallConnected,
	
		/// <remarks/>
		CallTerminated
	}

	/// <remarks/>
	public class SessionThirdPartyCallManager {

		private SessionThirdPartyCallService sessionThirdPartyCallService;

		/// <remarks/>
		public SessionThirdPartyCallManager() {
			this.sessionThirdPartyCallService = new SessionThirdPartyCallService();
		}


		/// <remarks/>
		public void EndCall(string callId) {
			SYRIVO.Sdk.Core.ParameterValidation.Validate("callId", callId);
			sessionThirdPartyCallService.endCall(callId);
		}

		/// <remarks/>
		public CallInformation GetCallInformation(string callId) {
			SYRIVO.Sdk.Core.ParameterValidation.Validate("callId", callId);
			return sessionThirdPartyCallService.getCallInformation(callId);
		}

		/// <remarks/>
		public ThirdPartyCall MakeCall(string callingParty, string calledParty, int dialTimeoutSec, int announcementType, string eventUrl) {
			SYRIVO.Sdk.Core.ParameterValidation.Validate("callingParty", callingParty);
			SYRIVO.Sdk.Core.ParameterValidation.Validate("calledParty", calledParty);
			SYRIVO.Sdk.Core.ParameterValidation.Validate("announcementType", announcementType);
			SYRIVO.Sdk.Core.ParameterValidation.CheckNotNull("eventUrl", eventUrl);
			string callId = sessionThirdPartyCallService.makeCall(callingParty, calledParty, dialTimeoutSec, announcementType, eventUrl);
			ThirdPartyCall call = new ThirdPartyCall();
			call.CallingParty = callingParty;
			call.CalledParty = calledParty;
			call.DialTimeoutSec = dialTimeoutSec;
			call.AnnouncementType = announcementType;
			call.EventUrl = eventUrl;
			call.CallId = callId;
			return call;
		}


		/// <remarks/>
		public ThirdPartyCall MakeCall(string callingParty, string calledParty, int dialTimeoutSec, int announcementType) {
			SYRIVO.Sdk.Core.ParameterValidation.Validate("callingParty", callingParty);
			SYRIVO.Sdk.Core.ParameterValidation.Validate("calledParty", calledParty);
			SYRIVO.Sdk.Core.ParameterValidation.Validate("announcementType", announcementType);
			string callId = sessionThirdPartyCallService.makeCall(callingParty, calledParty, dialTimeoutSec, announcementType, "");
			ThirdPartyCall call = new ThirdPartyCall();
			call.CallingParty = callingParty;
			call.CalledParty = calledParty;
			call.DialTimeoutSec = dialTimeoutSec;
			call.AnnouncementType = announcementType;
			call.CallId = callId;
			return call;
		}

		/// <remarks/>
		public ThirdPartyCall MakeCall(string callingParty, string calledParty, int announcementType, string eventUrl) {
			SYRIVO.Sdk.Core.ParameterValidation.Validate("callingParty", callingParty);
			SYRIVO.Sdk.Core.ParameterValidation.Validate("calledParty", calledParty);
			SYRIVO.Sdk.Core.ParameterValidation.Validate("announcementType", announcementType);
			SYRIVO.Sdk.Core.ParameterValidation.CheckNotNull("eventUrl", eventUrl);
			string callId = sessionThirdPartyCallService.makeCall(callingParty, calledParty, 0, announcementType, eventUrl);
			ThirdPartyCall call = new ThirdPartyCall();
			call.CallingParty = callingParty;
			call.CalledParty = calledParty;
			call.AnnouncementType = announcementType;
			call.EventUrl = eventUrl;
			call.CallId = callId;
			return call;
		}

		/// <remarks/> 
		public ThirdPartyCall MakeCall(string callingParty, string calledParty, int announcementType) {
			SYRIVO.Sdk.Core.ParameterValidation.Validate("callingParty", callingParty);
			SYRIVO.Sdk.Core.ParameterValidation.Validate("calledParty", calledParty);
			SYRIVO.Sdk.Core.ParameterValidation.Validate("announcementType", announcementType);
			string callId = sessionThirdPartyCallService.makeCall(callingParty, calledParty, 0, announcementType, "");
			ThirdPartyCall call = new ThirdPartyCall();
			call.CallingParty = callingParty;
			call.CalledParty = calledParty;
			call.AnnouncementType = announcementType;
			call.CallId = callId;
			return call;
		}

		/// <remarks/>
		public ThirdPartyCall MakeCall(string callingParty, string calledParty) {
			SYRIVO.Sdk.Core.ParameterValidation.Validate("callingParty", callingParty);
			SYRIVO.Sdk.Core.ParameterValidation.Validate("calledParty", calledParty);
			string callId = sessionThirdPartyCallService.makeCall(callingParty, calledParty, 0, 0, "");
			ThirdPartyCall call = new ThirdPartyCall();
			call.CallingParty = callingParty;
			call.CalledParty = calledParty;
			call.CallId = callId;
			return call;
		}
	}

	/// <remarks/>
	public class CallInformation {

		private CallStatus callStatus;

		private System.DateTime startTime;

		private int duration;

		private CallTerminationCause callTerminationCause;

		private bool callConnected;

		/// <remarks/>
		[System.Xml.Serialization.XmlElement(ElementName="callStatus")]
		public CallStatus CallStatus {
			get {
				return this.callStatus;
			}
			set {
				this.callStatus = value;
			}
		}
    
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(ElementName="startTime")]
		public System.DateTime StartTime {
			get {
				return this.startTime;
			}
			set {
				this.startTime = value;
			}
		}
    
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(ElementName="duration")]
		public int Duration {
			get {
				return this.duration;
			}
			set {
				this.duration = value;
			}
		}
    
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(ElementName="callTerminationCause")]
		public CallTerminationCause CallTerminationCause {
			get {
				return this.callTerminationCause;
			}
			set {
				this.callTerminationCause = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElement(ElementName = "callConnected")]
		public bool CallConnected {
			get
			{
				return callConnected;
			}
			set {
				callConnected = value;
			}
		}

		/// <remarks/>
		public CallInformation() {
		}
	}

	/// <remarks/>
	public class ThirdPartyCall {
		private string callId;
		private string callingParty;
		private string calledParty;
		private SYRIVO.Sdk.Session.ThirdPartyCallCapability.CallInformation callInformation;
		private int dialTimeoutSec;
		private int announcementType;
		private string eventUrl;

		/// <remarks/>
		public string CallId {
			get {
				return callId;
			}
			set {
				callId = value;
			}
		}

		/// <remarks/>
		public string CallingParty {
			get {
				return callingParty;
			}
			set {
				callingParty = value;
			}
		}

		/// <remarks/>
		public string CalledParty {
			get {
				return calledParty;
			}
			set {
				calledParty = value;
			}
		}

		/// <remarks/>
		public SYRIVO.Sdk.Session.ThirdPartyCallCapability.CallInformation CallInformation {
			get {
				return callInformation;
			}
			set {
				callInformation = value;
			}
		}

		/// <remarks/>
		public int DialTimeoutSec {
			get {
				return dialTimeoutSec;
			}
			set {
				dialTimeoutSec = value;
			}
		}

		/// <remarks/>
		public int AnnouncementType {
			get {
				return announcementType;
			}
			set {
				announcementType = value;
			}
		}

		/// <remarks/>
		public string EventUrl {
			get {
				return eventUrl;
			}
			set {
				eventUrl = value;
			}
		}
		
		private SessionThirdPartyCallManager mySessionThirdPartyCallManager = new SessionThirdPartyCallManager();

		/// <remarks/>
		public ThirdPartyCall() {
		}

		/// <remarks/>
		public ThirdPartyCall(string callingParty, string calledParty, int dialTimeoutSec) {
			CallingParty = callingParty;
			CalledParty = calledParty;
			DialTimeoutSec = dialTimeoutSec;
		}

		/// <remarks/>
		public ThirdPartyCall(string callingParty, string calledParty, int dialTimeoutSec, string eventUrl) {
			CallingParty = callingParty;
			CalledParty = calledParty;
			DialTimeoutSec = dialTimeoutSec;
			EventUrl = eventUrl;
		}

		/// <remarks/>
		public ThirdPartyCall(string callingParty, string calledParty, string eventUrl) {
			CallingParty = callingParty;
			CalledParty = calledParty;
			EventUrl = eventUrl;
		}

		/// <remarks/>
		public ThirdPartyCall(string callingParty, string calledParty) {
			CallingParty = callingParty;
			CalledParty = calledParty;
		}

		/// <remarks/>
		public void UpdateCallStatus() {
			callInformation = mySessionThirdPartyCallManager.GetCallInformation(callId);
		}

		/// <remarks/>
		public void EndCall() {
			mySessionThirdPartyCallManager.EndCall(callId);
		}
	}
}
