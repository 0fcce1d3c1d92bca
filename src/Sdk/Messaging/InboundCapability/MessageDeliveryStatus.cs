namespace SYRIVO.Sdk.Messaging.InboundCapability {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    
    /// <summary>
    /// The MessageDeliveryStatus object contains information about the delivery status of an outbound message
    /// when delivery receipts are requested by the application. As well as the status of the message, it contains
    /// the recipients URI.
    /// </summary>
    public class MessageDeliveryStatus {
        /// <summary>
        /// URI for the user
        /// </summary>
        private string destinationUri;
        
        /// <summary>
        /// Message status
        /// </summary>
        private MessageStatus messageStatus;
        
        /// <summary>
        /// User's URI
        /// </summary>
        [XmlElement(ElementName="destinationUri")]
        public string DestinationUri {
            // getMessageDeliveryStatuses returns one of these per entry, and this URI is the only
            // thing here that ties a status to its recipient.
            get { return this.destinationUri; }
            set { this.destinationUri = value; }
        }
        
        /// <summary>
        /// Message status
        /// </summary>
        [XmlElement(ElementName="messageStatus")]
        public MessageStatus MessageStatus {
            // The public setter is what lets XmlSerializer assign this from the messageStatus
            // element.
            get { return this.messageStatus; }
            set { this.messageStatus = value; }
        }
    }
}
