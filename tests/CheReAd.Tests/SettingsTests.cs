/*
 * Tests that the connection account and the admin templates reach Properties.Settings.Default.
 * Each edit is set in memory at once, the password is kept out of what is saved, and the template
 * list is saved when the form closes.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CheReAd.Tests
{
    public class SettingsTests
    {
        static Properties.Settings Settings { get { return Properties.Settings.Default; } }

        [Fact]
        public void ConnectionAccountIsKeptAndThePasswordClearedAtExit()
        {
            using (var window = new Window())
            {
                window.Get<TextBox>("tbxName").Text = "oasu";
                window.Get<TextBox>("tbxPass").Text = "Oasu2024";
                // Typing sets the in-memory settings immediately, before any button is pressed.
                Assert.Equal("oasu", Settings.UserName);
                Assert.Equal("Oasu2024", Settings.UserPass);
                Assert.True(window.Get<Button>("btnNamePass").Enabled);

                window.Call("btnNamePass_Click");
                Assert.False(window.Get<Button>("btnNamePass").Enabled);
                Assert.Equal("Oasu2024", Settings.UserPass);
                // Reload discards values that were not saved, so the empty password that follows
                // shows btnNamePass saved the name but not the password.
                Settings.Reload();
                Assert.Equal("oasu", Settings.UserName);
                Assert.Equal("", Settings.UserPass);

                window.Form.Close();
                Settings.Reload();
                Assert.Equal("oasu", Settings.UserName);
                Assert.Equal("", Settings.UserPass);
            }
        }

        [Fact]
        public void TemplatesAreAddedDeletedAndSavedAtExit()
        {
            using (var window = new Window())
            {
                TreeView templates = window.Get<TreeView>("treeTemplate");
                Assert.Equal(new[] { "Administrator", "Администратор", @"galnerel\Domain admins", @"galnerel\Администраторы домена", @"galnerel\oasu" },
                    templates.Nodes.Cast<TreeNode>().Select(n => n.Text));

                // The padded text is expected to be added trimmed, as helpdesk.
                window.Get<TextBox>("tbxNewTempl").Text = "  helpdesk ";
                window.Call("btnAddTempl_Click");
                window.Call("lbldomain_Click");
                // lbldomain_Click fills listBox1, and picking index 3 copies that account into
                // tbxNewTempl.
                window.Get<ListBox>("listBox1").SelectedIndex = 3;
                Assert.Equal(@"GALNEREL\Администраторы домена", window.Get<TextBox>("tbxNewTempl").Text);
                window.Get<TextBox>("tbxNewTempl").Text = @"GALNEREL\ivanov";
                window.Call("btnAddTempl_Click");
                // Adding a template clears the text box.
                Assert.Equal("", window.Get<TextBox>("tbxNewTempl").Text);

                // This removes the second template, Администратор.
                templates.SelectedNode = templates.Nodes[1];
                window.Call("удалитьToolStripMenuItem_Click");
                window.Form.Close();
            }
            Settings.Reload();
            // Templates are saved as one string joined by ", " in tree order, with the two added
            // entries after the remaining original ones.
            Assert.Equal(@"Administrator, galnerel\Domain admins, galnerel\Администраторы домена, galnerel\oasu, helpdesk, GALNEREL\ivanov", Settings.AdmTemplate);
        }
    }
}
