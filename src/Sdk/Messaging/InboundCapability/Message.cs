namespace SYRIVO.Sdk.Messaging.InboundCapability {
    using System;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    
    /// <summary>
    /// The Message object is returned when one or more messages are retrieved from the inbox
    /// </summary>
    public class Message {
        
        /// <summary>
        /// unique identifier for this message
        /// </summary>
        private string messageId;
        
        /// <summary>
        /// keyword applied to this message
        /// </summary>
        private string keyword;
        
        /// <summary>
        /// URI of this message's sender
        /// </summary>
        private string senderUri;
        
        /// <summary>
        /// URI of this message's destination
        /// </summary>
        private string destinationUri;
        
        /// <summary>
        /// text of the message itself
        /// </summary>
        private string messageText;
        
        /// <summary>
        /// time the message was received at
        /// </summary>
        private System.DateTime receiveTime;
        
        /// <summary>
        /// unique identifier for this message
        /// </summary>
        [XmlElement(ElementName="messageId")]
        public System.String MessageId {
            // The public setter must stay: XmlSerializer fills this property from the messageId
            // element when inbox messages are deserialized, and without a setter the value would
            // stay null.
            get { return this.messageId; }
            set { this.messageId = value; }
        }
        
        /// <summary>
        /// keyword applied to this message
        /// </summary>
        [XmlElement(ElementName="keyword")]
        public System.String Keyword {
            // Like the other string properties, this stays null when its element is missing from
            // the response.
            get { return this.keyword; }
            set { this.keyword = value; }
        }
        
        /// <summary>
        /// URI of this message's sender
        /// </summary>
        [XmlElement(ElementName="senderUri")]
        public System.String SenderUri {
            get { return this.senderUri; }
            set { this.senderUri = value; }
        }
        
        /// <summary>
        /// URI of this message's destination
        /// </summary>
        [XmlElement(ElementName="destinationUri")]
        public System.String DestinationUri {
            get { return this.destinationUri; }
            set { this.destinationUri = value; }
        }
        
        /// <summary>
        /// text of the message itself
        /// </summary>
        [XmlElement(ElementName="messageText")]
        public System.String MessageText {
            // Null when the messageText element is absent; it is not replaced with an empty
            // string.
            get { return this.messageText; }
            set { this.messageText = value; }
        }
        
        /// <summary>
        /// time the message was received at
        /// </summary>
        [XmlElement(ElementName="receiveTime")]
        public System.DateTime ReceiveTime {
            // DateTime is a value type, so when the receiveTime element is missing this keeps
            // default(DateTime), which is DateTime.MinValue, rather than null.
            get { return this.receiveTime; }
            set { this.receiveTime = value; }
        }
    }
}
