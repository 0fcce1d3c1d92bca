using SYRIVO.Sdk.Core;

namespace SYRIVO.Sdk.OutboundCallFlowCapability {
    public class OutboundCallFlowManager {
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

            return outboundCallFlowService.getCallFlowInformation(callId).ToString();
        }
    }
}
