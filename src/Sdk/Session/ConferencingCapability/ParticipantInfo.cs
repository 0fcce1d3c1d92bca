/*
 * Describes one conference participant as the SOAP proxy deserializes it, either alone from
 * getParticipantInfo or as one participantInfo item in the participantInfos array returned by
 * getParticipants. Each property only copies a value to or from its field, and its XmlElement
 * attribute ties it to its response element.
 */
using System;
using System.Xml.Serialization;

namespace SYRIVO.Sdk.Session.ConferencingCapability
{
    /// <summary>
    /// Information about a participant in a conference
    /// </summary>
    public class ParticipantInfo
    {
        /// <summary>
        /// Same identifier that SessionConferencingManager.InviteParticipant returns and that
        /// DisconnectParticipant takes.
        /// </summary>
        private string participantId;

        private DateTime startTime;

        private ParticipantStatus participantStatus;

        /// <summary>
        /// If the response has no participantConnected element, this keeps the bool default of
        /// false.
        /// </summary>
        private bool participantConnected;

        /// <remarks/>
        [XmlElement(ElementName="participantId")]
        public string ParticipantId {
            get {
                return this.participantId;
            }
            set {
                this.participantId = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(ElementName="startTime")]
        public System.DateTime StartTime {
            get {
                return this.startTime;
            }
            set {
                this.startTime = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(ElementName="participantStatus")]
        public ParticipantStatus ParticipantStatus {
            get {
                return this.participantStatus;
            }
            set {
                this.participantStatus = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(ElementName="participantConnected")]
        public bool ParticipantConnected {
            get {
                return this.participantConnected;
            }
            set {
                this.participantConnected = value;
            }
        }
    }
}
