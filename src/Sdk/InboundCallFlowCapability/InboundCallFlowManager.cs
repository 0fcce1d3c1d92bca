namespace SYRIVO.Sdk.InboundCallFlowCapability
{
	using System.Collections.ObjectModel;
	using SYRIVO.Sdk.Core;
	using SYRIVO.Sdk.OutboundCallFlowCapability;

	/// <summary>
	/// Provides a management agent for creating and querying inbound call flow mappings
	/// </summary>
	public class InboundCallFlowManager
	{
		/// <summary>
		/// Each manager owns its own service instance.
		/// </summary>
		private InboundCallFlowService inboundCallFlowService;

		/// <summary>
		/// Initialises a new instance of the InboundCallFlowManager class.
		/// </summary>
		public InboundCallFlowManager()
		{
			this.inboundCallFlowService = new InboundCallFlowService();
		}

		/// <summary>
		/// This method creates an inbound call mapping for an inbound call flow
		/// </summary>
		/// <param name="destinationUri">The destination URI within the SDK portal domain for the inbound call flow</param>
		/// <param name="name">A meaningful name for the inbound call flow</param>
		/// <remarks>
		/// While successful calls to this method mean that the inbound call mapping has been recorded, 
		/// the inbound call mapping may remain in an ‘inactive’ state until the remaining tasks to complete 
		/// the configuration of the underlying destination URI are complete. Consequently a response indication 
		/// is returned to indicate the current state of the mapping.
		/// </remarks>
		/// <returns>Should the mapping be defined for an existing inbound flow, the following status results are returned.
		/// ‘inactive’: if the flow is not active within the portal.
		/// ‘active’: if the flow is active within the portal.
		/// Should the mapping be defined for a non-existent inbound flow, the following status results are returned.
		/// ‘defining’: if the inbound call flow is in the process of being defined. An indication of when the call flow will become active can be obtained by doing a listInboundCallFlows in the portal API service.
		/// ‘waitingfarenddefinition’: if the inbound call flow does not exist, will never be defined, and the destination uri resolves to a defined network resource (for example a phone number)
		/// Should the destination URI not resolve to a defined network resource, then a fault is returned..
		/// </returns>
		public string AddInboundCallMapping(
			string destinationUri, 
			string name)
		{

			// Both arguments are checked before anything reaches the service.
			ParameterValidation.Validate("destinationUri", destinationUri);
			ParameterValidation.Validate("name", name);

			return this.inboundCallFlowService.addInboundCallMapping(
				destinationUri, 
				name);

		}

		/// <summary>
		/// This method retrieves the list of inbound call flow mappings provisioned for this services
		/// </summary>
		/// <returns>
		/// Returns a collection of mappings between destination uris and more meaningful names.
		/// </returns>
		public Collection<InboundCallMapping> ListInboundCallMappings()
		{
			// The service's collection is returned as it comes, without any check or filtering
			// here.
			return this.inboundCallFlowService.listInboundCallMappings();

		}

		/// <summary>
		/// This method removes an inbound call mapping for an inbound call flow
		/// </summary>
		/// <param name="destinationUri">Specifies the destination URI to be removed</param>			
		/// <remarks>
		/// Only inbound call mappings owned by the respective service will be removed.
		/// </remarks>
		/// <returns>
		/// ‘Removed’: if the inbound call mapping is removed
		/// ‘notFound’: if the inbound call mapping could not be found
		/// ‘notOwner’: if the inbound call mapping is not owned by this service
		/// </returns>
		public string RemoveInboundCallMapping(
			string destinationUri)
		{

			ParameterValidation.Validate("destinationUri", destinationUri);

			return this.inboundCallFlowService.removeInboundCallMapping(destinationUri);

		}

		/// <summary>
		/// This method retrieves information associated with a set of inbound call flows
		/// </summary>
		/// <param name="destUris">A list of destination uris</param>
		/// <param name="callFlowIds">A list of call flow ids</param>
		/// <param name="timeWindowMins">A time window for which inbound call flows may be returned, based on the last time a mobile terminating call ended</param>
		/// <returns>A set of associations between inbound call flows and number of active calls. </returns>
		public string GetCallFlowInformations(
			Collection<string> destUris, 
			Collection<string> callFlowIds, 
			int timeWindowMins)
		{

			// Both lists are checked, as collections and element by element, before the call.
			ParameterValidation.ValidateCollectionAndElements("destUris", destUris);
			ParameterValidation.ValidateCollectionAndElements("callFlowIds", callFlowIds);
			ParameterValidation.Validate("timeWindowMins", timeWindowMins);

			// OutboundCallFlowManager.InformationText builds the text for both inbound and
			// outbound results, so both give the same form.
			return OutboundCallFlowManager.InformationText(this.inboundCallFlowService.getCallFlowInformations(destUris, callFlowIds, timeWindowMins));

		}

		/// <summary>
		/// This method retrieves information associated with a set of inbound call flows
		/// </summary>
		/// <param name="destUris">A list of destination uris</param>		
		/// <param name="timeWindowMins">A time window for which inbound call flows may be returned, based on the last time a mobile terminating call ended</param>
		/// <returns>A set of associations between inbound call flows and number of active calls. </returns>
		public string GetCallFlowInformations(
			Collection<string> destUris, 			
			int timeWindowMins)
		{

			ParameterValidation.ValidateCollectionAndElements("destUris", destUris);
			ParameterValidation.Validate("timeWindowMins", timeWindowMins);

			// The service receives an empty collection of call flow ids rather than null.
			Collection<string> callFlowIdsCollection = new Collection<string>();
			return OutboundCallFlowManager.InformationText(this.inboundCallFlowService.getCallFlowInformations(destUris, callFlowIdsCollection, timeWindowMins));

		}

		/// <summary>
		/// This method retrieves information associated with a set of inbound call flows
		/// </summary>
		/// <param name="timeWindowMins">A time window for which inbound call flows may be returned, based on the last time a mobile terminating call ended</param>
		/// <param name="callFlowIds">A list of call flow ids</param>
		/// <returns>A set of associations between inbound call flows and number of active calls. </returns>
		public string GetCallFlowInformations(
			int timeWindowMins, 
			Collection<string> callFlowIds)
		{

			// Parameters come as (int, collection) here and (collection, int) in the destUris
			// overload; the order alone tells the two apart, so swapping the arguments switches
			// which list the collection fills.
			ParameterValidation.Validate("timeWindowMins", timeWindowMins);
			ParameterValidation.ValidateCollectionAndElements("callFlowIds", callFlowIds);

			// The service receives an empty collection of destination URIs rather than null.
			Collection<string> destUrisCollection = new Collection<string>();
			return OutboundCallFlowManager.InformationText(this.inboundCallFlowService.getCallFlowInformations(destUrisCollection, callFlowIds, timeWindowMins));

		}

	}

}
