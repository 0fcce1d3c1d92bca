namespace SYRIVO.Sdk.Messaging.InboundCapability {
    using System.Collections.ObjectModel;
    using SYRIVO.Sdk.Core;
    
    /// <summary>
    /// Manager class that encapsulates sending and receiving messages to the messaging network via the Inbound API
    /// 
    /// <example><h4>Example:</h4><code>
    /// <![CDATA[// create manager object
    /// MessagingInboundManager mimMgr = new MessagingInboundManager();]]>
    /// </code></example>
    /// </summary>
    public class MessagingInboundManager {
        /// <summary>
        /// Service object
        /// </summary>
        private MessagingInboundService messagingInboundService;
        
        /// <summary>
        /// Default constructor -
        /// creates the service object
        /// </summary>
        public MessagingInboundManager() {
            // Each manager builds and keeps its own service object, and every call below goes
            // through that one instance.
            this.messagingInboundService = new MessagingInboundService();
        }
        
        /// <summary>
        /// Send a message with text to a list of recipients
        /// 
        /// <example><h4>Example:</h4><code>
        /// <![CDATA[// create manager object
        /// MessagingInboundManager manager = new MessagingInboundManager();
        ///
        /// // create recipients collection
        /// Collection<string> recipients = new Collection<string>();
        /// recipients.Add("tel:+447700900001");
        /// recipients.Add("tel:+447700900002");
        /// 
        /// // send message
        /// OutboundMessage outboundMessage = manager.SendMessage(recipients, "Hello World!");]]>
        /// </code></example>
        /// </summary>
        /// <param name="recipients">A Collection containing the URIs of the destination addresses
        /// to which this message will be sent. Addresses must be in the form tel:+number.</param>
        /// <param name="messageText">The text of the message to be sent.</param>
        /// <returns>An OutboundMessage object.</returns>
        public OutboundMessage SendMessage(Collection<string> recipients, string messageText) {
            // The checks run before the service call, so a rejected argument throws before
            // anything is sent.
            ParameterValidation.ValidateCollectionAndElements("recipients", recipients);
            ParameterValidation.Validate("messageText", messageText);
            
            
            // If the send throws, no OutboundMessage is built and the exception reaches the
            // caller.
            string messageId = messagingInboundService.sendMessage(recipients, messageText);
                                    
            // The result holds the caller's recipients collection as given, together with the
            // identifier the service returned.
            OutboundMessage outboundMessage = new OutboundMessage(){RecipientUris = recipients, 
                                                            MessageText = messageText, MessageId = messageId};
            return outboundMessage;
        }
        
        // send a message without eventing
        /// <summary>
        /// Send a message with text to a list of recipients.
        /// 
        /// <example><h4>Example:</h4><code>
        /// <![CDATA[// create manager object
        /// MessagingInboundManager manager = new MessagingInboundManager();
        ///
        /// // create recipients collection
        /// Collection<string> recipients = new Collection<string>();
        /// recipients.Add("tel:+447700900001");
        /// recipients.Add("tel:+447700900002");
        ///
        /// string msgBodyText = "This is my message";
        ///
        /// OutboundMessage omess = new OutboundMessage(recipients, msgBodyText);
        ///
        /// // Send the message
        /// manager.SendMessage(omess);]]>
        /// </code></example>
        /// </summary>
        /// <param name="message">An OutboundMessage object containing the recipients and message content.</param>
        /// <returns>OutboundMessage object.</returns>
        public OutboundMessage SendMessage(OutboundMessage message) {
            // Only the message reference is checked here. Its RecipientUris and MessageText go to
            // the service without the per-field checks that the other overloads make.
            ParameterValidation.Validate("message", message);
            
            // The caller's object is updated in place and returned, so the argument and the result
            // are the same instance. If the send throws, MessageId keeps its previous value.
            message.MessageId = messagingInboundService.sendMessage(message.RecipientUris, message.MessageText);
                                    
            return message;
        }
        
        /// <summary>
        /// Send a message with text to a single recipient
        /// 
        /// <example><h4>Example:</h4><code>
        /// <![CDATA[// create manager object
        /// MessagingInboundManager manager = new MessagingInboundManager();
        /// 
        /// // send message
        /// OutboundMessage outboundMessage = manager.SendMessage("tel:+447700900001", "Hello World!");]]>
        /// </code></example>
        /// </summary>
        /// <param name="recipient">String containing the URI of the destination address.
        /// to which this message will be sent. Addresses must be in the form tel:+number.</param>
        /// <param name="messageText">The text of the message to be sent.</param>
        /// <returns>OutboundMessage object.</returns>
        public OutboundMessage SendMessage(string recipient, string messageText) {
            ParameterValidation.Validate("recipient", recipient);
            ParameterValidation.Validate("messageText", messageText);
            // The service only takes a collection, so the single recipient is wrapped in a new
            // one-element collection. The returned message holds that new collection.
            Collection<string> recipientURIs = new Collection<string>();
            recipientURIs.Add(recipient);

            string messageId = messagingInboundService.sendMessage(recipientURIs, messageText);
                                    
            OutboundMessage outboundMessage = new OutboundMessage(){RecipientUris = recipientURIs, 
                                                            MessageText = messageText, MessageId = messageId};
            return outboundMessage;
        }
                
        /// <summary>
        /// Send a message with text to a list of recipients. This operation also allows delivery receipts to be
        /// returned for this message.
        /// 
        /// <example><h4>Example:</h4><code>
        /// <![CDATA[// create manager object
        /// MessagingInboundManager manager = new MessagingInboundManager();
        ///
        /// // create recipients collection
        /// Collection<string> recipients = new Collection<string>();
        /// recipients.Add("tel:+447700900001");
        /// recipients.Add("tel:+447700900002");
        /// 
        /// string myURL = "http://example.com";
        /// 
        /// // send message with eventing
        /// OutboundMessage outboundMessage = manager.SendMessageWithEventing(recipients, "Hello World!", myURL);]]>
        /// </code></example>
        /// </summary>
        /// <param name="recipients">A Collection containing the URIs of the destination addresses
        /// to which this message will be sent. Addresses must be in the form tel:+number.</param>
        /// <param name="messageText">The text of the message to be sent.</param>
        /// <param name="url">The URL that identifies the resource at the application where a notification call will be sent
        /// by the messaging service to notify the application of an event, such as a delivery receipt.</param>
        /// <returns>OutboundMessage object.</returns>
        public OutboundMessage SendMessageWithEventing(Collection<string> recipients, string messageText, string url) {
            // The callback url is checked along with the recipients and text, so the eventing send
            // never goes out without a callback address.
            ParameterValidation.ValidateCollectionAndElements("recipients", recipients);
            ParameterValidation.Validate("messageText", messageText);
            ParameterValidation.Validate("url", url);
            
            
            
            // This uses the eventing variant of the service call. The url is passed with the
            // message so that status notifications can reach it.
            string messageId = messagingInboundService.sendMessageWithEventing(recipients, messageText, url);
                                    
            OutboundMessage outboundMessage = new OutboundMessage(){RecipientUris = recipients, 
                                                            MessageText = messageText, Url = url, MessageId = messageId};
            return outboundMessage;
        }

        // Send a message with text to a single recipient and request delivery status
        /// <summary>
        /// Send a message with text to a single recipient. This operation also allows delivery receipts to be
        /// returned for this message.
        /// 
        /// <example><h4>Example:</h4><code>
        /// <![CDATA[// create manager object
        /// MessagingInboundManager manager = new MessagingInboundManager();
        ///
        /// string myURL = "http://example.com";
        /// 
        /// // send message with eventing
        /// OutboundMessage outboundMessage = manager.SendMessageWithEventing("tel:+447700900001", "Hello World!", myURL);]]>
        /// </code></example>
        /// </summary>
        /// <param name="recipient">String containing the URI of the destination address
        /// to which this message will be sent. Addresses must be in the form tel:+number.</param>
        /// <param name="messageText">The text of the message to be sent.</param>
        /// <param name="url">The URL that identifies the resource at the application where a notification call will be sent
        /// by the messaging service to notify the application of an event, such as a delivery receipt.</param>
        /// <returns>OutboundMessage object.</returns>
        public OutboundMessage SendMessageWithEventing(string recipient, string messageText, string url) {
            ParameterValidation.Validate("recipient", recipient);
            ParameterValidation.Validate("messageText", messageText);
            ParameterValidation.Validate("url", url);
                        
            Collection<string> recipientURIs = new Collection<string>();
            recipientURIs.Add(recipient);
            // The one-element collection built above is both sent and stored in the result, the
            // same as in the non-eventing single-recipient overload.
            string messageId = messagingInboundService.sendMessageWithEventing(recipientURIs, messageText, url);
                                    
            OutboundMessage outboundMessage = new OutboundMessage(){RecipientUris = recipientURIs, 
                                                            MessageText = messageText, Url = url, MessageId = messageId};
            return outboundMessage;
        }
        
        /// <summary>
        /// Gets status of message delivery to an individual based on the identifier returned as part of the send message
        /// operation. This information is made up of a destination URI and a message status.
        /// 
        /// <example><h4>Example:</h4><code>
        /// <![CDATA[// create manager object
        /// MessagingInboundManager manager = new MessagingInboundManager();
        /// 
        ///
        /// // send message with eventing
        /// OutboundMessage outboundMessage = manager.SendMessageWithEventing("tel:+447700900001", "Hello World!", "http://example.com");
        /// 
        /// // message status retrieval
        /// Collection<MessageDeliveryStatus> mydels = manager.GetMessageDeliveryStatuses(outboundMessage.MessageId);
        /// 
        /// foreach(MessageDeliveryStatus delivery_status in mydels)
        /// {
        ///   string messageStatus = delivery_status.MessageStatus.ToString();
        ///   string destinationUri = delivery_status.DestinationUri;
        /// }]]>
        /// </code></example>
        /// </summary>
        /// <param name="messageId">The identifier of the outbound message.</param>
        /// <returns>A Collection of MessageDeliveryStatus objects, each containing information relevant to the delivery
        /// status of this message to an individual.</returns>
        public Collection<MessageDeliveryStatus> 
        GetMessageDeliveryStatuses(string messageId) {
            // The messageId must be one returned by a send. It is checked here before the service
            // is queried.
            ParameterValidation.Validate("messageId", messageId);
            
            return messagingInboundService.getMessageDeliveryStatuses(messageId);
        }
        
        /// <summary>
        /// Return a Collection of all messages that have been received. Note that outbound messages will never be
        /// returned using this operation.
        ///
        /// <example><h4>Example:</h4><code>
        /// <![CDATA[// create manager object
        /// MessagingInboundManager manager = new MessagingInboundManager();
        /// 
        /// // collection of received messages   
        /// Collection<Message> myMsgs = manager.GetReceivedMessages();]]>
        /// </code></example>
        /// </summary>
        /// <returns>A Collection of Message objects, each containing all relevant information about a received message.</returns>
        public Collection<Message> GetReceivedMessages() {
            
            // This overload passes an empty keyword. The keyword overload below accepts that
            // value, so GetReceivedMessages("") gives the same result as this call.
            return messagingInboundService.getReceivedMessages("");
            
        }
        
        /// <summary>
        /// Return a filtered Collection of Message objects which match a specific keyword provided.
        ///
        /// <example><h4>Example:</h4><code>
        /// <![CDATA[// create manager object
        /// MessagingInboundManager mgr = new MessagingInboundManager();
        ///
        /// // collection of received messages   
        /// Collection<Message> myKeywordMsgs = mgr.GetReceivedMessages("myKeyword");]]>
        /// </code></example>
        /// </summary>
        /// <param name="keyword">The keyword for which to filter on.</param>
        /// <returns>A Collection of Message objects, each containing all relevant information about a received message
        /// which match the keyword provided.</returns>
        public Collection<Message> GetReceivedMessages(string keyword) {
            // CheckNotNull is used here rather than Validate, as the other parameters use. Null is
            // rejected, but an empty keyword is let through.
            ParameterValidation.CheckNotNull("keyword", keyword); // empty string means no keyword
                        
            return messagingInboundService.getReceivedMessages(keyword);
        }
        
        /// <summary>
        /// Delete a specific message or multiple messages using their identifiers.
        ///
        /// <example><h4>Example:</h4><code>
        /// <![CDATA[// create manager object
        /// MessagingInboundManager manager = new MessagingInboundManager();
        ///
        /// // Message Id collection
        /// Collection<string> msgIds = new Collection<string>();
        /// msgIds.Add("msgId1");
        /// msgIds.Add("msgId2");
        /// msgIds.Add("msgId3");
        ///
        /// // clear received messages
        /// manager.ClearReceivedMessages(msgIds);
        /// ]]>
        /// </code></example>
        /// </summary>
        /// <param name="msgIds">A Collection containing the identifiers of the messages to be deleted.</param>
        /// <returns>Integer count of messages cleared.</returns>
        public int ClearReceivedMessages(Collection<string> msgIds) {
            // The whole collection and its elements are checked before any deletion is requested.
            // The count returned is whatever the service reports.
            ParameterValidation.ValidateCollectionAndElements("msgIds", msgIds);
            return messagingInboundService.clearReceivedMessages(msgIds);
        }
        
        /// <summary>
        /// Delete a single message using its identifier.
        ///
        /// <example><h4>Example:</h4><code>
        /// <![CDATA[// create manager object
        /// MessagingInboundManager manager = new MessagingInboundManager();
        ///
        /// // clear one message
        /// manager.ClearReceivedMessages("oneId");
        /// ]]>
        /// </code></example>
        /// </summary>
        /// <param name="msgId">A specific message an identifier.</param>
        /// <returns>integer count of messages cleared.</returns>
        public int ClearReceivedMessages(string msgId) {
            ParameterValidation.Validate("msgId", msgId);
            // A single id is wrapped in a one-element collection because the service only deletes
            // by collection. The returned count comes from that call.
            Collection<string> messageIds = new Collection<string>();
            messageIds.Add(msgId);
            return this.messagingInboundService.clearReceivedMessages(messageIds);
        }
    }
}
