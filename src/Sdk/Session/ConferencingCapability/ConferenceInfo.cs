/*
 * Holds the conference state that SessionConferencingService.getConferenceInfo deserializes from
 * the SOAP response, which ConferenceCall caches after each refresh. Each property only reads or
 * writes its field, and its XmlElement attribute binds it to the matching camel-case element of
 * that response.
 */
using System;
using System.Xml.Serialization;

namespace SYRIVO.Sdk.Session.ConferencingCapability
{
    /// <summary>
    /// Information about a conference.
    /// </summary>
    public class ConferenceInfo
    {
        /// <summary>
        /// Its values come from the ConferenceStatus type; ConferenceCall reads this again right
        /// after EndConference, so callers see whatever state the service reports then.
        /// </summary>
        private ConferenceStatus conferenceStatus;

        private DateTime startTime;

        /// <summary>
        /// Holds whatever integer the service sends; no unit or range is checked here.
        /// </summary>
        private int duration;

        /// <summary>
        /// Taken as sent by the service, so it can differ from the size of a participant collection
        /// fetched in a separate call.
        /// </summary>
        private int numberOfParticipants;

        private string conferenceId;

        /// <remarks/>
        [XmlElement(ElementName="conferenceStatus")]
        public ConferenceStatus ConferenceStatus {
            get {
                return this.conferenceStatus;
            }
            set {
                this.conferenceStatus = value;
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
        [XmlElement(ElementName="duration")]
        public int Duration {
            get {
                return this.duration;
            }
            set {
                this.duration = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(ElementName="numberOfParticipants")]
        public int NumberOfParticipants {
            get {
                return this.numberOfParticipants;
            }
            set {
                this.numberOfParticipants = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(ElementName="conferenceId")]
        public string ConferenceId {
            get {
                return this.conferenceId;
            }
            set {
                this.conferenceId = value;
            }
        }
    }
}
