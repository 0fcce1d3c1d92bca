using System.Collections.ObjectModel;

namespace SYRIVO.Sdk.Messaging.OneWayCapability
{
	/// <summary>
	/// Represents Message objects.
	/// </summary>
	public class Message
	{
		private string messageId;
		private Collection<MessageDeliveryStatus> messageDeliveryStatuses;
		private string messageText;
		private string url;


        /// <summary>
        /// This field initializer runs for every constructor. Each Message therefore creates its
        /// own manager and, through it, a service object, even if UpdateStatus is never called.
        /// </summary>
        MessagingOneWayManager myMessagingOneWayManager = new MessagingOneWayManager();

		private Collection<string> recipientUris = null;
        /// <summary>
        /// This default sender is the same literal the manager passes when no sender is given.
        /// Messages built without a from value therefore report the sender that was actually used.
        /// </summary>
        private string from = "SYRIVO Web21C";

        public Collection<string> RecipientUris
		{
			get
			{
				return recipientUris;
			}
			set
			{
				recipientUris = value;
			}
		}
		

		public string MessageId
		{
			get
			{
				return messageId;
			}
			set
			{
				messageId = value;
			}
		}
		

		public string From
		{
			get
			{
				return from;
			}
			set
			{
				from = value;
			}
		}
		

		public Collection<MessageDeliveryStatus> MessageDeliveryStatuses
		{
			get
			{
				return messageDeliveryStatuses;
			}
			set
			{
				messageDeliveryStatuses = value;
			}
		}
		

		public string MessageText
		{
			get
			{
				return messageText;
			}
			set
			{
				messageText = value;
			}
		}
		

		public string Url
		{
			get
			{
				return url;
			}
			set
			{
				url = value;
			}
		}
		

		/// <summary>
		/// The default constructor.
		/// </summary>
		public Message ()
		{
		}
		

		/// <summary>
		/// Convenience constructor, building a Message object that
		/// contains the specified recipient URI (with @domain),
		/// sender and message text.
		/// </summary>
		/// <param name="uri">The uri of one subscriber to send the message to, 
		/// including the @domain part.</param>
		/// <param name="from">What the message should say it is from.</param>
		/// <param name="messageText">The message text.</param>
		public Message(string uri, string from, string messageText)
		{
			if (recipientUris == null) 
			{
				RecipientUris = new Collection<string>();
			}
			// At this point RecipientUris refers to the collection assigned just above, so the
			// single uri becomes its only element.
			recipientUris.Add(uri);
			// The supplied from replaces the default. A null or empty value is stored as it is,
			// and this class applies no fallback.
			From = from;
			MessageText = messageText;
		}
		
		/// <summary>
		/// sets a message text to send.
		/// </summary>
		/// <param name="messageText">The message text.</param>
        public Message(string messageText)
        {
            // This constructor leaves RecipientUris null. Recipients have to be assigned before
            // the message is sent.
            MessageText = messageText;
        }	

		
		/// <summary>
		/// Convenience constructor, building a Message object that
		/// contains the specified recipient URI (with @domain) and
		/// message text. The message is sent from the SYRIVO Web21C account.
		/// </summary>
		/// <param name="uri">The uri of one subscriber to send the message to, 
		/// including the @domain part.</param>
		/// <param name="messageText">The message text.</param>
		public Message(string uri, string messageText)
		{
			if (recipientUris == null) 
			{
				RecipientUris = new Collection<string>();
			}
			recipientUris.Add(uri);
			MessageText = messageText;
		}


		/// <summary>
		/// Convenience constructor, building a Message object out of a list
		/// of recipients and message text, using defaults for the other fields.
		/// 
		/// The message is sent from the SYRIVO Web21C account.
		/// </summary>
		/// <param name="recipientUris">The uris of the recipients to send the
		/// message to, including @domain. Lists the uris in a Collection of strings.</param>
		/// <param name="messageText">The message body of the text message that 
		/// is to be send</param>
		public Message(Collection<string> recipientUris, string messageText)
		{
			// The given collection is stored as it is. A null collection is accepted here and only
			// fails when validated at send time.
			RecipientUris = recipientUris;
			MessageText = messageText;
		}

		
		/// <summary>
		/// Convenience constructor, building a Message object out of a list
		/// of recipients, message text and message originator, using a default for the
		/// remaining field.
		/// </summary>
		/// <param name="recipientUris">The uris of the recipients to send the
		/// message to, including @domain. Lists the uris in a Collection of strings.</param>
		/// <param name="messageText">The message body of the text message that 
		/// is to be send.</param>
		/// <param name="from">The telephone number that the message sender wishes
		/// the message to appear to be from. If blank or not a valid telephone number, 
		/// the system will use the default From address.</param>
		public Message(Collection<string> recipientUris, string messageText, string from)
		{
			RecipientUris = recipientUris;
			MessageText = messageText;
			// From is assigned last and overrides the default sender. With this overload the
			// default is never kept.
			From = from;
		}

		/// <summary>
		/// Gets the status of the messages.
		/// </summary>
		public void UpdateStatus()
		{
			// MessageId must already be set by a send. Each call queries the service again and
			// replaces any statuses stored earlier.
			messageDeliveryStatuses = myMessagingOneWayManager.GetMessageDeliveryStatuses(messageId);
		}
	}
}
