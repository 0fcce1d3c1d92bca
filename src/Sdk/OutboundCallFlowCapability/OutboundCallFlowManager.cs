/*
 * Wraps a SOAP client for starting, stopping and querying outbound call flows. Each public method
 * checks its one string argument with ParameterValidation before calling the matching service
 * operation. Information replies are turned into text by InformationText.
 */
using System;
using System.Xml;
using SYRIVO.Sdk.Core;

namespace SYRIVO.Sdk.OutboundCallFlowCapability {
    public class OutboundCallFlowManager {
        /// <summary>
        /// One client, built in the constructor, serves all three calls.
        /// </summary>
        private OutboundCallFlowService outboundCallFlowService;

        public OutboundCallFlowManager() {
            outboundCallFlowService = new OutboundCallFlowService();
        }

        public string StartCallFlow(string callFlow) {
            ParameterValidation.Validate("callFlow", callFlow);

            return outboundCallFlowService.startCallFlow(callFlow);
        }

        public string StopCallFlow(string callId) {
            ParameterValidation.Validate("callId", callId);

            return outboundCallFlowService.stopCallFlow(callId);
        }

        public string GetCallFlowInformation(string callId) {
            ParameterValidation.Validate("callId", callId);

            return InformationText(outboundCallFlowService.getCallFlowInformation(callId));
        }

        // The information arrives untyped: as the nodes of its element, or as a value where the answer gives its type.
        internal static string InformationText(object callFlowInfo) {
            XmlNode[] nodes = callFlowInfo as XmlNode[];
            if (nodes == null) {
                // A reply that is not a node array, including null, goes through Convert.ToString,
                // and null yields an empty string.
                return Convert.ToString(callFlowInfo);
            }
            // Elements keep their markup, and other nodes give their value, so an element <a>1</a>
            // followed by the text "x" yields "<a>1</a>x".
            return string.Concat(Array.ConvertAll(nodes, node => node is XmlElement ? node.OuterXml : node.Value));
        }
    }
}
