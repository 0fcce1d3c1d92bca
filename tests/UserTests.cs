using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Xml;
using SYRIVO.Sdk.Core;
using SYRIVO.Sdk.WhiteLabelAuthenticationCapability;
using Xunit;

namespace solriBex.Tests
{
    /// <summary>
    /// xUnit builds the fixture once for all tests in the class and disposes it after the last; a
    /// new UserTests, with its own manager, is made for each test.
    /// </summary>
    public class UserTests : IClassFixture<StandInPlatform>
    {
        private readonly StandInPlatform platform;
        private readonly WhiteLabelAuthenticationManager manager = new WhiteLabelAuthenticationManager();

        public UserTests(StandInPlatform platform)
        {
            this.platform = platform;
        }

        private string NewUser(string name)
        {
            manager.AddUser(name);
            // WaitFor returns the newest line starting with "MAIL <name> ", and the third
            // space-separated word is taken as the password: for "MAIL alice X", [2] is X.
            return platform.WaitFor("MAIL " + name + " ").Split(' ')[2];
        }

        private static string[] Attributes(User user)
        {
            // The pairs are sorted, so assertions do not depend on the order in which the platform
            // returns attributes.
            return user.UserAttributes.Select(a => a.AttributeName + "=" + a.AttributeValue).OrderBy(a => a).ToArray();
        }

        [Fact]
        public void LoginGivesTheUsersCurrentToken()
        {
            string password = NewUser("alice");
            // AssertionNode is static, so its value outlives a test; it is cleared right before
            // Login.
            UserToken.AssertionNode = null;

            UserToken token = manager.Login("alice", password);

            Assert.Equal("alice", token.UserName);
            Assert.True(token.IsCurrent);
        }

        [Fact]
        public void AssertionTimesWithoutMillisecondsAreRead()
        {
            var assertion = new XmlDocument();
            // The minimal SAML 1.0 assertion has Conditions in whole seconds with no fraction,
            // spanning an hour either side of now, so IsCurrent is true only if times in that form
            // are read.
            assertion.LoadXml("<saml:Assertion xmlns:saml=\"urn:oasis:names:tc:SAML:1.0:assertion\"><saml:Conditions NotBefore=\""
                + DateTime.UtcNow.AddHours(-1).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'") + "\" NotOnOrAfter=\""
                + DateTime.UtcNow.AddHours(1).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'") + "\" /></saml:Assertion>");
            UserToken.AssertionNode = null;
            try
            {
                Assert.True(new UserToken(new XmlNode[] { assertion.DocumentElement }).IsCurrent);
            }
            finally
            {
                // finally clears the static even when the assertion fails, so later tests do not
                // see a node left by this one.
                UserToken.AssertionNode = null;
            }
        }

        [Fact]
        public void ResetPasswordMailsANewOneThatLogsIn()
        {
            string old = NewUser("bob");

            manager.ResetUserPassword("bob");

            string password = old;
            // The reset mail arrives asynchronously, and WaitFor may at first still return the old
            // MAIL bob line. The loop retries up to 50 times, sleeping 100 ms after each try (5 s
            // in all), until the password differs.
            for (int i = 0; i < 50 && password == old; i++, Thread.Sleep(100))
            {
                password = platform.WaitFor("MAIL bob ").Split(' ')[2];
            }
            // If the new mail never came, password still equals old and this fails.
            Assert.NotEqual(old, password);
            UserToken.AssertionNode = null;
            Assert.Equal("bob", manager.Login("bob", password).UserName);
        }

        [Fact]
        public void GetUserAndGetAllUsersReportUsersUntilRemoved()
        {
            NewUser("carol");
            NewUser("dave");
            Assert.Equal("carol", manager.GetUser("carol").UserName);
            Assert.Contains("dave", manager.GetAllUsers());

            manager.RemoveUser("dave");

            Assert.Contains("carol", manager.GetAllUsers());
            Assert.DoesNotContain("dave", manager.GetAllUsers());
        }

        [Fact]
        public void AttributesAddThreeFormsUpdateAndRemoveBothForms()
        {
            NewUser("erin");

            // All three overloads of AddUserAttributes are used: a collection, a single attribute,
            // and a name and value.
            manager.AddUserAttributes("erin", new Collection<UserAttribute> { new UserAttribute { AttributeName = "a", AttributeValue = "1" }, new UserAttribute { AttributeName = "b", AttributeValue = "2" } });
            manager.AddUserAttributes("erin", new UserAttribute { AttributeName = "c", AttributeValue = "3" });
            manager.AddUserAttributes("erin", "d", "4");
            manager.UpdateUserAttribute("erin", "a", "9");
            // UpdateUserAttribute replaces a's value, 1 becoming 9, without adding a second "a"
            // entry.
            Assert.Equal(new[] { "a=9", "b=2", "c=3", "d=4" }, Attributes(manager.GetUser("erin")));

            // Removal uses both forms, a collection of names and a single name, leaving only b.
            manager.RemoveUserAttributes("erin", new Collection<string> { "a", "c" });
            manager.RemoveUserAttributes("erin", "d");

            Assert.Equal(new[] { "b=2" }, Attributes(manager.GetUser("erin")));
        }

        [Fact]
        public void GroupsAddRenameRemove()
        {
            manager.AddGroup("red");
            manager.AddGroup("blue");

            // The rename must drop the old name, which the check for "red" below confirms.
            manager.UpdateGroup("red", "green");
            manager.RemoveGroup("blue");

            Collection<string> groups = manager.GetGroups();
            Assert.Contains("green", groups);
            Assert.DoesNotContain("red", groups);
            Assert.DoesNotContain("blue", groups);
        }

        [Fact]
        public void MembersAddAndRemoveBothForms()
        {
            NewUser("fay");
            NewUser("gus");
            NewUser("hal");
            manager.AddGroup("team");

            manager.AddUsersToGroup("team", new Collection<string> { "fay", "gus" });
            manager.AddUsersToGroup("team", "hal");
            // Sorting removes any dependence on the order of members GetUsersInGroup returns.
            Assert.Equal(new[] { "fay", "gus", "hal" }, manager.GetUsersInGroup("team").OrderBy(u => u));
            // The user's Groups list reflects membership added through the group.
            Assert.Equal(new[] { "team" }, manager.GetUser("hal").Groups);

            manager.RemoveUsersFromGroup("team", new Collection<string> { "fay", "hal" });
            manager.RemoveUsersFromGroup("team", "gus");

            // fay and hal leave through the collection form and gus through the single-name form,
            // so no member is left.
            Assert.Empty(manager.GetUsersInGroup("team"));
        }
    }
}
