/*
 * Tests the account actions on the local Administrators of a scanned computer: changing a
 * password, disabling and enabling, removing members, and adding domain users and groups. Scanned
 * builds a window, scans the list and selects the first computer under the domain node, which
 * fills the details tree. Select then picks an account under the third details node, and the menu
 * handlers act on that account. Attribute and Administrators read the XML from window.Domain() so
 * the assertions see what the handlers wrote rather than what the window shows.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace CheReAd.Tests
{
    public class AccountTests
    {
        // scans localhost and selects it in the results
        internal static Window Scanned(bool withTemplates = true)
        {
            var window = new Window();
            // With the template tree empty, no member counts as a template, so removing
            // localhost\Administrator gets the other refusal message that the removal test
            // expects.
            if (!withTemplates) window.Get<TreeView>("treeTemplate").Nodes.Clear();
            window.ScanList();
            // Nodes[0].Nodes[0] is the first computer under the domain node, and selecting it
            // fills treeDetails, whose third node lists the administrators.
            window.Call("treeAll_AfterSelect", new TreeViewEventArgs(window.Get<TreeView>("treeAll").Nodes[0].Nodes[0]));
            return window;
        }

        internal static void Select(Window window, string administrator)
        {
            TreeView details = window.Get<TreeView>("treeDetails");
            // Single throws when the name is absent or listed twice, so a wrong name fails here
            // instead of inside a handler.
            details.SelectedNode = details.Nodes[2].Nodes.Cast<TreeNode>().Single(n => n.Text == administrator);
        }

        internal static string Attribute(Window window, string account, string name)
        {
            // Looks up the user element under the localhost computer and returns one attribute,
            // such as password or userflags.
            return ((XmlElement)window.Domain().SelectSingleNode("//computer[@name='localhost']/user[@name='" + account + "']")).GetAttribute(name);
        }

        static string[] Administrators(Window window)
        {
            // Members come back in document order, which the tests compare against exact arrays.
            return window.Domain().SelectNodes("//computer[@name='localhost']/group[@name='Administrators']/member").Cast<XmlNode>().Select(m => m.InnerText).ToArray();
        }

        [Fact]
        public void ChangesAnAdministratorsPassword()
        {
            using (var window = Scanned())
            {
                Select(window, @"localhost\helpdesk");
                // The first attempt is made with Accept false and must leave the old password help
                // in place.
                window.Accept = false;
                window.Call("сменитьПарольToolStripMenuItem_Click");
                Assert.Equal("help", Attribute(window, "helpdesk", "password"));

                window.Accept = true;
                window.Answer = "N3wPass";
                window.Call("сменитьПарольToolStripMenuItem_Click");
                Assert.Equal("N3wPass", Attribute(window, "helpdesk", "password"));
                // ChangePwd is recorded once per attempt, and the success text is recorded only
                // after the accepted one.
                Assert.Equal(new[] { "ChangePwd", "ChangePwd", Properties.Resources.SuccessChangeAccount }, window.Messages);
            }
        }

        [Fact]
        public void DisablesAndEnablesAnAccount()
        {
            using (var window = Scanned())
            {
                Select(window, @"localhost\Administrator");
                window.Call("отключитьУчетнуюЗаписьToolStripMenuItem_Click");
                // Only bit value 2 of userflags is checked, so other flag bits can be anything.
                Assert.Equal(2, int.Parse(Attribute(window, "Administrator", "userflags")) & 2);
                window.Call("включитьУчетнуюЗаписьToolStripMenuItem_Click");
                // 66049 is 65536 + 512 + 1, so bit value 2 is clear again after enabling.
                Assert.Equal("66049", Attribute(window, "Administrator", "userflags"));
                Assert.Equal(Properties.Resources.SuccessEnableAccount, window.Messages.Last());

                // The first details node is not an account under the administrators node, so the
                // handler answers with the warning instead of acting.
                window.Get<TreeView>("treeDetails").SelectedNode = window.Get<TreeView>("treeDetails").Nodes[0];
                window.Call("отключитьУчетнуюЗаписьToolStripMenuItem_Click");
                Assert.Equal(Properties.Resources.WarningWhenSelectAccount, window.Messages.Last());
            }
        }

        [Fact]
        public void RemovesNonTemplateAccountsFromAdministrators()
        {
            using (var window = Scanned())
            {
                Select(window, @"localhost\helpdesk");
                window.Call("удалитьИзАдминистраторовToolStripMenuItem_Click");
                Select(window, @"GALNEREL\ivanov");
                window.Call("удалитьИзАдминистраторовToolStripMenuItem_Click");
                // Only the template members remain, in their original order. The template
                // galnerel\Domain admins still matches GALNEREL\Domain admins, which has different
                // case.
                Assert.Equal(new[] { @"localhost\Administrator", @"GALNEREL\Domain admins" }, Administrators(window));
                Assert.Equal(Properties.Resources.SuccessDelAccount, window.Messages.Last());

                Select(window, @"GALNEREL\Domain admins");
                window.Call("удалитьИзАдминистраторовToolStripMenuItem_Click");
                Assert.Equal("Deleting template administrators is prohibited.", window.Messages.Last());
            }
            using (var window = Scanned(withTemplates: false))
            {
                Select(window, @"localhost\Administrator");
                window.Call("удалитьИзАдминистраторовToolStripMenuItem_Click");
                // All four members are still present, so the refused removal changed nothing.
                Assert.Equal(4, Administrators(window).Length);
                Assert.Equal("Deleting global administrators group and local administrator account is prohibited.", window.Messages.Last());
            }
        }

        [Fact]
        public void AddsADomainUserAndGroupToAdministrators()
        {
            using (var window = Scanned())
            {
                window.Call("добавитьАдминистратораToolStripMenuItem_Click");
                Assert.True(window.Get<GroupBox>("gboxAdm").Visible);
                window.Get<TextBox>("tbxNewAdm").Text = "operator";
                window.Call("btnOK_Click");
                window.Get<TextBox>("tbxNewAdm").Text = "Support";
                window.Get<CheckBox>("chbxGroup").Checked = true;
                window.Call("btnOK_Click");
                // Skip(4) passes over the members present before the test, and both new names are
                // stored with the domain's short name GALNEREL.
                Assert.Equal(new[] { @"GALNEREL\operator", @"GALNEREL\Support" }, Administrators(window).Skip(4));
                TreeNode added = window.Get<TreeView>("treeDetails").Nodes[2].Nodes.Cast<TreeNode>().Last();
                Assert.Equal(@"GALNEREL\Support", added.Text);
                // IndianRed is the same color that ScanTests expects for members that match no
                // template.
                Assert.Equal(Color.IndianRed, added.BackColor);

                // Repeating the same add is expected to report the error and leave six members:
                // four original plus two added.
                window.Call("btnOK_Click");
                Assert.Equal("An error occurred when adding an account in the Administrators group. \n\nfailed", window.Messages.Last());
                Assert.Equal(6, Administrators(window).Length);
            }
        }
    }
}
