namespace SYRIVO.Sdk.Messaging.InboundCapability
{
    using System.Collections.ObjectModel;
    
    /// <summary>
    /// The OutboundMessage object is both an input and output of the SendMessage and SendMessageWithEventing operations.
    /// For instance, when the returned messageId is required it can be obtained from this object.
    /// <p/>
    /// Because the OutboundMessage object is used as both an input and an output, different combinations of the properties
    /// can be used. For instance, MessageText and RecipientUris can be set (and MessageId set as an output) or
    /// MessageId and MessageDeliveryStatuses could be set as both an input (for retrieving delivery receipts) and an output.
    /// </summary>
    public class OutboundMessage {

        /// <summary>
        /// MessagingInboundManager object
        /// </summary>
        private MessagingInboundManager myMessagingInboundManager = new MessagingInboundManager();
        
        /// <summary>
        /// Id message
        /// </summary>
        private string messageId;
        
        /// <summary>
        /// URL
        /// </summary>
        private string url;
        
        /// <summary>
        /// A Collection of MessageDeliveryStatus objects
        /// </summary>
        private Collection<MessageDeliveryStatus> messageDeliveryStatuses;
        
        /// <summary>
        /// Collection of strings representing recipient URIs
        /// </summary>
        private Collection<string> recipientUris = null;

        /// <summary>
        /// Text of the message
        /// </summary>
        private string messageText;
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public OutboundMessage() { }
        
        /// <summary>
        /// Initializes a new OutboundMessage object and adds a single recipient to the RecipientUris collection and
        /// assigns a message body.
        /// </summary>
        /// <param name="uri">Recipients URI - Destination addresses can be given explicitly as a URI of the form tel:+number.</param>
        /// <param name="messageText">The text of the message to be sent.</param>
        public OutboundMessage(string uri, string messageText) {
            // The field starts null, so a collection has to exist before the Add below or it would
            // throw NullReferenceException.
            if (this.recipientUris == null) {
                this.RecipientUris = new Collection<string>();
            }
            // This writes through the field that the RecipientUris property just set, so the URI
            // lands in the same collection. A null uri is added as it is.
            this.recipientUris.Add(uri);
            this.MessageText = messageText;
        }

        /// <summary>
        /// Initializes a new OutboundMessage object and assigns a message body.
        /// </summary>
        /// <param name="messageText">The text of the message to be sent.</param>
        public OutboundMessage(string messageText) {          
            // RecipientUris stays null with this constructor, so a caller's RecipientUris.Add
            // throws until a collection is assigned.
            this.MessageText = messageText;
        }
        
        /// <summary>
        /// Initializes a new OutboundMessage object, assigns a collection of recipientURIs
        /// and assigns a message body.
        /// </summary>
        /// <param name="recipientUris">Recipients URI - Destination addresses can be given explicitly as a URI of the form tel:+number.
        /// </param>
        /// <param name="messageText">The text of the message to be sent.</param>
        public OutboundMessage(Collection<string> recipientUris, string messageText) {
            // The caller's collection is stored by reference, not copied, so later edits on either
            // side show up in both. Null is accepted.
            this.RecipientUris = recipientUris;
            this.MessageText = messageText;
        }
        
        /// <summary>
        /// Updates the information in the MessageDeliveryStatuses into the corresponding Collection of
        /// MessageDeliveryStatus objects in the OutboundMessage which update the status for the messageId.
        /// </summary>
        public void UpdateStatus() {
            // Get new messageDeliveryStatuses
            this.messageDeliveryStatuses = this.myMessagingInboundManager.GetMessageDeliveryStatuses(this.messageId);
        }
        
        /// <summary>
        /// The identifier of the outbound message
        /// </summary>
        public string MessageId {
            // UpdateStatus queries delivery statuses with this value, so it has to be set before
            // UpdateStatus is called.
            get { return this.messageId; }
            set { this.messageId = value; }
        }

        /// <summary>
        /// URL
        /// </summary>
        public string Url {
            get { return this.url; }
            set { this.url = value; }
        }

        /// <summary>
        /// A Collection of MessageDeliveryStatus objects
        /// </summary>
        public Collection<MessageDeliveryStatus> MessageDeliveryStatuses {
            // UpdateStatus replaces this whole collection, so a reference taken before an update
            // still points at the old statuses.
            get { return this.messageDeliveryStatuses; }
            set { this.messageDeliveryStatuses = value; }
        }
        
        /// <summary>
        /// Collection of strings representing recipient URIs
        /// </summary>
        public Collection<string> RecipientUris {
            get { return this.recipientUris; }
            set { this.recipientUris = value; }
        }
        
        /// <summary>
        /// The text of the message
        /// </summary>
        public string MessageText {
            get { return this.messageText; }
            set { this.messageText = value; }
        }
    }
}
