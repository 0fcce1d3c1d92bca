/*
 * Runs the solriBex console as a separate process: it types lines into it through
 * SolribexProcess.Type, reads back the whole output, and checks what the StandInPlatform printed
 * for the requests the commands made. Commands either take their arguments on the command line or
 * prompt for them one line at a time, and the tests use both forms. ConsoleTests shares one
 * platform among its tests through IClassFixture, so platform lines are picked out by numbers or
 * ids that only one test uses. ConsoleRefusalTests instead starts a platform of its own for each
 * case, with the start option that produces the refusal it needs.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace solriBex.Tests
{
    /// <summary>The commands of solriBex.exe, typed against the stand-in platform.</summary>
    public class ConsoleTests : IClassFixture<StandInPlatform>
    {
        private readonly StandInPlatform platform;
        /// <summary>
        /// Built with the development settings. xUnit makes a new class instance for each test, so
        /// each test gets its own process object and Folder.
        /// </summary>
        private readonly SolribexProcess solribex = new SolribexProcess(SolribexProcess.Development());

        public ConsoleTests(StandInPlatform platform)
        {
            this.platform = platform;
        }

        /// <summary>
        /// Makes an account and returns the password taken from the platform's MAIL line, where it
        /// is the third space-separated word, after the MAIL tag and the user name.
        /// </summary>
        private string NewAccount(string user)
        {
            Assert.Contains("Its password has been sent to you by e-mail.", solribex.Type("account " + user, "exit"));
            return platform.WaitFor("MAIL " + user + " ").Split(' ')[2];
        }

        [Fact]
        public void HelpUnknownCommandAndExit()
        {
            // No settings are given here. The help typed after exit never runs, which the single
            // "solriBex commands:" heading checked below proves, and the output ends with Goodbye.
            string output = new SolribexProcess().Type("help", "fly away", "exit", "help");

            Assert.Contains("login [user [password]]", output);
            Assert.Contains("conf number number [number ...]", output);
            Assert.Contains("The command or its syntax is not correct.", output);
            Assert.Contains("Type help to see the commands.", output);
            Assert.EndsWith("Goodbye." + System.Environment.NewLine, output);
            Assert.Equal(output.IndexOf("solriBex commands:"), output.LastIndexOf("solriBex commands:"));
            // A blank line does nothing, and the end of input closes the console with Goodbye, as
            // exit does.
            Assert.Equal("Goodbye.", new SolribexProcess().Type("   ").Trim());
        }

        [Fact]
        public void AccountIsMadeAndItsMailedPasswordLogsIn()
        {
            // The user name is left off the command, so the console prompts for it on the next
            // line.
            Assert.Contains("Its password has been sent to you by e-mail.", solribex.Type("account", "ann@example.com", "exit"));
            string password = platform.WaitFor("MAIL ann@example.com ").Split(' ')[2];

            string output = solribex.Type("login ann@example.com " + password, "exit");

            Assert.Contains("You are logged in.", output);
        }

        [Fact]
        public void LoginCarriesTheAssertionAndAWrongPasswordIsRefused()
        {
            string password = NewAccount("bea@example.com");
            // logIn and logOut point at files in this process's folder; out.log receives the
            // messages the console sends.
            string log = Path.Combine(solribex.Folder, "out.log");
            var settings = SolribexProcess.Development();
            settings["logIn"] = Path.Combine(solribex.Folder, "in.log");
            settings["logOut"] = log;

            // The first login is prompted over three lines and succeeds. The second names the
            // user, is prompted for the password, gets "wrong" and is refused.
            string output = new SolribexProcess(settings).Type("login", "bea@example.com", password, "login bea@example.com", "wrong", "sms tel:+447700900001 hello", "exit");

            Assert.Contains("You are logged in.", output);
            // The refusal text is followed by a bracketed detail, so only its start up to the
            // bracket is matched.
            Assert.Contains("The user name or password is not correct (", output);
            // A SAML NameIdentifier in the outgoing log shows that the login result travels with
            // the requests sent afterwards.
            Assert.Contains("<saml:NameIdentifier", File.ReadAllText(log));
        }

        [Fact]
        public void PasswordChangesAndAMismatchedRetypeChangesNothing()
        {
            string password = NewAccount("cid@example.com");

            // The prompted password command first gets a new password and a different retype, so
            // nothing changes. The one-line form then sets newpass1 without any retype.
            string output = solribex.Type("password", "cid@example.com", password, "new-one", "new-two",
                "login cid@example.com " + password, "password cid@example.com " + password + " newpass1",
                "login cid@example.com " + password, "login cid@example.com newpass1", "exit");

            Assert.Contains("The passwords do not match. The password has not been changed.", output);
            Assert.Contains("The password has been changed.", output);
            // The three login outcomes, in order: the old password still works after the mismatch,
            // fails after the change, and newpass1 works.
            var logins = Regex.Matches(output, "You are logged in|The user name or password is not correct").Cast<Match>().Select(m => m.Value);
            Assert.Equal(new[] { "You are logged in", "The user name or password is not correct", "You are logged in" }, logins);
        }

        [Fact]
        public void SmsIsSentFromTheSenderOrTheDefaultAndAMalformedNumberSendsNothing()
        {
            // Five sends: an upper-case TEL scheme with quoted text and the sender Dee; a national
            // number; a prompted send with an empty sender; a prompted send with empty text and an
            // empty sender; and the number 12.
            string output = solribex.Type("sms TEL:+447700900011 \"Hello there\" Dee", "sms 07700900012 hi",
                "sms", "+447700900013", "prompted text", "", "sms", "+447700900014", "", "", "sms 12 lost", "exit");

            // Only the first three are sent; the last two account between them for the syntax
            // error and the could-not-be-sent message.
            Assert.Equal(3, output.Split('\n').Count(l => l.StartsWith("The SMS message has been sent.")));
            Assert.Contains("The command or its syntax is not correct.", output);
            Assert.Contains("The SMS message could not be sent.", output);
            string held = string.Join("\n", platform.Lines);
            // The platform lines show the scheme lower-cased, the leading 0 of a national number
            // dropped, and the default sender solriBex used when none is given.
            Assert.Contains("from=Dee to=tel:+447700900011 text=Hello there", held);
            Assert.Contains("from=solriBex to=tel:7700900012 text=hi", held);
            Assert.Contains("from=solriBex to=tel:+447700900013 text=prompted text", held);
            // The text of the send to 12 never reaches the platform.
            Assert.DoesNotContain("lost", held);
        }

        [Fact]
        public void InboundListsWhatPhonesSentAndFlushClearsIt()
        {
            string first = platform.PhoneSends("tel:+447700900021", "tel:+447700900100", "PIZZA large please");
            string second = platform.PhoneSends("tel:+447700900022", "tel:+447700900100", "VOTE yes");

            // The keyword pizza is typed in lower case and still matches PIZZA. The prompted
            // inbound with an empty keyword lists both messages. After flush pizza, the prompted
            // inbound pizza finds none.
            string output = solribex.Type("inbound pizza", "inbound", "", "flush pizza", "inbound", "pizza", "exit");

            // Splitting at the cleared message separates the output before the flush from the
            // output after it. Each message is listed as sender, text and id, with blank lines
            // between them.
            string[] parts = output.Split(new[] { "The inbound SMS messages have been cleared." }, System.StringSplitOptions.None);
            Assert.Contains("tel:+447700900021\n\nPIZZA large please\n\n" + first, parts[0]);
            Assert.Contains("tel:+447700900022\n\nVOTE yes\n\n" + second, parts[0]);
            Assert.Contains("There are no messages.", parts[1]);
            Assert.DoesNotContain("There are no messages.", parts[0]);
        }

        [Fact]
        public void CallIsMadeBetweenTheMendedNumbersAndAMalformedOneMakesNone()
        {
            // 0044 is refused, so only the second command makes a call. It runs between
            // tel:7700900031, the national number with its leading 0 dropped, and
            // tel:+447700900032.
            string output = solribex.Type("call 0044 +447700900032", "call 07700900031 +447700900032", "exit");

            Assert.Single(output.Split('\n'), l => l.StartsWith("The call has started."));
            // No other test of this class makes calls, so exactly one CALL line has the second
            // number as callee, and WaitFor("CALL ") returns that line.
            Assert.Single(platform.Lines, l => l.StartsWith("CALL ") && l.Contains("-> tel:+447700900032 "));
            Assert.Contains(" tel:7700900031 -> tel:+447700900032 ", platform.WaitFor("CALL "));
        }

        [Fact]
        public void ConferenceInvitesEachValidNumberAndOneNumberIsASyntaxError()
        {
            // The first conference invites its two valid numbers and reports 99 as invalid. The
            // second names only one number, whereas the syntax needs at least two.
            string output = solribex.Type("conf 07700900041 tel:+447700900042 99", "conf 07700900043", "exit");

            Assert.Contains("99 is not a valid phone number.", output);
            Assert.Contains("The conference call has started.", output);
            Assert.Contains("The command or its syntax is not correct.", output);
            // Filtering on the shared digits catches invites for all three numbers, so a count of
            // two shows that the one-number conf invited nobody. Both invites carry the same
            // conference id as their second word.
            string[] invites = platform.Lines.Where(l => l.StartsWith("INVITE ")).Where(l => l.Contains("0090004")).ToArray();
            Assert.Equal(2, invites.Length);
            Assert.Equal(invites[0].Split(' ')[1], invites[1].Split(' ')[1]);
            Assert.Contains(" tel:7700900041 ", invites[0]);
            Assert.Contains(" tel:+447700900042 ", invites[1]);
        }
    }

    /// <summary>Platform refusals that Interaction.dealWithException explains; each needs a stand-in of its own.</summary>
    public class ConsoleRefusalTests
    {
        [Fact]
        public void DailyLimitAndExpiredCertificateAreExplained()
        {
            // With a daily limit of 1, the account request is served and the inbound request that
            // follows is refused.
            using (StandInPlatform.Start("--daily-limit", "1"))
            {
                string output = new SolribexProcess(SolribexProcess.Development()).Type("account eve@example.com", "inbound eve", "exit");

                Assert.Contains("Its password has been sent to you by e-mail.", output);
                Assert.Contains("You have reached the maximum number of requests allowed in one day. Try again tomorrow.", output);
            }
            // The platform is started knowing the expired client certificate, and the console
            // signs with the matching pfx, so the call is refused as expired and never starts.
            using (StandInPlatform.Start("--client-cert", Repository.Cert("expired-client.cer")))
            {
                string output = new SolribexProcess(SolribexProcess.Development("expired-client.pfx")).Type("call 07700900051 07700900052", "exit");

                Assert.Contains("Your client certificate has expired.", output);
                Assert.DoesNotContain("The call has started.", output);
            }
        }
    }
}
