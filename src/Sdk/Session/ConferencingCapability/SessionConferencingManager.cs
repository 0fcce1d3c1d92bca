/*
 * Checks arguments and forwards each conference operation to the one SessionConferencingService
 * SOAP proxy that each instance builds in its constructor. Calls are synchronous, and a SOAP fault
 * arrives as the exception ExceptionResolver derives from it. CreateConference returns a
 * ConferenceCall holding the new id; that ConferenceCall then makes later calls through its own
 * separate manager, keyed by that id.
 */
using System.Collections.ObjectModel;

using SYRIVO.Sdk.Core;

namespace SYRIVO.Sdk.Session.ConferencingCapability
{
    /// <summary>
    /// Methods for the Conference resource.
    /// </summary>
    public class SessionConferencingManager
    {
        private SessionConferencingService sessionConferencingService;

        /// <summary>
        /// Create the service proxy.
        /// </summary>
        public SessionConferencingManager()
        {
            // The proxy's constructor resolves its endpoint URL from configuration under the
            // SessionConferencing key, so each new manager does that lookup.
            sessionConferencingService = new SessionConferencingService();
        }

        /// <summary>
        /// CreateConference
        /// </summary>
        public ConferenceCall CreateConference(string eventUrl)
        {
            // eventUrl gets the CheckNotNull check, while the ids and URIs in the other methods go
            // through Validate.
            ParameterValidation.CheckNotNull("eventUrl", eventUrl);

            string conferenceId = sessionConferencingService.createConference(eventUrl);

            // EventUrl is kept so the caller can read back the URL used; ConferenceInfo and
            // ParticipantInfos stay null until ConferenceCall refreshes them.
            ConferenceCall conference = new ConferenceCall()
            {
                EventUrl = eventUrl,
                ConferenceId = conferenceId
            };
            return conference;
        }

        /// <summary>
        /// CreateConference
        /// </summary>
        public ConferenceCall CreateConference()
        {
            // No event URL is checked or stored, so EventUrl on the returned ConferenceCall stays
            // null.
            string conferenceId = sessionConferencingService.createConference("");

            ConferenceCall conference = new ConferenceCall()
            {
                ConferenceId = conferenceId
            };
            return conference;
        }

        /// <summary>
        /// EndConference
        /// </summary>
        public void EndConference(string conferenceId)
        {
            ParameterValidation.Validate("conferenceId", conferenceId);

            // The status string returned by the proxy is dropped, so a failure reaches the caller
            // only as an exception.
            sessionConferencingService.endConference(conferenceId);
        }

        /// <summary>
        /// GetConferenceInfo
        /// </summary>
        public ConferenceInfo GetConferenceInfo(string conferenceId)
        {
            ParameterValidation.Validate("conferenceId", conferenceId);

            ConferenceInfo conferenceInfo = sessionConferencingService.getConferenceInfo(conferenceId);

            return conferenceInfo;
        }

        /// <summary>
        /// InviteParticipant
        /// </summary>
        public string InviteParticipant(string conferenceId, string participantUri)
        {
            ParameterValidation.Validate("conferenceId", conferenceId);
            ParameterValidation.Validate("participantUri", participantUri);

            // Sends announcement type 0, so this matches the three-argument overload called with
            // 0, except that no announcementType check runs.
            string participantId = sessionConferencingService.inviteParticipant(conferenceId, participantUri, 0);

            return participantId;
        }

        /// <summary>
        /// InviteParticipant with Announcements
        /// </summary>
        public string InviteParticipant(string conferenceId, string participantUri, int announcementType)
        {
            ParameterValidation.Validate("conferenceId", conferenceId);
            ParameterValidation.Validate("participantUri", participantUri);
            // The int goes to the same Validate name as the strings, so the overload chosen for
            // int decides which values pass.
            ParameterValidation.Validate("announcementType", announcementType);

            string participantId = sessionConferencingService.inviteParticipant(conferenceId, participantUri, announcementType);

            return participantId;
        }

        /// <summary>
        /// DisconnectParticipant
        /// </summary>
        public void DisconnectParticipant(string participantId)
        {
            ParameterValidation.Validate("participantId", participantId);

            // Only the participant id is sent, with no conference id, and the returned status
            // string is dropped.
            sessionConferencingService.disconnectParticipant(participantId);
        }

        /// <summary>
        /// GetParticipants
        /// </summary>
        public Collection<ParticipantInfo> GetParticipants(string conferenceId)
        {
            ParameterValidation.Validate("conferenceId", conferenceId);

            // ConferenceCall replaces its cached collection with this returned object on every
            // refresh.
            Collection<ParticipantInfo> participantInfos = sessionConferencingService.getParticipants(conferenceId);
            return participantInfos;
        }
    }
}
