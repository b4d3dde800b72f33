/*
 * Tests the usman account calls against a temporary copy of the test domain: each call is checked
 * first by its returned status string and then by reading the copied XML file straight back. The
 * domainFile initializer copies the domain and points the program at that copy, and xUnit builds a
 * new instance for every test, so each test starts from a fresh copy that Dispose deletes. Account
 * and Members are the two read-back helpers, and each test chains several calls whose later
 * assertions depend on the earlier ones.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using UsersManagement;
using Xunit;

namespace CheReAd.Tests
{
    // usman's calls on the local accounts of "localhost" in a copy of the test domain
    public class UsmanTests : IDisposable
    {
        const string PC = "localhost";
        readonly string domainFile = Window.UseTestDomain();

        public void Dispose()
        {
            File.Delete(domainFile);
        }

        /// <summary>
        /// Reloads the file on every call so that it sees what usman has just written, and returns
        /// null when the XPath matches no element, which the deletion tests rely on.
        /// </summary>
        XmlElement Account(string kind, string name)
        {
            var doc = new XmlDocument();
            doc.Load(domainFile);
            return (XmlElement)doc.SelectSingleNode("//computer[@name='localhost']/" + kind + "[@name='" + name + "']");
        }

        /// <summary>
        /// Asserts that the lookup succeeds, so it can only be used for groups that exist; the list
        /// it returns ends every name with a semicolon and is empty when the group has no members.
        /// </summary>
        string Members(string group)
        {
            string members;
            Assert.Equal("success", usman.GetGroupMembers(group, out members, PC));
            return members;
        }

        [Fact]
        public void CreatesAndDeletesAUser()
        {
            Assert.Equal("success", usman.CreateUser("petrov", "Pa55", "Accountant", true, false, true, "Users", PC));
            XmlElement user = Account("user", "petrov");
            Assert.Equal("Pa55", user.GetAttribute("password"));
            Assert.Equal("Accountant", user.GetAttribute("description"));
            // The flag arguments true, false, true must give 0x200 | 0x10000, stored as the
            // decimal text 66048.
            Assert.Equal((0x200 | 0x10000).ToString(), user.GetAttribute("userflags"));
            Assert.Equal("petrov;", Members("Users"));

            Assert.Equal("success", usman.DeleteUser("petrov", PC));
            Assert.Null(Account("user", "petrov"));
            Assert.Equal("", Members("Users"));
            // Once the user is deleted, both a repeated delete and a password change report the
            // missing user instead of succeeding.
            Assert.Equal("User not found", usman.DeleteUser("petrov", PC));
            Assert.Equal("User not found", usman.SetUserPassword("petrov", "x", PC));
        }

        [Fact]
        public void CreatesAndDeletesGroups()
        {
            Assert.Equal("success", usman.CreateGroup("Auditors", "Read the logs", PC));
            Assert.Equal("Read the logs", Account("group", "Auditors").GetAttribute("description"));
            Assert.Equal("success", usman.CreateGroupAndAddUserToGroup("Operators", "", "helpdesk", PC));
            Assert.Equal("helpdesk;", Members("Operators"));
            // An unknown user makes the combined call fail with the user error rather than only
            // creating the group.
            Assert.Equal("User not found", usman.CreateGroupAndAddUserToGroup("Others", "", "nobody", PC));

            Assert.Equal("success", usman.DeleteGroup("Operators", PC));
            Assert.Null(Account("group", "Operators"));
            Assert.Equal("Group not found", usman.DeleteGroup("Operators", PC));
            Assert.Equal("Group not found", usman.GetGroupMembers("Operators", out _, PC));
        }

        [Fact]
        public void AddsRemovesAndMovesAUserBetweenGroups()
        {
            Assert.Equal("success", usman.CreateGroup("Auditors", "", PC));
            Assert.Equal("success", usman.AddUserToGroup("helpdesk", "Users", PC));
            Assert.Equal("helpdesk;", Members("Users"));
            // Adding a user who is already a member must not report success, so duplicate
            // memberships are rejected.
            Assert.NotEqual("success", usman.AddUserToGroup("helpdesk", "Users", PC));

            Assert.Equal("success", usman.MoveUserToUsersGroup("helpdesk", true, "Auditors", "Users", PC));
            Assert.Equal("", Members("Users"));
            Assert.Equal("helpdesk;", Members("Auditors"));

            Assert.Equal("success", usman.RemoveUserFromGroup("helpdesk", "Auditors", PC));
            Assert.Equal("", Members("Auditors"));
            Assert.NotEqual("success", usman.RemoveUserFromGroup("helpdesk", "Auditors", PC));
            // An unknown user gives both not-found messages joined by a space, even though the
            // group exists.
            Assert.Equal("Group not found User not found", usman.AddUserToGroup("nobody", "Users", PC));
        }

        [Fact]
        public void SetsAndModifiesAUser()
        {
            Assert.Equal("success", usman.SetUserDescription("helpdesk", "Support desk", PC));
            Assert.Equal("success", usman.SetUserFlags("helpdesk", true, false, false, PC));
            XmlElement user = Account("user", "helpdesk");
            Assert.Equal("Support desk", user.GetAttribute("description"));
            // The flag arguments true, false, false give 0x200 | 0x40 | 0x2, which is 578.
            Assert.Equal((0x200 | 0x40 | 0x2).ToString(), user.GetAttribute("userflags"));

            Assert.Equal("success", usman.ModifyUser("helpdesk", true, "Ch4nged", "Second line", true, false, false, true, "Users", "Administrators", PC));
            user = Account("user", "helpdesk");
            Assert.Equal("Ch4nged", user.GetAttribute("password"));
            Assert.Equal("Second line", user.GetAttribute("description"));
            // After ModifyUser with its flag arguments true, false, false the flags drop to 512,
            // which is 0x200 with no other bits.
            Assert.Equal("512", user.GetAttribute("userflags"));
            Assert.Equal("helpdesk;", Members("Users"));
            Assert.DoesNotContain("helpdesk;", Members("Administrators"));
            // Passing false before an empty password leaves the stored password unchanged, as the
            // next assertions check, and empty group names change no memberships.
            Assert.Equal("success", usman.ModifyUser("helpdesk", false, "", "Third line", true, false, false, false, "", "", PC));
            Assert.Equal("Third line", Account("user", "helpdesk").GetAttribute("description"));
            Assert.Equal("Ch4nged", Account("user", "helpdesk").GetAttribute("password"));
            Assert.Equal("User not found", usman.SetUserFlags("nobody", true, true, true, PC));
        }
    }
}
