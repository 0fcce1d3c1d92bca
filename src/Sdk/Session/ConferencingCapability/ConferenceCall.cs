using System.Collections.ObjectModel;

namespace SYRIVO.Sdk.Session.ConferencingCapability
{
    /// <summary>
    /// Create a ConferenceCall object. This s a wrapper around the conference functions
    /// making it easier to use this API.
    /// </summary>
    public class ConferenceCall
    {
        /// <summary>
        /// Every manager call passes this id, so it must be set before any update, invite,
        /// disconnect or end; a null id is passed on unchanged.
        /// </summary>
        private string conferenceId;
        private ConferenceInfo conferenceInfo;
        private Collection<ParticipantInfo> participantInfos;
        private string eventUrl;

        /// <summary>
        /// Conference Id
        /// </summary>
        public string ConferenceId
        {
            get
            {
                return conferenceId;
            }
            set
            {
                conferenceId = value;
            }
        }

        /// <summary>
        /// Conference Information
        /// </summary>
        public ConferenceInfo ConferenceInfo
        {
            get
            {
                return conferenceInfo;
            }
            set
            {
                conferenceInfo = value;
            }
        }

        /// <summary>
        /// List of participants
        /// </summary>
        public Collection<ParticipantInfo> ParticipantInfos
        {
            get
            {
                return participantInfos;
            }
            set
            {
                participantInfos = value;
            }
        }

        /// <summary>
        /// EventUrl
        /// </summary>
        public string EventUrl
        {
            get
            {
                return eventUrl;
            }
            set
            {
                eventUrl = value;
            }
        }

        /// <summary>
        /// Each ConferenceCall owns its own manager, created along with the object itself.
        /// </summary>
        private SessionConferencingManager mySessionConferencingManager = new SessionConferencingManager();

        /// <summary>
        /// Invoked when the Update Conference status is called
        /// </summary>
        public void UpdateConferenceStatus()
        {
            // The properties hold only the last fetched snapshot; nothing refreshes them unless
            // one of these methods runs.
            conferenceInfo = mySessionConferencingManager.GetConferenceInfo(conferenceId);
        }

        /// <summary>
        /// Invoked when the Update Participants is called
        /// </summary>
        public void UpdateParticipants()
        {
            participantInfos = mySessionConferencingManager.GetParticipants(conferenceId);
        }

        /// <summary>
        /// Invoked when the Invite Participant is called
        /// </summary>
        public string InviteParticipant(string participantUri)
        {
            // Invite first, then refetch, so the cached participants and info include the new
            // participant; if the invite throws, both caches stay unchanged.
            string participantId = mySessionConferencingManager.InviteParticipant(conferenceId, participantUri);
            participantInfos = mySessionConferencingManager.GetParticipants(conferenceId);
            conferenceInfo = mySessionConferencingManager.GetConferenceInfo(conferenceId);
            return participantId;
        }

        /// <summary>
        /// Invoked when the Invite Participant with Announcements is called
        /// </summary>
        public string InviteParticipant(string participantUri, int announcementType)
        {
            string participantId = mySessionConferencingManager.InviteParticipant(conferenceId, participantUri, announcementType);
            participantInfos = mySessionConferencingManager.GetParticipants(conferenceId);
            conferenceInfo = mySessionConferencingManager.GetConferenceInfo(conferenceId);
            return participantId;
        }

        /// <summary>
        /// Invoked when the Disconnect Participant is called
        /// </summary>
        public void DisconnectParticipant(string participantId)
        {
            // Disconnect is addressed by participant id alone; the refresh after it still uses
            // this conference's id.
            mySessionConferencingManager.DisconnectParticipant(participantId);
            participantInfos = mySessionConferencingManager.GetParticipants(conferenceId);
            conferenceInfo = mySessionConferencingManager.GetConferenceInfo(conferenceId);
        }

        /// <summary>
        /// Invoked when the End Conference is called
        /// </summary>
        public void EndConference()
        {
            mySessionConferencingManager.EndConference(conferenceId);
            // Only the info is refreshed here; the participant list keeps its last fetched value.
            conferenceInfo = mySessionConferencingManager.GetConferenceInfo(conferenceId);
        }
    }
}
