// The operations of the platform's seven services, answered from the in-memory state that requests build.
// Requests are document/literal wrapped: the element under soap:Body is the operation, its children the parameters.
// Each operation returns the content of its <operationResponse> element (element names as in the SDK's proxies).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace SolriBex.StandIn
{
    class Platform
    {
        public static readonly Dictionary<string, string> Namespaces = new Dictionary<string, string>
        {
            ["WhiteLabelAuthentication"] = "http://sdk.bt.com/2007/01/WhiteLabelAuthentication",
            ["MessagingOneWay"] = "http://sdk.bt.com/2007/07/Messaging/OneWay",
            ["MessagingInbound"] = "http://sdk.bt.com/2007/07/Messaging/Inbound",
            ["SessionThirdPartyCall"] = "http://sdk.bt.com/2007/10/Session/ThirdPartyCall",
            ["SessionConferencing"] = "http://sdk.bt.com/2007/10/Session/Conferencing",
            ["OutboundCallFlow"] = "http://sdk.bt.com/2007/04/OutboundCallFlow",
            ["InboundCallFlow"] = "http://sdk.example/2008/04/InboundCallFlow",
        };

        static readonly Regex TelUri = new Regex(@"^tel:\+[0-9]+$");

        class User
        {
            public string Password;
            public readonly Dictionary<string, string> Attributes = new Dictionary<string, string>();
        }

        class Sms
        {
            public string Id, From, Text, Keyword, To;
            public List<string> Recipients;
            public DateTime Time;
        }

        class Call
        {
            public DateTime Start;
            public DateTime? End;
            public string Status = "CallConnected", Cause = "CallNotTerminated";
        }

        class Participant
        {
            public string Id, ConferenceId, Uri;
            public DateTime Start;
            public string Status = "Connected";
        }

        class Conference
        {
            public string EventUrl;
            public DateTime Start;
            public DateTime? End;
            public string Status = "Initial";
        }

        class Flow
        {
            public string Text, Status = "Running";
            public DateTime Start;
            public DateTime? End;
        }

        readonly Dictionary<string, Func<XmlElement, string>> operations = new Dictionary<string, Func<XmlElement, string>>();
        readonly Dictionary<string, User> users = new Dictionary<string, User>();
        readonly Dictionary<string, List<string>> groups = new Dictionary<string, List<string>>();
        readonly Dictionary<string, Sms> sent = new Dictionary<string, Sms>();
        readonly List<Sms> inbox = new List<Sms>();
        readonly Dictionary<string, Call> calls = new Dictionary<string, Call>();
        readonly Dictionary<string, Conference> conferences = new Dictionary<string, Conference>();
        readonly Dictionary<string, Participant> participants = new Dictionary<string, Participant>();
        readonly Dictionary<string, Flow> flows = new Dictionary<string, Flow>();
        readonly Dictionary<string, string> mappings = new Dictionary<string, string>();
        int lastId;
        string client;

        public Platform()
        {
            // WhiteLabelAuthentication: users with passwords, attributes and groups.
            Add("WhiteLabelAuthentication", "login", r =>
            {
                string name = Required(r, "userName");
                if (FindUser(name).Password != Arg(r, "password"))
                {
                    throw new Fault("InvalidCredentials", "wrong password for user " + name);
                }
                return "<samlAssertion>" + Assertion(name) + "</samlAssertion>";
            });
            Add("WhiteLabelAuthentication", "addUser", r =>
            {
                string name = Required(r, "userName");
                if (users.ContainsKey(name))
                {
                    throw new Fault("InvalidParameter", "user " + name + " exists already");
                }
                users[name] = new User();
                Mail(name);
                return "";
            });
            Add("WhiteLabelAuthentication", "getUser", r =>
            {
                string name = Required(r, "userName");
                User user = FindUser(name);
                return "<user>" + Xml.E("userName", name)
                    + "<groups>" + string.Concat(groups.Where(g => g.Value.Contains(name)).Select(g => Xml.E("groupName", g.Key))) + "</groups>"
                    + "<userAttributes>" + string.Concat(user.Attributes.Select(a => "<userAttribute>" + Xml.E("attributeName", a.Key)
                        + Xml.E("attributeValue", a.Value) + "</userAttribute>")) + "</userAttributes></user>";
            });
            Add("WhiteLabelAuthentication", "getAllUsers", r => List("userNames", "userName", users.Keys));
            Add("WhiteLabelAuthentication", "changeUserPassword", r =>
            {
                string name = Required(r, "userName");
                User user = FindUser(name);
                if (user.Password != Arg(r, "oldPassword"))
                {
                    throw new Fault("InvalidCredentials", "wrong old password for user " + name);
                }
                user.Password = Required(r, "newPassword");
                return "";
            });
            Add("WhiteLabelAuthentication", "resetUserPassword", r =>
            {
                string name = Required(r, "userName");
                FindUser(name);
                Mail(name);
                return "";
            });
            Add("WhiteLabelAuthentication", "removeUser", r =>
            {
                string name = Required(r, "userName");
                FindUser(name);
                users.Remove(name);
                groups.Values.ToList().ForEach(members => members.Remove(name));
                return "";
            });
            Add("WhiteLabelAuthentication", "addUserAttributes", r =>
            {
                User user = FindUser(Required(r, "userName"));
                var added = Items(r, "userAttributes").Select(a => new { Name = Required(a, "attributeName"), Value = Arg(a, "attributeValue") ?? "" }).ToList();
                foreach (var a in added.Where(a => user.Attributes.ContainsKey(a.Name)))
                {
                    throw new Fault("InvalidParameter", "the user has an attribute " + a.Name + " already");
                }
                added.ForEach(a => user.Attributes[a.Name] = a.Value);
                return "";
            });
            Add("WhiteLabelAuthentication", "removeUserAttributes", r =>
            {
                User user = FindUser(Required(r, "userName"));
                List<string> names = Texts(r, "attributeNames");
                foreach (string name in names.Where(n => !user.Attributes.ContainsKey(n)))
                {
                    throw new Fault("InvalidParameter", "the user has no attribute " + name);
                }
                names.ForEach(n => user.Attributes.Remove(n));
                return "";
            });
            Add("WhiteLabelAuthentication", "updateUserAttribute", r =>
            {
                User user = FindUser(Required(r, "userName"));
                string name = Required(r, "attributeName");
                if (!user.Attributes.ContainsKey(name))
                {
                    throw new Fault("InvalidParameter", "the user has no attribute " + name);
                }
                user.Attributes[name] = Arg(r, "attributeValue") ?? "";
                return "";
            });
            Add("WhiteLabelAuthentication", "getGroups", r => List("groupNames", "groupName", groups.Keys));
            Add("WhiteLabelAuthentication", "addGroup", r =>
            {
                string name = Required(r, "groupName");
                if (groups.ContainsKey(name))
                {
                    throw new Fault("InvalidParameter", "group " + name + " exists already");
                }
                groups[name] = new List<string>();
                return "";
            });
            Add("WhiteLabelAuthentication", "updateGroup", r =>
            {
                string oldName = Required(r, "oldGroupName"), newName = Required(r, "newGroupName");
                List<string> members = FindGroup(oldName);
                if (groups.ContainsKey(newName))
                {
                    throw new Fault("InvalidParameter", "group " + newName + " exists already");
                }
                groups.Remove(oldName);
                groups[newName] = members;
                return "";
            });
            Add("WhiteLabelAuthentication", "removeGroup", r =>
            {
                string name = Required(r, "groupName");
                FindGroup(name);
                groups.Remove(name);
                return "";
            });
            Add("WhiteLabelAuthentication", "addUsersToGroup", r =>
            {
                List<string> members = FindGroup(Required(r, "groupName"));
                List<string> names = Texts(r, "userNames");
                names.ForEach(n => FindUser(n));
                members.AddRange(names.Distinct().Where(n => !members.Contains(n)));
                return "";
            });
            Add("WhiteLabelAuthentication", "removeUsersFromGroup", r =>
            {
                List<string> members = FindGroup(Required(r, "groupName"));
                List<string> names = Texts(r, "userNames");
                names.ForEach(n => FindUser(n));
                members.RemoveAll(names.Contains);
                return "";
            });
            Add("WhiteLabelAuthentication", "getUsersInGroup", r => List("userNames", "userName", FindGroup(Required(r, "groupName"))));

            // MessagingOneWay and MessagingInbound: SMS out to phones, delivery statuses, and the inbox of SMS from phones.
            Add("MessagingOneWay", "sendMessage", r => Send(r, Arg(r, "from")));
            Add("MessagingOneWay", "sendMessageWithEventing", r => Send(r, Arg(r, "from")));
            Add("MessagingOneWay", "getMessageDeliveryStatuses", DeliveryStatuses);
            Add("MessagingInbound", "sendMessage", r => Send(r, client));
            Add("MessagingInbound", "sendMessageWithEventing", r => Send(r, client));
            Add("MessagingInbound", "getMessageDeliveryStatuses", DeliveryStatuses);
            Add("MessagingInbound", "getReceivedMessages", r =>
            {
                string keyword = Arg(r, "keyword") ?? "";
                return "<messages>" + string.Concat(inbox.Where(m => keyword == "" || string.Equals(m.Keyword, keyword, StringComparison.OrdinalIgnoreCase))
                    .Select(m => "<message>" + Xml.E("messageId", m.Id) + Xml.E("keyword", m.Keyword) + Xml.E("senderUri", m.From)
                        + Xml.E("destinationUri", m.To) + Xml.E("messageText", m.Text) + Xml.E("receiveTime", m.Time) + "</message>")) + "</messages>";
            });
            Add("MessagingInbound", "clearReceivedMessages", r =>
            {
                List<string> ids = Texts(r, "messageIds");
                return Xml.E("clearedCount", inbox.RemoveAll(m => ids.Contains(m.Id)));
            });

            // SessionThirdPartyCall: calls between two parties, connected as soon as they are made.
            Add("SessionThirdPartyCall", "makeCall", r =>
            {
                string caller = Required(r, "callingParty"), callee = Required(r, "calledParty"), eventUrl = Arg(r, "eventUrl");
                int timeout = Int(r, "dialTimeoutSec"), announcement = Int(r, "announcementType");
                string id = NewId("call");
                calls[id] = new Call { Start = DateTime.UtcNow };
                Console.WriteLine("CALL " + id + " " + caller + " -> " + callee + " timeout=" + timeout + " announcement=" + announcement
                    + (string.IsNullOrEmpty(eventUrl) ? "" : " event=" + eventUrl));
                return Xml.E("callId", id);
            });
            Add("SessionThirdPartyCall", "getCallInformation", r =>
            {
                Call call = FindCall(Required(r, "callId"));
                return "<callInformation>" + Xml.E("callStatus", call.Status) + Xml.E("startTime", call.Start)
                    + Xml.E("duration", Seconds(call.Start, call.End)) + Xml.E("callTerminationCause", call.Cause)
                    + Xml.E("callConnected", call.Status == "CallConnected") + "</callInformation>";
            });
            Add("SessionThirdPartyCall", "endCall", r =>
            {
                string id = Required(r, "callId");
                Call call = FindCall(id);
                if (call.End != null)
                {
                    throw new Fault("InvalidCallState", "call " + id + " has ended already");
                }
                call.End = DateTime.UtcNow;
                call.Status = "CallTerminated";
                call.Cause = "CallTerminatedByController";
                return Xml.E("status", call.Status);
            });

            // SessionConferencing: conferences whose invited participants answer at once.
            Add("SessionConferencing", "createConference", r =>
            {
                string id = NewId("conference"), eventUrl = Arg(r, "eventUrl") ?? "";
                conferences[id] = new Conference { EventUrl = eventUrl, Start = DateTime.UtcNow };
                Console.WriteLine("CONFERENCE " + id + (eventUrl == "" ? "" : " event=" + eventUrl));
                return Xml.E("conferenceId", id);
            });
            Add("SessionConferencing", "inviteParticipant", r =>
            {
                string conferenceId = Required(r, "conferenceId"), uri = Required(r, "participantUri");
                int announcement = Int(r, "announcementType");
                Conference conference = FindConference(conferenceId);
                if (conference.End != null)
                {
                    throw new Fault("InvalidCallState", "conference " + conferenceId + " has ended");
                }
                var participant = new Participant { Id = NewId("participant"), ConferenceId = conferenceId, Uri = uri, Start = DateTime.UtcNow };
                participants[participant.Id] = participant;
                conference.Status = "Active";
                Console.WriteLine("INVITE " + conferenceId + " " + participant.Id + " " + uri + " announcement=" + announcement);
                return Xml.E("participantId", participant.Id);
            });
            Add("SessionConferencing", "getParticipants", r =>
            {
                string conferenceId = Required(r, "conferenceId");
                FindConference(conferenceId);
                return "<participantInfos>" + string.Concat(participants.Values.Where(p => p.ConferenceId == conferenceId)
                    .Select(p => ParticipantInfo(p))) + "</participantInfos>";
            });
            Add("SessionConferencing", "getParticipantInfo", r => ParticipantInfo(FindParticipant(Required(r, "participantId"))));
            Add("SessionConferencing", "getConferenceInfo", r =>
            {
                string id = Required(r, "conferenceId");
                Conference conference = FindConference(id);
                return "<conferenceInfo>" + Xml.E("conferenceStatus", conference.Status) + Xml.E("startTime", conference.Start)
                    + Xml.E("duration", Seconds(conference.Start, conference.End))
                    + Xml.E("numberOfParticipants", participants.Values.Count(p => p.ConferenceId == id && p.Status == "Connected"))
                    + Xml.E("conferenceId", id) + "</conferenceInfo>";
            });
            Add("SessionConferencing", "disconnectParticipant", r =>
            {
                Participant participant = FindParticipant(Required(r, "participantId"));
                if (participant.Status != "Connected")
                {
                    throw new Fault("InvalidCallState", "participant " + participant.Id + " is disconnected already");
                }
                participant.Status = "Disconnected";
                return Xml.E("status", participant.Status);
            });
            Add("SessionConferencing", "endConference", r =>
            {
                string id = Required(r, "conferenceId");
                Conference conference = FindConference(id);
                if (conference.End != null)
                {
                    throw new Fault("InvalidCallState", "conference " + id + " has ended already");
                }
                conference.End = DateTime.UtcNow;
                conference.Status = "Terminated";
                participants.Values.Where(p => p.ConferenceId == id).ToList().ForEach(p => p.Status = "Disconnected");
                return Xml.E("status", conference.Status);
            });

            // OutboundCallFlow and InboundCallFlow: call flows run by the platform, and the numbers mapped to inbound flows.
            Add("OutboundCallFlow", "startCallFlow", r =>
            {
                string text = Required(r, "callFlow");
                string id = NewId("flow");
                flows[id] = new Flow { Text = text, Start = DateTime.UtcNow };
                Console.WriteLine("FLOW " + id + " " + OneLine(text));
                return Xml.E("callId", id);
            });
            Add("OutboundCallFlow", "stopCallFlow", r =>
            {
                string id = Required(r, "callId");
                Flow flow = FindFlow(id);
                if (flow.End != null)
                {
                    throw new Fault("InvalidCallState", "call flow " + id + " has stopped already");
                }
                flow.End = DateTime.UtcNow;
                flow.Status = "Stopped";
                return Xml.E("status", flow.Status);
            });
            Add("OutboundCallFlow", "getCallFlowInformation", r =>
            {
                string id = Required(r, "callId");
                return "<callFlowInfo>" + Xml.Escape(FlowInformation(id, FindFlow(id))) + "</callFlowInfo>";
            });
            Add("InboundCallFlow", "addInboundCallMapping", r =>
            {
                string uri = Required(r, "destinationUri"), name = Required(r, "name");
                if (!TelUri.IsMatch(uri) && !uri.StartsWith("sip:", StringComparison.Ordinal))
                {
                    throw new Fault("InvalidParameter", uri + " is not a tel: or sip: URI of the network");
                }
                if (mappings.ContainsKey(uri))
                {
                    throw new Fault("InvalidParameter", uri + " is mapped already, to " + mappings[uri]);
                }
                mappings[uri] = name;
                return Xml.E("status", "active");
            });
            Add("InboundCallFlow", "listInboundCallMappings", r => "<inboundCallMappings>" + string.Concat(mappings.Select(m => "<inboundCallMapping>"
                + Xml.E("destinationUri", m.Key) + Xml.E("name", m.Value) + "</inboundCallMapping>")) + "</inboundCallMappings>");
            Add("InboundCallFlow", "removeInboundCallMapping", r => Xml.E("status", mappings.Remove(Required(r, "destinationUri")) ? "Removed" : "notFound"));
            Add("InboundCallFlow", "getCallFlowInformations", r =>
            {
                int window = Int(r, "timeWindowMins");
                var lines = Texts(r, "destinationUris").Select(u => mappings.ContainsKey(u)
                        ? "destinationUri=" + u + " name=" + mappings[u] + " status=active activeCalls=0"
                        : "destinationUri=" + u + " status=notFound")
                    .Concat(Texts(r, "callIds").Select(id => flows.ContainsKey(id) ? FlowInformation(id, flows[id]) : "callId=" + id + " status=notFound"));
                return "<callFlowInfo>" + Xml.Escape("timeWindowMins=" + window + "\n" + string.Join("\n", lines)) + "</callFlowInfo>";
            });
        }

        /// <summary>Runs an operation of a service; answers the soap:Body content or throws a Fault.</summary>
        public string Invoke(string service, XmlElement request, string clientName)
        {
            string ns = Namespaces[service];
            if (request == null || request.NamespaceURI != ns || !operations.TryGetValue(service + "#" + request.LocalName, out var operation))
            {
                throw new Fault("InvalidParameter", "the " + service + " service has no operation "
                    + (request == null ? "(empty soap:Body)" : "{" + request.NamespaceURI + "}" + request.LocalName));
            }
            lock (this)
            {
                client = clientName;
                return "<" + request.LocalName + "Response xmlns=\"" + ns + "\">" + operation(request) + "</" + request.LocalName + "Response>";
            }
        }

        /// <summary>An SMS from a phone reaches the inbox; answers its id.</summary>
        public string Receive(string from, string to, string text)
        {
            lock (this)
            {
                text = Clean(text);
                var sms = new Sms { Id = NewId("inbound"), From = Clean(from), To = Clean(to), Text = text, Time = DateTime.UtcNow,
                    Keyword = text.Split(new[] { ' ', '\t', '\n' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ?? "" };
                inbox.Add(sms);
                Console.WriteLine("INBOX " + sms.Id + " from=" + sms.From + " to=" + sms.To + " text=" + OneLine(text));
                return sms.Id;
            }
        }

        void Add(string service, string operation, Func<XmlElement, string> answer)
        {
            operations[service + "#" + operation] = answer;
        }

        string NewId(string kind)
        {
            return kind + "-" + ++lastId;
        }

        void Mail(string userName)
        {
            const string letters = "abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            var bytes = new byte[10];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            users[userName].Password = new string(bytes.Select(b => letters[b % letters.Length]).ToArray());
            Console.WriteLine("MAIL " + userName + " " + users[userName].Password);
        }

        /// <summary>A SAML 1.0 assertion that the user logged in, valid for 8 hours, with the user's attributes and groups.</summary>
        string Assertion(string userName)
        {
            DateTime now = DateTime.UtcNow;
            string subject = "<saml:Subject>" + Xml.E("saml:NameIdentifier", userName) + "</saml:Subject>";
            string attributes = string.Concat(users[userName].Attributes.Select(a => "<saml:Attribute AttributeName=\"" + Xml.Escape(a.Key)
                    + "\" AttributeNamespace=\"urn:sdk:userAttribute\">" + Xml.E("saml:AttributeValue", a.Value) + "</saml:Attribute>"))
                + string.Concat(groups.Where(g => g.Value.Contains(userName)).Select(g =>
                    "<saml:Attribute AttributeName=\"group\" AttributeNamespace=\"urn:sdk:group\">" + Xml.E("saml:AttributeValue", g.Key) + "</saml:Attribute>"));
            return "<saml:Assertion xmlns:saml=\"" + Xml.Saml + "\" MajorVersion=\"1\" MinorVersion=\"0\" AssertionID=\"_" + Guid.NewGuid().ToString("N")
                + "\" Issuer=\"platform-stand-in\" IssueInstant=\"" + Xml.Instant(now) + "\">"
                + "<saml:Conditions NotBefore=\"" + Xml.Instant(now.AddMinutes(-1)) + "\" NotOnOrAfter=\"" + Xml.Instant(now.AddHours(8)) + "\"/>"
                + "<saml:AuthenticationStatement AuthenticationMethod=\"urn:oasis:names:tc:SAML:1.0:am:password\" AuthenticationInstant=\""
                + Xml.Instant(now) + "\">" + subject + "</saml:AuthenticationStatement>"
                + (attributes == "" ? "" : "<saml:AttributeStatement>" + subject + attributes + "</saml:AttributeStatement>")
                + "</saml:Assertion>";
        }

        string Send(XmlElement r, string from)
        {
            List<string> recipients = Texts(r, "recipientUris");
            string text = Arg(r, "messageText");
            if (recipients.Count == 0 || recipients.Any(string.IsNullOrEmpty) || text == null)
            {
                throw new Fault("InvalidParameter", "a message needs recipient URIs and a text");
            }
            var sms = new Sms { Id = NewId("message"), From = from ?? "", Recipients = recipients, Text = text, Time = DateTime.UtcNow };
            sent[sms.Id] = sms;
            Console.WriteLine("SMS " + sms.Id + " from=" + sms.From + " to=" + string.Join(",", recipients) + " text=" + OneLine(text));
            return Xml.E("messageId", sms.Id);
        }

        string DeliveryStatuses(XmlElement r)
        {
            string id = Required(r, "messageId");
            if (!sent.TryGetValue(id, out Sms sms))
            {
                throw new Fault("InvalidParameter", "no message " + id + " was sent");
            }
            return "<messageDeliveryStatuses>" + string.Concat(sms.Recipients.Select(u => "<messageDeliveryStatus>" + Xml.E("destinationUri", u)
                + Xml.E("messageStatus", TelUri.IsMatch(u) ? "Delivered" : "Failed") + "</messageDeliveryStatus>")) + "</messageDeliveryStatuses>";
        }

        string ParticipantInfo(Participant p)
        {
            return "<participantInfo>" + Xml.E("participantId", p.Id) + Xml.E("startTime", p.Start) + Xml.E("participantStatus", p.Status)
                + Xml.E("participantConnected", p.Status == "Connected") + "</participantInfo>";
        }

        static string FlowInformation(string id, Flow flow)
        {
            return "callId=" + id + " status=" + flow.Status + " started=" + Xml.Instant(flow.Start) + " duration="
                + Seconds(flow.Start, flow.End) + "s callFlow=" + OneLine(flow.Text);
        }

        User FindUser(string name)
        {
            return users.TryGetValue(name, out User user) ? user : throw new Fault("UnknownUser", "no user " + name);
        }

        List<string> FindGroup(string name)
        {
            return groups.TryGetValue(name, out var members) ? members : throw new Fault("InvalidParameter", "no group " + name);
        }

        Call FindCall(string id)
        {
            return calls.TryGetValue(id, out Call call) ? call : throw new Fault("UnknownCall", "no call " + id);
        }

        Flow FindFlow(string id)
        {
            return flows.TryGetValue(id, out Flow flow) ? flow : throw new Fault("UnknownCall", "no call flow " + id);
        }

        Conference FindConference(string id)
        {
            return conferences.TryGetValue(id, out Conference c) ? c : throw new Fault("UnknownConference", "no conference " + id);
        }

        Participant FindParticipant(string id)
        {
            return participants.TryGetValue(id, out Participant p) ? p : throw new Fault("UnknownParticipant", "no participant " + id);
        }

        static int Seconds(DateTime start, DateTime? end)
        {
            return (int)((end ?? DateTime.UtcNow) - start).TotalSeconds;
        }

        static string List(string listName, string itemName, IEnumerable<string> items)
        {
            return "<" + listName + ">" + string.Concat(items.Select(i => Xml.E(itemName, i))) + "</" + listName + ">";
        }

        /// <summary>A parameter's text, or null when it is absent or nil.</summary>
        static string Arg(XmlElement request, string name)
        {
            XmlElement element = request.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == name);
            return element == null || element.GetAttribute("nil", Xml.Xsi) == "true" ? null : element.InnerText;
        }

        static string Required(XmlElement request, string name)
        {
            string value = Arg(request, name);
            return string.IsNullOrEmpty(value) ? throw new Fault("InvalidParameter", "the parameter " + name + " is missing") : value;
        }

        static int Int(XmlElement request, string name)
        {
            return int.TryParse(Arg(request, name), out int value) ? value : throw new Fault("InvalidParameter", "the parameter " + name + " is not a number");
        }

        /// <summary>The items of an array parameter.</summary>
        static List<XmlElement> Items(XmlElement request, string name)
        {
            XmlElement array = request.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == name);
            return array == null ? new List<XmlElement>() : array.ChildNodes.OfType<XmlElement>().ToList();
        }

        static List<string> Texts(XmlElement request, string name)
        {
            return Items(request, name).Select(e => e.InnerText).ToList();
        }

        /// <summary>Text as an XML parser would hand it over: line ends as \n, no characters XML cannot carry.</summary>
        static string Clean(string text)
        {
            text = text.Replace("\r\n", "\n").Replace('\r', '\n');
            return new string(text.Where(c => c >= ' ' || c == '\n' || c == '\t').ToArray());
        }

        static string OneLine(string text)
        {
            return text.Replace("\r", "").Replace("\n", "\\n");
        }
    }
}
