using System.Xml.Serialization;

namespace SYRIVO.Sdk.Messaging.OneWayCapability
{
	/// <summary>
	/// Represents MessageDeliveryStatusType objects.
	/// 
	/// Automatically generated code, do not modify.
	/// </summary>
	public class MessageDeliveryStatus
	{
		private string destinationUri;
		private MessageStatus messageStatus;
		
		/// <summary>
		/// The XML element names are lower camel case. The properties can be renamed freely, but
		/// ElementName must keep matching the serialized data.
		/// </summary>
		[XmlElement(ElementName="destinationUri")]
		public string DestinationUri
		{
			get
			{
				return destinationUri;
			}
			set
			{
				destinationUri = value;
			}
		}
		

		/// <summary>
		/// MessageStatus is read from the "messageStatus" element, whose content has to map onto a
		/// MessageStatus value.
		/// </summary>
		[XmlElement(ElementName="messageStatus")]
		public MessageStatus MessageStatus
		{
			get
			{
				return messageStatus;
			}
			set
			{
				messageStatus = value;
			}
		}
		

		/// <summary>
		/// Parameterless constructor required by automatic serialization code.
		/// </summary>
		public MessageDeliveryStatus ()
		{
		}
	}
}
