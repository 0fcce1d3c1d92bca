using System.Collections.ObjectModel;
using SYRIVO.Sdk.Core;


namespace SYRIVO.Sdk.Messaging.OneWayCapability
{
	/// <summary>
	/// Summary description for MessagingOneWayManager.
	/// </summary>
	public class MessagingOneWayManager
	{
		private MessagingOneWayService messagingOneWayService;
		
		/// <summary>
		/// Create a new MessagingOneWayManager object.
		/// </summary>
		public MessagingOneWayManager ()
		{
			// One service object per manager. Since every Message creates its own manager, each
			// Message also creates a service.
			messagingOneWayService = new MessagingOneWayService();
		}
		
		
		/// <summary>
		/// Send a one-way message to one or more subscribers, specifying who the message should appear to be from.
		/// 
		/// If the send is successful, the messageId  field of the supplied message is updated to include the messageId returned from the service.
		/// </summary>
		/// <param name="recipients">The recipients to send the message to.</param>
		/// <param name="from">What the message should say it is from.</param>
		/// <param name="messageText">The message text.</param>
		/// <returns>A Message object, fully populated based on the passed data.</returns>
		public Message SendMessage(Collection<string> recipients, string from, string messageText)
		{
			// Unlike the overloads without a sender, these check from as well, so an explicit
			// sender can't be null here.
			ParameterValidation.ValidateCollectionAndElements("recipients", recipients);
			ParameterValidation.Validate("from", from);
			ParameterValidation.Validate("messageText", messageText);
		
			// The send happens before the result is built. If it throws, no Message is returned.
			string messageId = messagingOneWayService.sendMessage(recipients, from, messageText);
		
			// A new Message is built rather than reusing an argument. Its constructor creates a
			// further manager of its own for UpdateStatus.
			Message result = new Message();
		
			result.RecipientUris = recipients;
			result.From = from;
			result.MessageText = messageText;
			result.MessageId = messageId;
		
			return result;
		}
		
		
		/// <summary>
		/// Send a one-way message to a subscriber, specifying who the message should appear to be from.
		/// 
		/// If the send is successful, the messageId  field of the supplied message is updated to include the messageId returned from the service.
		/// </summary>
		/// <param name="recipient">Who to send the message to.</param>
		/// <param name="from">What the message should say it is from.</param>
		/// <param name="messageText">The message text.</param>
		/// <returns>A Message object, fully populated based on the passed data.</returns>
		public Message SendMessage(string recipient, string from, string messageText)
		{
			ParameterValidation.Validate("recipient", recipient);
			ParameterValidation.Validate("from", from);
			ParameterValidation.Validate("messageText", messageText);
		
			// The service only takes a collection, so the single recipient is wrapped in a new
			// one-element collection, which the result also keeps.
			Collection<string> localRecipients = new Collection<string>();
			localRecipients.Add(recipient);
			string messageId = messagingOneWayService.sendMessage(localRecipients, from, messageText);
		
			Message result = new Message();
		
			result.RecipientUris = localRecipients;
			result.From = from;
			result.MessageText = messageText;
			result.MessageId = messageId;
		
			return result;
		}


		/// <summary>
		/// Send a one-way message to one or more subscribers.
		/// 
		/// If the send is successful, the messageId  field of the supplied message is updated to include the messageId returned from the service.
		/// </summary>
		/// <param name="recipients">The recipients to send the message to.</param>
		/// <param name="messageText">The message text.</param>
		/// <returns>A Message object, fully populated based on the passed data.</returns>
		public Message SendMessage(Collection<string> recipients, string messageText)
		{
			ParameterValidation.ValidateCollectionAndElements("recipients", recipients);
			ParameterValidation.Validate("messageText", messageText);
		
			// The sender passed here is the same literal as Message's default From. The result
			// below leaves From unset, so it still reports "SYRIVO Web21C".
			string messageId = messagingOneWayService.sendMessage(recipients, "SYRIVO Web21C", messageText);
		
			Message result = new Message();
		
			// From is deliberately not assigned; the Message default already matches the sender
			// used for the send.
			result.RecipientUris = recipients;
			result.MessageText = messageText;
			result.MessageId = messageId;
		
			return result;
		}
		
		
		/// <summary>
		/// Send a one-way message to a subscriber.
		/// 
		/// If the send is successful, the messageId  field of the supplied message is updated to include the messageId returned from the service.
		/// </summary>
		/// <param name="recipient">Who to send the message to.</param>
		/// <param name="messageText">The message text.</param>
		/// <returns>A Message object, fully populated based on the passed data.</returns>
		public Message SendMessage(string recipient, string messageText)
		{
			ParameterValidation.Validate("recipient", recipient);
			ParameterValidation.Validate("messageText", messageText);
		
			Collection<string> localRecipients = new Collection<string>();
			localRecipients.Add(recipient);
			string messageId = messagingOneWayService.sendMessage(localRecipients, "SYRIVO Web21C", messageText);
		
			Message result = new Message();
		
			result.RecipientUris = localRecipients;
			result.MessageText = messageText;
			result.MessageId = messageId;
		
			return result;
		}
		
		
		/// <summary>
		/// Send a one-way message to a subscriber. The message to send is specified using the Message object.
		/// 
		/// The Message object must contain valid data.
		/// 
		/// If the send is successful, the messageId  field of the supplied message is updated to include the messageId returned from the service.
		/// </summary>
		/// <param name="message">The Message object specifying the message fields.</param>
		/// <returns>The Message object passed in, with the MesssageId field of the Message object updated with the 
		/// value returned from the service.</returns>
		public Message SendMessage(Message message)
		{
			// Only the reference is checked. RecipientUris, From and MessageText are passed
			// through unvalidated, so a null From set on the message reaches the service as null.
			ParameterValidation.Validate("message", message);
		
			// The supplied object is updated in place and returned. If the send throws, MessageId
			// keeps its previous value.
			message.MessageId = messagingOneWayService.sendMessage(message.RecipientUris, message.From, message.MessageText);
		
			return message;
		}
		
		
		/// <summary>
		/// Send a one-way message to one or more subscribers, requesting that the SDP
		/// POSTs message delivery status notifications to a URL of your choosing.
		/// 
		/// If the send is successful, the messageId  field of the supplied message is updated to include the messageId returned from the service.
		/// </summary>
		/// <param name="recipients">The recipients to send the message to.</param>
		/// <param name="from">What the message should say it is from.</param>
		/// <param name="messageText">The message text.</param>
		/// <param name="url">The URL that is to be used for callbacks.</param>
		/// <returns>A Message object, fully populated based on the passed data.</returns>
		public Message SendMessageWithEventing(Collection<string> recipients, string from, string messageText, string url)
		{
			// The callback url is checked with the other fields before the eventing send is made.
			ParameterValidation.ValidateCollectionAndElements("recipients", recipients);
			ParameterValidation.Validate("from", from);
			ParameterValidation.Validate("messageText", messageText);
			ParameterValidation.Validate("url", url);
		
			// The eventing call passes the url, so delivery notifications are posted to it, and
			// the id it returns is stored on the result.
			string messageId = messagingOneWayService.sendMessageWithEventing(recipients, from, messageText, url);
		
			Message result = new Message();
		
			result.RecipientUris = recipients;
			result.From = from;
			result.MessageText = messageText;
			result.Url = url;
			result.MessageId = messageId;
		
			return result;
		}
		
		
		/// <summary>
		/// Send a one-way message to a subscriber, requesting that the SDP
		/// POSTs message delivery status notifications to a URL of your choosing.
		/// 
		/// If the send is successful, the messageId  field of the supplied message is updated to include the messageId returned from the service.
		/// </summary>
		/// <param name="recipient">Who to send the message to.</param>
		/// <param name="from">What the message should say it is from.</param>
		/// <param name="messageText">The message text.</param>
		/// <param name="url">The URL that is to be used for callbacks.</param>
		/// <returns>A Message object, fully populated based on the passed data.</returns>
		public Message SendMessageWithEventing(string recipient, string from, string messageText, string url)
		{
			ParameterValidation.Validate("recipient", recipient);
			ParameterValidation.Validate("from", from);
			ParameterValidation.Validate("messageText", messageText);
			ParameterValidation.Validate("url", url);
		
			Collection<string> localRecipients = new Collection<string>();
			localRecipients.Add(recipient);
			string messageId = messagingOneWayService.sendMessageWithEventing(localRecipients, from, messageText, url);
		
			Message result = new Message();
		
			result.RecipientUris = localRecipients;
			result.From = from;
			result.MessageText = messageText;
			result.Url = url;
			result.MessageId = messageId;
		
			return result;
		}


		/// <summary>
		/// Send a one-way message to one or more subscribers, requesting that the SDP
		/// POSTs message delivery status notifications to a URL of your choosing.
		/// 
		/// If the send is successful, the messageId  field of the supplied message is updated to include the messageId returned from the service.
		/// </summary>
		/// <param name="recipients">The recipients to send the message to.</param>
		/// <param name="messageText">The message text.</param>
		/// <param name="url">The URL that is to be used for callbacks.</param>
		/// <returns>A Message object, fully populated based on the passed data.</returns>
		public Message SendMessageWithEventing(Collection<string> recipients, string messageText, string url)
		{
			ParameterValidation.ValidateCollectionAndElements("recipients", recipients);
			ParameterValidation.Validate("messageText", messageText);
			ParameterValidation.Validate("url", url);
		
			// As with the non-eventing overloads, the default sender literal is passed here and
			// matches Message's From default.
			string messageId = messagingOneWayService.sendMessageWithEventing(recipients, "SYRIVO Web21C", messageText, url);
		
			Message result = new Message();
		
			result.RecipientUris = recipients;
			result.MessageText = messageText;
			result.Url = url;
			result.MessageId = messageId;
		
			return result;
		}
		
		
		/// <summary>
		/// Send a one-way message to a subscriber, requesting that the SDP
		/// POSTs message delivery status notifications to a URL of your choosing.
		/// 
		/// If the send is successful, the messageId  field of the supplied message is updated to include the messageId returned from the service.
		/// </summary>
		/// <param name="recipient">Who to send the message to.</param>
		/// <param name="messageText">The message text.</param>
		/// <param name="url">The URL that is to be used for callbacks.</param>
		/// <returns>A Message object, fully populated based on the passed data.</returns>
		public Message SendMessageWithEventing(string recipient, string messageText, string url)
		{
			ParameterValidation.Validate("recipient", recipient);
			ParameterValidation.Validate("messageText", messageText);
			ParameterValidation.Validate("url", url);
		
			Collection<string> localRecipients = new Collection<string>();
			localRecipients.Add(recipient);
			string messageId = messagingOneWayService.sendMessageWithEventing(localRecipients, "SYRIVO Web21C", messageText, url);
		
			Message result = new Message();
		
			result.RecipientUris = localRecipients;
			result.MessageText = messageText;
			result.Url = url;
			result.MessageId = messageId;
		
			return result;
		}
		/// <summary>
		/// Get the status of each message.
		/// </summary>
		/// <param name="messageId">The id of the message to check the sending status for.</param>
		/// <returns>Collection&lt;MessageDeliveryStatus&gt;</returns>
		public Collection<MessageDeliveryStatus> GetMessageDeliveryStatuses(string messageId)
		{
			// The id must come from one of the sends above. Each call asks the service again, and
			// nothing is cached.
			ParameterValidation.Validate("messageId", messageId);
		
			return messagingOneWayService.getMessageDeliveryStatuses(messageId);
		}
	}
}
