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
		
		[XmlElement(ElementName="destinationUri")]
		public string DestinationUri
		{
			get
			{
				string result;
				result = destinationUri;
				
				return result;
			}
			set
			{
				destinationUri = value;
			}
		}
		

		[XmlElement(ElementName="messageStatus")]
		public MessageStatus MessageStatus
		{
			get
			{
				MessageStatus result;
				result = messageStatus;
				
				return result;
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
