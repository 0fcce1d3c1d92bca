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
        public string Url {
            get {
                string url = base.Url;
                return url;
            }
            set {
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public bool UseDefaultCredentials {
            get {
                bool useDefault = base.UseDefaultCredentials;
                return useDefault;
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
            object[] parameters;
            try {
                string methodName = "endCall";
                parameters = new object[1];
                parameters[0] = callId;
                results = this.Invoke(methodName, parameters);
            }
            catch (System.Web.Services.Protocols.SoapException soapException) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(soapException);
            }
            string status = (string)(results[0]);
            return status;
        }
        
        /// <remarks/>
        private void OnendCallOperationCompleted(object arg) {
            bool noHandler = this.endCallCompleted == null;
            if ((noHandler == false)) {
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
            bool notCreated = this.endCallOperationCompleted == null;
            if ((notCreated == true)) {
                this.endCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnendCallOperationCompleted);
            }
            string methodName = "endCall";
            object[] parameters = new object[1];
            parameters[0] = callId;
            this.InvokeAsync(methodName, parameters, this.endCallOperationCompleted, userState);
        }
        
        /// <remarks/>
        public event getCallInformationCompletedEventHandler getCallInformationCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/10/Session/ThirdPartyCall#getCallInformation", RequestNamespace="http://sdk.bt.com/2007/10/Session/ThirdPartyCall", ResponseNamespace="http://sdk.bt.com/2007/10/Session/ThirdPartyCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("callInformation")]
        public CallInformation getCallInformation(string callId) {
            object[] results = null;
            object[] parameters;
            try {
                string methodName = "getCallInformation";
                parameters = new object[1];
                parameters[0] = callId;
                results = this.Invoke(methodName, parameters);
            }
            catch (System.Web.Services.Protocols.SoapException soapException) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(soapException);
            }
            CallInformation information = ((CallInformation)(results[0]));
            return information;
        }
        
        /// <remarks/>
        private void OngetCallInformationOperationCompleted(object arg) {
            bool noHandler = this.getCallInformationCompleted == null;
            if ((noHandler == false)) {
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
            bool notCreated = this.getCallInformationOperationCompleted == null;
            if ((notCreated == true)) {
                this.getCallInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCallInformationOperationCompleted);
            }
            string methodName = "getCallInformation";
            object[] parameters = new object[1];
            parameters[0] = callId;
            this.InvokeAsync(methodName, parameters, this.getCallInformationOperationCompleted, userState);
        }
        
        /// <remarks/>
        public event makeCallCompletedEventHandler makeCallCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://sdk.bt.com/2007/10/Session/ThirdPartyCall#makeCall", RequestNamespace="http://sdk.bt.com/2007/10/Session/ThirdPartyCall", ResponseNamespace="http://sdk.bt.com/2007/10/Session/ThirdPartyCall", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("callId")]
        public string makeCall(string callingParty, string calledParty, int dialTimeoutSec, int announcementType, string eventUrl) {
            object[] results = null;
            object[] parameters;
            try {
                string methodName = "makeCall";
                parameters = new object[5];
                parameters[0] = callingParty;
                parameters[1] = calledParty;
                parameters[2] = dialTimeoutSec;
                parameters[3] = announcementType;
                parameters[4] = eventUrl;
                results = this.Invoke(methodName, parameters);
            }
            catch (System.Web.Services.Protocols.SoapException soapException) {
                throw SYRIVO.Sdk.Core.ExceptionResolver.Instance.DeriveException(soapException);
            }
            string callId = (string)(results[0]);
            return callId;
        }
        
        /// <remarks/>
        private void OnmakeCallOperationCompleted(object arg) {
            bool noHandler = this.makeCallCompleted == null;
            if ((noHandler == false)) {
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
            bool notCreated = this.makeCallOperationCompleted == null;
            if ((notCreated == true)) {
                this.makeCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmakeCallOperationCompleted);
            }
            string methodName = "makeCall";
            object[] parameters = new object[5];
            parameters[0] = callingParty;
            parameters[1] = calledParty;
            parameters[2] = dialTimeoutSec;
            parameters[3] = announcementType;
            parameters[4] = eventUrl;
            this.InvokeAsync(methodName, parameters, this.makeCallOperationCompleted, userState);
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
                    string result = ((string)(this.results[0]));
                    return result;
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
                    CallInformation result = ((CallInformation)(this.results[0]));
                    return result;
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
                    string result = ((string)(this.results[0]));
                    return result;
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
			string end_call = sessionThirdPartyCallService.endCall(callId);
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
				CallStatus result = this.callStatus;
				return result;
			}
			set {
				this.callStatus = value;
			}
		}
    
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(ElementName="startTime")]
		public System.DateTime StartTime {
			get {
				System.DateTime result = this.startTime;
				return result;
			}
			set {
				this.startTime = value;
			}
		}
    
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(ElementName="duration")]
		public int Duration {
			get {
				int result = this.duration;
				return result;
			}
			set {
				this.duration = value;
			}
		}
    
		/// <remarks/>
		[System.Xml.Serialization.XmlElement(ElementName="callTerminationCause")]
		public CallTerminationCause CallTerminationCause {
			get {
				CallTerminationCause result = this.callTerminationCause;
				return result;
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
				bool result = callConnected;
				return result;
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
				string result = callId;
				return result;
			}
			set {
				callId = value;
			}
		}

		/// <remarks/>
		public string CallingParty {
			get {
				string result = callingParty;
				return result;
			}
			set {
				callingParty = value;
			}
		}

		/// <remarks/>
		public string CalledParty {
			get {
				string result = calledParty;
				return result;
			}
			set {
				calledParty = value;
			}
		}

		/// <remarks/>
		public SYRIVO.Sdk.Session.ThirdPartyCallCapability.CallInformation CallInformation {
			get {
				SYRIVO.Sdk.Session.ThirdPartyCallCapability.CallInformation result = callInformation;
				return result;
			}
			set {
				callInformation = value;
			}
		}

		/// <remarks/>
		public int DialTimeoutSec {
			get {
				int result = dialTimeoutSec;
				return result;
			}
			set {
				dialTimeoutSec = value;
			}
		}

		/// <remarks/>
		public int AnnouncementType {
			get {
				int result = announcementType;
				return result;
			}
			set {
				announcementType = value;
			}
		}

		/// <remarks/>
		public string EventUrl {
			get {
				string result = eventUrl;
				return result;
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
			SYRIVO.Sdk.Session.ThirdPartyCallCapability.CallInformation info = mySessionThirdPartyCallManager.GetCallInformation(callId);
			callInformation = info;
		}

		/// <remarks/>
		public void EndCall() {
			mySessionThirdPartyCallManager.EndCall(callId);
		}
	}
}
