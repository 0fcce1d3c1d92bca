using System.Collections.ObjectModel;
using System.Linq;
using SYRIVO.Sdk.InboundCallFlowCapability;
using SYRIVO.Sdk.OutboundCallFlowCapability;
using Xunit;

namespace solriBex.Tests
{
    public class CallFlowTests : IClassFixture<StandInPlatform>
    {
        private readonly StandInPlatform platform;

        public CallFlowTests(StandInPlatform platform)
        {
            this.platform = platform;
        }

        [Fact]
        public void OutboundCallFlowStartsIsDescribedAndStops()
        {
            var manager = new OutboundCallFlowManager();

            // The flow contains a bare & and markup, so the assertions below check that it comes
            // back unchanged in both the FLOW line and the information text.
            string callId = manager.StartCallFlow("<callFlow><say>Hello & welcome</say></callFlow>");

            Assert.Equal("FLOW " + callId + " <callFlow><say>Hello & welcome</say></callFlow>", platform.WaitFor("FLOW " + callId + " "));
            string information = manager.GetCallFlowInformation(callId);
            // The start time varies between runs, so only the start and the end of the information
            // text are compared.
            Assert.StartsWith("callId=" + callId + " status=Running started=", information);
            Assert.EndsWith(" callFlow=<callFlow><say>Hello & welcome</say></callFlow>", information);
            Assert.Equal("Stopped", manager.StopCallFlow(callId));
            Assert.StartsWith("callId=" + callId + " status=Stopped ", manager.GetCallFlowInformation(callId));
        }

        [Fact]
        public void InboundCallMappingsAreAddedListedDescribedAndRemoved()
        {
            var manager = new InboundCallFlowManager();
            // A flow from a separate outbound manager gives the informations queries below a
            // running call to report.
            string callId = new OutboundCallFlowManager().StartCallFlow("<callFlow/>");

            Assert.Equal("active", manager.AddInboundCallMapping("tel:+447700900123", "hotline"));
            Assert.Equal("active", manager.AddInboundCallMapping("sip:desk@sdk.example", "desk"));
            Assert.Equal(new[] { "tel:+447700900123 hotline", "sip:desk@sdk.example desk" },
                manager.ListInboundCallMappings().Select(m => m.DestinationUri + " " + m.Name));

            var uris = new Collection<string> { "tel:+447700900123", "tel:+447700900999" };
            var ids = new Collection<string> { callId };
            // Splitting at the first " started=" drops the varying start time; the expected text
            // shows a URI without a mapping reported as status=notFound.
            Assert.Equal("timeWindowMins=15\ndestinationUri=tel:+447700900123 name=hotline status=active activeCalls=0\n"
                + "destinationUri=tel:+447700900999 status=notFound\ncallId=" + callId + " status=Running",
                manager.GetCallFlowInformations(uris, ids, 15).Split(new[] { " started=" }, 2, System.StringSplitOptions.None)[0]);
            Assert.Equal("timeWindowMins=5\ndestinationUri=tel:+447700900123 name=hotline status=active activeCalls=0\n"
                + "destinationUri=tel:+447700900999 status=notFound", manager.GetCallFlowInformations(uris, 5));
            Assert.StartsWith("timeWindowMins=10\ncallId=" + callId + " status=Running started=", manager.GetCallFlowInformations(10, ids));

            Assert.Equal("Removed", manager.RemoveInboundCallMapping("tel:+447700900123"));
            // A second removal of the same URI answers notFound rather than Removed.
            Assert.Equal("notFound", manager.RemoveInboundCallMapping("tel:+447700900123"));
            Assert.Equal(new[] { "sip:desk@sdk.example" }, manager.ListInboundCallMappings().Select(m => m.DestinationUri));
        }
    }
}
