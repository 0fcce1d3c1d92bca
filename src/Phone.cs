/*
 * Wraps the SDK's authentication, call, conference, outbound messaging and inbound messaging
 * managers behind methods that return a success flag. Each operation creates a new manager.
 * Exceptions raised inside an operation's try block go to Interaction.dealWithException, and the
 * method returns false, or an empty collection when reading messages. login is the only method
 * that sets the stored user token and user id. isValidTelNumber normalizes numbers in place before
 * they reach the call and messaging managers.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace solriBex
{
    class Phone
    {
        /// <summary>
        /// Token returned by a successful login; login is the only method that assigns it.
        /// </summary>
        private SYRIVO.Sdk.Core.UserToken userToken;

        protected SYRIVO.Sdk.Core.UserToken UserToken
        {
            get { return userToken; }
            set { userToken = value; }
        }

        private string userID;

        /// <summary>
        /// Creates an authentication manager for this call. On success it stores the returned token
        /// and the user id. If Login throws, neither field is assigned, so earlier values remain,
        /// and the exception is reported.
        /// </summary>
        public bool login(String uid, String password)
        {
            SYRIVO.Sdk.WhiteLabelAuthenticationCapability.WhiteLabelAuthenticationManager auth;
            auth = new SYRIVO.Sdk.WhiteLabelAuthenticationCapability.WhiteLabelAuthenticationManager();

            try
            {
                this.UserToken = auth.Login(uid, password);
                this.userID = uid;
                return true;
            }
            catch (Exception ex)
            {
               Interaction.dealWithException(ex);
               return false;
            }
        }

        /// <summary>
        /// Passes the user id, current password and new password straight to the authentication
        /// manager; true only means no exception was thrown.
        /// </summary>
        public bool changePassword(string email, string password, string newPassword)
        {
            try
            {
                SYRIVO.Sdk.WhiteLabelAuthenticationCapability.WhiteLabelAuthenticationManager auth;
                auth = new SYRIVO.Sdk.WhiteLabelAuthenticationCapability.WhiteLabelAuthenticationManager();
                auth.ChangeUserPassword(email, password, newPassword);
                return true;
            }
            catch (Exception ex)
            {
                Interaction.dealWithException(ex);
                return false;
            }
        }

        /// <summary>
        /// Adds a user under the given email; returns true when the manager throws nothing.
        /// </summary>
        public bool createAccount(string email)
        {
            try
            {
                SYRIVO.Sdk.WhiteLabelAuthenticationCapability.WhiteLabelAuthenticationManager auth;
                auth = new SYRIVO.Sdk.WhiteLabelAuthenticationCapability.WhiteLabelAuthenticationManager();
                auth.AddUser(email);
                return true;
            }
            catch (Exception ex)
            {
                Interaction.dealWithException(ex);
                return false;
            }
        }

        public bool hasSession()
        {
            return !this.UserToken.Equals(Guid.Empty);
        }

        /// <summary>
        /// Both numbers are normalized by isValidTelNumber before MakeCall. If either fails
        /// validation, no call is placed and false is returned without any message; the callee is
        /// not checked at all when the caller already fails.
        /// </summary>
        public bool voiceCall(string caller, string callee)
        {
            
            SYRIVO.Sdk.Session.ThirdPartyCallCapability.SessionThirdPartyCallManager callManager =
                new SYRIVO.Sdk.Session.ThirdPartyCallCapability.SessionThirdPartyCallManager();
            try
            {
                if (this.isValidTelNumber(ref caller) && this.isValidTelNumber(ref callee))
                {
                    callManager.MakeCall(caller, callee);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Interaction.dealWithException(ex);
                return false;
            }
        }

        /// <summary>
        /// Creates one conference and invites each number in order, so an empty collection still
        /// creates a conference and returns true. If an invitation throws, the numbers after it are
        /// not invited and false is returned.
        /// </summary>
        public bool conferenceCall(System.Collections.ObjectModel.Collection<string> phones)
        {
            try
            {
                SYRIVO.Sdk.Session.ConferencingCapability.SessionConferencingManager conferenceManager =
                     new SYRIVO.Sdk.Session.ConferencingCapability.SessionConferencingManager();


                SYRIVO.Sdk.Session.ConferencingCapability.ConferenceCall conference =
                   conferenceManager.CreateConference();


                // Voice calls
                foreach (string phone in phones)
                {
                    conference.InviteParticipant(phone);
                }

                return true;
            }
            catch (Exception ex)
            {
                Interaction.dealWithException(ex);
                return false;
            }
        }

        /// <summary>
        /// Validates only the destination. The manager receives destination, sender, message, an
        /// order different from this method's parameters.
        /// </summary>
        public virtual bool sendTextMessage(string destination, string message, string sender)
        {
            SYRIVO.Sdk.Messaging.OneWayCapability.MessagingOneWayManager messagingManager =
                new SYRIVO.Sdk.Messaging.OneWayCapability.MessagingOneWayManager();

            try
            {
                if (this.isValidTelNumber(ref destination))
                {
                    messagingManager.SendMessage(destination, sender, message);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Interaction.dealWithException(ex);
                return false;
            }
        }

        /// <summary>
        /// A null or empty keyword fetches messages with the overload that takes no keyword. Any
        /// exception yields an empty collection, which callers cannot tell apart from having no
        /// messages.
        /// </summary>
        public System.Collections.ObjectModel.Collection<SYRIVO.Sdk.Messaging.InboundCapability.Message> readInboundSMS(string keyword)
        {
            try
            {
                SYRIVO.Sdk.Messaging.InboundCapability.MessagingInboundManager inboundManager =
                    new SYRIVO.Sdk.Messaging.InboundCapability.MessagingInboundManager();

                if (!string.IsNullOrEmpty(keyword))
                {
                    return inboundManager.GetReceivedMessages(keyword);
                }
                else
                {
                    return inboundManager.GetReceivedMessages();
                }
            }
            catch (Exception ex)
            {
                Interaction.dealWithException(ex);
                return new System.Collections.ObjectModel.Collection<SYRIVO.Sdk.Messaging.InboundCapability.Message>();
            }
        }

        /// <summary>
        /// Fetches the messages for the keyword, or without one when it is empty, then clears each
        /// by its MessageId. An exception partway through stops the loop, leaving the remaining
        /// messages uncleared, and false is returned.
        /// </summary>
        public bool flushInboundSMSs(string keyword)
        {
            try
            {
                SYRIVO.Sdk.Messaging.InboundCapability.MessagingInboundManager inboundManager =
                    new SYRIVO.Sdk.Messaging.InboundCapability.MessagingInboundManager();

                System.Collections.ObjectModel.Collection<SYRIVO.Sdk.Messaging.InboundCapability.Message> smsInboundMessages;

                if (!string.IsNullOrEmpty(keyword))
                {
                    smsInboundMessages = inboundManager.GetReceivedMessages(keyword);
                }
                else
                {
                    smsInboundMessages = inboundManager.GetReceivedMessages();
                }
                foreach (SYRIVO.Sdk.Messaging.InboundCapability.Message message in smsInboundMessages)
                {
                    inboundManager.ClearReceivedMessages(message.MessageId);
                }
                return true;
            }
            catch (Exception ex)
            {
                Interaction.dealWithException(ex);
                return false;
            }
        }

        /// <summary>
        /// Normalizes val in place and reports whether it is a valid number. val is lowercased
        /// first, and a match against the with-protocol pattern returns at once. Otherwise a tel:
        /// or sip: prefix and all leading zeros are removed, and a match against the no-protocol
        /// pattern gets tel: prepended. Example: SIP:00123, if the first pattern fails, becomes
        /// sip:00123, then 00123, then 123, and on a match tel:123. val keeps its stripped form
        /// even when false is returned.
        /// </summary>
        public bool isValidTelNumber(ref string val)
        {
            // SMS API may use protocol
            // Correct those errors If we get a  TEL:5555555555
            val = val.ToLower();
            string regex = Resources.regex_for_valid_phone_with_protocol;
            if (System.Text.RegularExpressions.Regex.Match(val, regex).Success)
            {
                return true;
            }

            val = this.removePhoneProtocol(val);
            // Voice api may not use prtocol
            val = this.removeLeadingZeros(val);
            regex = Resources.regex_for_valid_phone_no_protocol;
            if (System.Text.RegularExpressions.Regex.Match(val, regex).Success)
            {
                val = "tel:" + val;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Recursive: 00123 becomes 0123, then 123; a string of only zeros ends up empty.
        /// </summary>
        private string removeLeadingZeros(string number)
        {
            if (number.StartsWith("0"))
            {
                number = number.Remove(0, 1);
                number = this.removeLeadingZeros(number);
                return number;
            }
            return number;
        }

        /// <summary>
        /// Removes just one four-character prefix, tel: or sip:, from the number that
        /// isValidTelNumber has already lowercased.
        /// </summary>
        private string removePhoneProtocol(string number)
        {
            if (number.StartsWith("tel:") || number.StartsWith("sip:"))
            {
                number = number.Remove(0, 4);
            }
            return number;
        }
    }
}
