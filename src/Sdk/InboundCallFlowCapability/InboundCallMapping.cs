namespace SYRIVO.Sdk.InboundCallFlowCapability
{
	using System.Xml.Serialization;

	/// <summary>
	/// Provides a mapping between a destination uri and a more meaningful name
	/// </summary>
	public class InboundCallMapping
	{
		private string destinationUri;
		private string name;

		/// <summary>
		/// Destination uri within the SDK Portal domain
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(
			ElementName="destinationUri" 
		)]
		public string DestinationUri
		{
			get
			{
				return this.destinationUri;
			}

			// XmlSerializer needs this public setter to fill mappings read from
			// listInboundCallMappings responses; nothing is checked, so null is kept.
			set
			{
				this.destinationUri = value;
			}
		}

		/// <summary>
		/// A name for the inbound call flow
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(
			ElementName="name" 
		)]
		public string Name
		{
			get
			{
				return this.name;
			}

			// A null name is left out of the serialized XML.
			set
			{
				this.name = value;
			}
		}
	}
}
