/*
 * Sends SMS through the one-way and inbound messaging managers in each of their overloads and
 * reads back what the StandInPlatform printed for each message. It also checks delivery statuses,
 * and reads and clears the messages that PhoneSends makes the platform receive. Each capability
 * has its own Message and MessageDeliveryStatus types, so aliases keep them apart, and two
 * Statuses overloads flatten either kind to "uri status" strings for comparison. Printed lines are
 * looked up by message id, so the order in which the shared platform printed them does not matter.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SYRIVO.Sdk.Messaging.InboundCapability;
using SYRIVO.Sdk.Messaging.OneWayCapability;
using Xunit;
using InboundStatus = SYRIVO.Sdk.Messaging.InboundCapability.MessageDeliveryStatus;
using OneWayMessage = SYRIVO.Sdk.Messaging.OneWayCapability.Message;
using OneWayStatus = SYRIVO.Sdk.Messaging.OneWayCapability.MessageDeliveryStatus;

namespace solriBex.Tests
{
    public class MessagingTests : IClassFixture<StandInPlatform>
    {
        /// <summary>
        /// Client is the sender prefix the platform prints for inbound-manager sends, which take no
        /// sender argument.
        /// </summary>
        private const string Url = "http://example.com/events", Client = "from=solriBex client (stand-in) ";
        /// <summary>
        /// The platform reports the tel: destination as delivered and the sip: one as failed; both
        /// status tests expect them in this order.
        /// </summary>
        private static readonly string[] DeliveredAndFailed = { "tel:+447700900001 Delivered", "sip:nobody@example.com Failed" };
        private readonly StandInPlatform platform;

        public MessagingTests(StandInPlatform platform)
        {
            this.platform = platform;
        }

        private static Collection<string> Uris(params string[] uris) => new Collection<string>(uris);

        /// <summary>What the stand-in printed for the sent SMS: from=... to=... text=...</summary>
        private string Sms(string messageId) => platform.WaitFor("SMS " + messageId + " ").Substring(("SMS " + messageId + " ").Length);

        private static string[] Statuses(IEnumerable<OneWayStatus> statuses) => statuses.Select(s => s.DestinationUri + " " + s.MessageStatus).ToArray();

        private static string[] Statuses(IEnumerable<InboundStatus> statuses) => statuses.Select(s => s.DestinationUri + " " + s.MessageStatus).ToArray();

        [Fact]
        public void OneWaySendsWithEventingInEachForm()
        {
            var manager = new MessagingOneWayManager();

            // Two overloads take a sender and two use the default one. A collection of URIs is
            // printed joined by commas, in the order given.
            OneWayMessage many = manager.SendMessageWithEventing(Uris("tel:+447700900001", "tel:+447700900002"), "+447700900999", "one", Url);
            OneWayMessage single = manager.SendMessageWithEventing("tel:+447700900003", "+447700900999", "two", Url);
            OneWayMessage manyDefault = manager.SendMessageWithEventing(Uris("tel:+447700900004", "tel:+447700900005"), "three", Url);
            OneWayMessage singleDefault = manager.SendMessageWithEventing("tel:+447700900006", "four", Url);

            Assert.Equal("from=+447700900999 to=tel:+447700900001,tel:+447700900002 text=one", Sms(many.MessageId));
            Assert.Equal("from=+447700900999 to=tel:+447700900003 text=two", Sms(single.MessageId));
            Assert.Equal("from=SYRIVO Web21C to=tel:+447700900004,tel:+447700900005 text=three", Sms(manyDefault.MessageId));
            Assert.Equal("from=SYRIVO Web21C to=tel:+447700900006 text=four", Sms(singleDefault.MessageId));
        }

        [Fact]
        public void OneWayStatusesTellDeliveredFromFailed()
        {
            var manager = new MessagingOneWayManager();
            OneWayMessage message = manager.SendMessageWithEventing(Uris("tel:+447700900001", "sip:nobody@example.com"), "hello", Url);

            // Asking the manager by id and refreshing the message object with UpdateStatus must
            // give the same statuses.
            Assert.Equal(DeliveredAndFailed, Statuses(manager.GetMessageDeliveryStatuses(message.MessageId)));
            message.UpdateStatus();
            Assert.Equal(DeliveredAndFailed, Statuses(message.MessageDeliveryStatuses));
        }

        [Fact]
        public void InboundSendsInEachForm()
        {
            var manager = new MessagingInboundManager();

            OutboundMessage many = manager.SendMessage(Uris("tel:+447700900001", "tel:+447700900002"), "one");
            var given = new OutboundMessage("tel:+447700900003", "two");
            // The OutboundMessage overload returns the very instance it was given, and that
            // instance's MessageId is what the platform line is looked up by below.
            Assert.Same(given, manager.SendMessage(given));
            OutboundMessage single = manager.SendMessage("tel:+447700900004", "three");
            OutboundMessage eventing = manager.SendMessageWithEventing("tel:+447700900005", "four", Url);
            OutboundMessage manyEventing = manager.SendMessageWithEventing(Uris("tel:+447700900006", "tel:+447700900007"), "five", Url);

            // The eventing forms print the same line as plain sends; the event URL does not appear
            // in it.
            Assert.Equal(Client + "to=tel:+447700900001,tel:+447700900002 text=one", Sms(many.MessageId));
            Assert.Equal(Client + "to=tel:+447700900003 text=two", Sms(given.MessageId));
            Assert.Equal(Client + "to=tel:+447700900004 text=three", Sms(single.MessageId));
            Assert.Equal(Client + "to=tel:+447700900005 text=four", Sms(eventing.MessageId));
            Assert.Equal(Client + "to=tel:+447700900006,tel:+447700900007 text=five", Sms(manyEventing.MessageId));
        }

        [Fact]
        public void InboundStatusesTellDeliveredFromFailed()
        {
            var manager = new MessagingInboundManager();
            OutboundMessage message = manager.SendMessage(Uris("tel:+447700900001", "sip:nobody@example.com"), "hello");

            Assert.Equal(DeliveredAndFailed, Statuses(manager.GetMessageDeliveryStatuses(message.MessageId)));
            message.UpdateStatus();
            Assert.Equal(DeliveredAndFailed, Statuses(message.MessageDeliveryStatuses));
        }

        [Fact]
        public void ReceivedMessagesAreReadByKeywordAndCleared()
        {
            var manager = new MessagingInboundManager();
            string first = platform.PhoneSends("tel:+447700900001", "tel:+447700900123", "HELLO world");
            string second = platform.PhoneSends("tel:+447700900002", "tel:+447700900123", "VOTE yes");
            string third = platform.PhoneSends("tel:+447700900003", "tel:+447700900123", "vote no");

            // Only this test in the class makes phones send, so the received list holds exactly
            // these three, in the order they were sent.
            Assert.Equal(new[] { first, second, third }, manager.GetReceivedMessages().Select(m => m.MessageId));
            // Keyword matching ignores case: hello finds "HELLO world", and VOTE finds both "VOTE
            // yes" and "vote no". Keyword keeps the case of the sent text.
            var hello = manager.GetReceivedMessages("hello").Single();
            Assert.Equal(new[] { first, "HELLO", "tel:+447700900001", "tel:+447700900123", "HELLO world" },
                new[] { hello.MessageId, hello.Keyword, hello.SenderUri, hello.DestinationUri, hello.MessageText });
            Assert.Equal(new[] { second, third }, manager.GetReceivedMessages("VOTE").Select(m => m.MessageId));

            // Clearing returns how many messages were removed. first and third count but the
            // never-issued inbound-0 does not, giving 2; the single-id overload then removes the
            // last one.
            Assert.Equal(2, manager.ClearReceivedMessages(Uris(first, third, "inbound-0")));
            Assert.Equal(1, manager.ClearReceivedMessages(second));
            Assert.Empty(manager.GetReceivedMessages());
        }
    }
}
