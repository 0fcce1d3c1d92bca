/*
 * Drives the third-party call and conferencing managers of the SDK against the StandInPlatform
 * fixture, and checks both what they return and the line the platform prints for each request.
 * Each test makes its own manager. The platform, and so every line it has printed, is shared by
 * all tests of the class through IClassFixture, so lines are looked up by a prefix holding a fresh
 * call or conference id rather than read in order. Call tests follow one call from MakeCall
 * through status updates to EndCall. Conference tests follow invites and disconnections until
 * EndConference.
 */
using System;
using System.Linq;
using SYRIVO.Sdk.Core;
using SYRIVO.Sdk.Session.ConferencingCapability;
using SYRIVO.Sdk.Session.ThirdPartyCallCapability;
using Xunit;

namespace solriBex.Tests
{
    public class CallTests : IClassFixture<StandInPlatform>
    {
        /// <summary>
        /// Three tel: URIs used as calling and called parties; each test pairs them differently, so
        /// a printed line also shows which way round the parties were handed on.
        /// </summary>
        const string Alice = "tel:+447700900001", Bob = "tel:+447700900002", Carol = "tel:+447700900003";

        private readonly StandInPlatform platform;

        public CallTests(StandInPlatform platform)
        {
            this.platform = platform;
        }

        /// <summary>
        /// Waits for the platform line of one call. The trailing space after the id keeps it from
        /// matching a longer id that starts with it, and callers compare the whole returned line.
        /// </summary>
        private string CallLine(ThirdPartyCall call)
        {
            return platform.WaitFor("CALL " + call.CallId + " ");
        }

        [Fact]
        public void MakeCallInEachFormHandsOnPartiesTimeoutAnnouncementAndEventUrl()
        {
            var manager = new SessionThirdPartyCallManager();

            // The five MakeCall overloads below drop arguments from the right. A missing event URL
            // leaves out the event= part, and a missing timeout or announcement prints as 0, as
            // the expected lines show.
            ThirdPartyCall all = manager.MakeCall(Alice, Bob, 30, 2, "http://caller.example/events");
            Assert.Equal("CALL " + all.CallId + " " + Alice + " -> " + Bob + " timeout=30 announcement=2 event=http://caller.example/events", CallLine(all));
            Assert.Equal("http://caller.example/events", all.EventUrl);
            Assert.Equal(30, all.DialTimeoutSec);

            ThirdPartyCall noEvent = manager.MakeCall(Bob, Carol, 45, 1);
            Assert.Equal("CALL " + noEvent.CallId + " " + Bob + " -> " + Carol + " timeout=45 announcement=1", CallLine(noEvent));

            // Only the timeout is left out here, yet the line still carries announcement=3 and the
            // event URL, with timeout=0, so this four-argument form takes the announcement and the
            // URL.
            ThirdPartyCall noTimeout = manager.MakeCall(Carol, Alice, 3, "http://caller.example/other");
            Assert.Equal("CALL " + noTimeout.CallId + " " + Carol + " -> " + Alice + " timeout=0 announcement=3 event=http://caller.example/other", CallLine(noTimeout));

            ThirdPartyCall announcementOnly = manager.MakeCall(Alice, Carol, 4);
            Assert.Equal("CALL " + announcementOnly.CallId + " " + Alice + " -> " + Carol + " timeout=0 announcement=4", CallLine(announcementOnly));
            Assert.Equal(4, announcementOnly.AnnouncementType);

            ThirdPartyCall plain = manager.MakeCall(Bob, Alice);
            Assert.Equal("CALL " + plain.CallId + " " + Bob + " -> " + Alice + " timeout=0 announcement=0", CallLine(plain));
            Assert.Equal(Bob, plain.CallingParty);
            Assert.Equal(Alice, plain.CalledParty);

            // Five calls give five distinct ids, which is what lets CallLine tell their lines
            // apart.
            Assert.Equal(5, new[] { all, noEvent, noTimeout, announcementOnly, plain }.Select(c => c.CallId).Distinct().Count());
        }

        [Fact]
        public void CallInformationFollowsTheCallUntilItIsEnded()
        {
            var manager = new SessionThirdPartyCallManager();
            ThirdPartyCall call = manager.MakeCall(Alice, Bob, 20, 0, "");

            // Right after MakeCall the platform already reports the call as connected and not
            // terminated.
            CallInformation connected = manager.GetCallInformation(call.CallId);
            Assert.Equal(CallStatus.CallConnected, connected.CallStatus);
            Assert.True(connected.CallConnected);
            Assert.Equal(CallTerminationCause.CallNotTerminated, connected.CallTerminationCause);
            // StartTime is compared in UTC within a window from a minute ago to five seconds
            // ahead, which allows for clock differences between the test and the platform.
            Assert.InRange(connected.StartTime.ToUniversalTime(), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddSeconds(5));
            Assert.InRange(connected.Duration, 0, 60);

            // UpdateCallStatus refreshes call.CallInformation from the platform. Before EndCall it
            // still reads connected; after it the cause is CallTerminatedByController and
            // CallConnected is false.
            call.UpdateCallStatus();
            Assert.Equal(CallStatus.CallConnected, call.CallInformation.CallStatus);
            call.EndCall();
            call.UpdateCallStatus();
            Assert.Equal(CallStatus.CallTerminated, call.CallInformation.CallStatus);
            Assert.Equal(CallTerminationCause.CallTerminatedByController, call.CallInformation.CallTerminationCause);
            Assert.False(call.CallInformation.CallConnected);

            // Ending by id through the manager has the same effect as ending through the call
            // object.
            ThirdPartyCall other = manager.MakeCall(Bob, Carol);
            manager.EndCall(other.CallId);
            Assert.Equal(CallStatus.CallTerminated, manager.GetCallInformation(other.CallId).CallStatus);
        }

        [Fact]
        public void UnknownCallAndEndingAnEndedCallAreRefused()
        {
            var manager = new SessionThirdPartyCallManager();
            // An id the platform never issued is refused with UnknownCallException rather than
            // answered with an empty result.
            Assert.Throws<UnknownCallException>(() => manager.GetCallInformation("call-nosuch"));

            ThirdPartyCall call = manager.MakeCall(Alice, Bob);
            call.EndCall();
            // A call that has already ended cannot be ended again: the second EndCall throws
            // InvalidCallStateException.
            Assert.Throws<InvalidCallStateException>(() => call.EndCall());
        }

        [Fact]
        public void ConferenceKeepsItsParticipantsAndInfoCurrentUntilItEnds()
        {
            var manager = new SessionConferencingManager();
            ConferenceCall conference = manager.CreateConference("http://caller.example/conference");
            Assert.StartsWith("conference-", conference.ConferenceId);
            Assert.Equal("http://caller.example/conference", conference.EventUrl);
            // When an event URL was given, the platform prints the conference line with it;
            // compare the bare line in the test below.
            Assert.Equal("CONFERENCE " + conference.ConferenceId + " event=http://caller.example/conference", platform.WaitFor("CONFERENCE " + conference.ConferenceId));

            // Before anyone is invited the conference is Initial, and its info carries the same id
            // and a start time near now.
            conference.UpdateConferenceStatus();
            Assert.Equal(ConferenceStatus.Initial, conference.ConferenceInfo.ConferenceStatus);
            Assert.Equal(conference.ConferenceId, conference.ConferenceInfo.ConferenceId);
            Assert.InRange(conference.ConferenceInfo.StartTime.ToUniversalTime(), DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddSeconds(5));

            // InviteParticipant returns the participant id. When the announcement is left out it
            // prints as 0, while the second invite passes 2.
            string alice = conference.InviteParticipant(Alice);
            Assert.Equal("INVITE " + conference.ConferenceId + " " + alice + " " + Alice + " announcement=0", platform.WaitFor("INVITE " + conference.ConferenceId + " " + alice));
            string bob = conference.InviteParticipant(Bob, 2);
            Assert.Equal("INVITE " + conference.ConferenceId + " " + bob + " " + Bob + " announcement=2", platform.WaitFor("INVITE " + conference.ConferenceId + " " + bob));
            // ParticipantInfos keeps invite order. Each invitee is connected from a start time no
            // earlier than the conference's, and two invites make the conference Active with two
            // participants.
            Assert.Equal(new[] { alice, bob }, conference.ParticipantInfos.Select(p => p.ParticipantId));
            Assert.All(conference.ParticipantInfos, p => Assert.Equal(ParticipantStatus.Connected, p.ParticipantStatus));
            Assert.All(conference.ParticipantInfos, p => Assert.True(p.ParticipantConnected && p.StartTime >= conference.ConferenceInfo.StartTime));
            Assert.Equal(ConferenceStatus.Active, conference.ConferenceInfo.ConferenceStatus);
            Assert.Equal(2, conference.ConferenceInfo.NumberOfParticipants);

            // Disconnecting through the conference object updates its participant list and its
            // count at once, from 2 to 1, with no explicit refresh.
            conference.DisconnectParticipant(alice);
            Assert.Equal(ParticipantStatus.Disconnected, conference.ParticipantInfos.Single(p => p.ParticipantId == alice).ParticipantStatus);
            Assert.False(conference.ParticipantInfos.Single(p => p.ParticipantId == alice).ParticipantConnected);
            Assert.Equal(1, conference.ConferenceInfo.NumberOfParticipants);

            // This disconnection goes through the manager by participant id rather than through
            // the conference object. The test therefore refreshes participants and status before
            // checking that both are disconnected and that the count is 0.
            manager.DisconnectParticipant(bob);
            conference.UpdateParticipants();
            Assert.All(conference.ParticipantInfos, p => Assert.Equal(ParticipantStatus.Disconnected, p.ParticipantStatus));
            conference.UpdateConferenceStatus();
            Assert.Equal(0, conference.ConferenceInfo.NumberOfParticipants);

            // EndConference leaves the info Terminated without a further UpdateConferenceStatus.
            conference.EndConference();
            Assert.Equal(ConferenceStatus.Terminated, conference.ConferenceInfo.ConferenceStatus);
        }

        [Fact]
        public void ConferenceWithoutEventUrlRefusesAnUnknownParticipant()
        {
            var manager = new SessionConferencingManager();
            ConferenceCall conference = manager.CreateConference();
            // Without an event URL the platform line is just CONFERENCE and the id, and the
            // manager reports the new conference as Initial.
            Assert.Equal("CONFERENCE " + conference.ConferenceId, platform.WaitFor("CONFERENCE " + conference.ConferenceId));
            Assert.Equal(ConferenceStatus.Initial, manager.GetConferenceInfo(conference.ConferenceId).ConferenceStatus);
            // Disconnecting an id that was never invited throws UnknownParticipantException.
            Assert.Throws<UnknownParticipantException>(() => conference.DisconnectParticipant("participant-nosuch"));
        }
    }
}
