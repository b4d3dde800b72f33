/*
 * Tests scanning the domain, an IP range and the computer list, and the values the window starts
 * with. Open types a password, because a scan without one only shows the InputNameAndPwd message.
 * AssertScanned checks what every successful scan here shares: the second tab is selected, and
 * exactly one computer sits under the first tree node, shown in red. Names turns a node's children
 * into their texts for exact comparison.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CheReAd.Tests
{
    public class ScanTests
    {
        static Window Open()
        {
            var window = new Window();
            window.Get<TextBox>("tbxPass").Text = "secret";
            return window;
        }

        static string[] Names(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        static void AssertScanned(Window window, string computer)
        {
            TreeView all = window.Get<TreeView>("treeAll");
            // Index 1 is the results tab, and a scan that is refused leaves the index at 0.
            Assert.Equal(1, window.Get<TabControl>("TabControlMain").SelectedIndex);
            Assert.Equal(new[] { computer }, Names(all.Nodes[0]));
            Assert.Equal(Color.Red, all.Nodes[0].Nodes[0].BackColor);
        }

        [Fact]
        public void StartsInTheDomainWithTheSettings()
        {
            using (var window = new Window())
            {
                Assert.Equal("GALNEREL", window.Get<Label>("lbldomain").Text);
                Assert.Equal("GALNEREL", window.Get<TextBox>("tbxDomain").Text);
                // The label and text box show the short name GALNEREL, while the tree root shows
                // the full name GALNEREL.LOCAL.
                Assert.Equal("GALNEREL.local", window.Get<TreeView>("treeAll").Nodes[0].Text);
                Assert.Equal("operator", window.Get<TextBox>("tbxName").Text);
                Assert.Equal(5, window.Get<TreeView>("treeTemplate").Nodes.Count);
            }
        }

        [Fact]
        public void OutsideADomainTheWindowClosesAfterItsMessage()
        {
            using (var window = new Window(withDomain: false))
            {
                // Outside a domain the warning is the only message, the form is already disposed
                // when the constructor returns, and Errors stays empty.
                Assert.Equal(new[] { Properties.Resources.WarningWhenDomainNotFound }, window.Messages);
                Assert.True(window.Form.IsDisposed);
                Assert.Empty(window.Errors);
            }
        }

        [Fact]
        public void ScansTheDomain()
        {
            using (var window = Open())
            {
                window.Call("btnStartDomain_Click");
                AssertScanned(window, "localhost");
                TreeView all = window.Get<TreeView>("treeAll");
                // There are three root nodes: the domain's short name, the WMI errors node and the
                // unknown records node.
                Assert.Equal(new[] { "GALNEREL", "WMI errors", "Unknown records" }, all.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Empty(Names(all.Nodes[1]));
                // ExportTests shows this same name with the status Not in DNS.
                Assert.Equal(new[] { "cheread-missing.invalid" }, Names(all.Nodes[2]));
            }
        }

        [Fact]
        public void ScansAnIpRangeAndFillsItFromMyNetwork()
        {
            using (var window = Open())
            {
                window.Get<MaskedTextBox>("tbxStartIP").Text = "127.0.0.1";
                window.Get<MaskedTextBox>("tbxEndIP").Text = "127.0.0.1";
                window.Call("btnStartIP_Click");
                AssertScanned(window, "127.0.0.1");

                window.Call("btnMyNet_Click");
                string start = window.Get<MaskedTextBox>("tbxStartIP").Text, end = window.Get<MaskedTextBox>("tbxEndIP").Text;
                Assert.EndsWith(".1", start);
                Assert.Equal(start.Substring(0, start.Length - 1) + "255", end);
                Assert.Equal("localhost", new GetDomainInfo().GetPCName("127.0.0.1"));
            }
        }

        [Fact]
        public void ScansTheListAndShowsTheDetailsOfAComputer()
        {
            using (var window = new Window())
            {
                window.ScanList();
                AssertScanned(window, "localhost");

                TreeNode computer = window.Get<TreeView>("treeAll").Nodes[0].Nodes[0];
                window.Call("treeAll_AfterSelect", new TreeViewEventArgs(computer));
                TreeView details = window.Get<TreeView>("treeDetails");
                // The details tree has three nodes: name with IP, description, and administrators.
                Assert.Equal(new[] { "localhost (127.0.0.1)" }, Names(details.Nodes[0]));
                Assert.Equal(new[] { "Test computer" }, Names(details.Nodes[1]));
                Assert.Equal(new[] { @"localhost\Administrator", @"GALNEREL\Domain admins", @"localhost\helpdesk", @"GALNEREL\ivanov" }, Names(details.Nodes[2]));
                // Only helpdesk and ivanov match no template, so only their nodes are IndianRed.
                Assert.Equal(new[] { false, false, true, true }, details.Nodes[2].Nodes.Cast<TreeNode>().Select(n => n.BackColor == Color.IndianRed));
            }
        }

        [Fact]
        public void WithoutAPasswordTypedNothingIsScanned()
        {
            using (var window = new Window())
            {
                window.Call("btnStartDomain_Click");
                Assert.Equal(new[] { Properties.Resources.InputNameAndPwd }, window.Messages);
                // No scan ran, so the tab stays at index 0.
                Assert.Equal(0, window.Get<TabControl>("TabControlMain").SelectedIndex);
            }
        }

        [Fact]
        public void AWrongPasswordPutsTheComputerUnderWmiErrors()
        {
            using (var window = new Window())
            {
                window.ScanList("wrong");
                TreeView all = window.Get<TreeView>("treeAll");
                Assert.Empty(Names(all.Nodes[0]));
                // With a wrong password the computer moves from the domain node to the WMI errors
                // node.
                Assert.Equal(new[] { "localhost" }, Names(all.Nodes[1]));
            }
        }

        [Fact]
        public void TheRussianAdministratorsGroupIsRead()
        {
            using (var window = new Window())
            {
                var domain = window.Domain();
                ((System.Xml.XmlElement)domain.SelectSingleNode("//group[@name='Administrators']")).SetAttribute("name", "Администраторы");
                domain.Save(window.DomainFile);
                window.ScanList();
                AssertScanned(window, "localhost");
            }
        }

        [Fact]
        public void AnotherDomainTypedIsUsedAndAnEmptyOneDisablesTheScan()
        {
            using (var window = new Window())
            {
                TextBox domain = window.Get<TextBox>("tbxDomain");
                domain.Text = "OTHERDOM";
                // Typing a domain updates lbldomain at once, and the next scan uses it as the tree
                // root.
                Assert.Equal("OTHERDOM", window.Get<Label>("lbldomain").Text);
                window.ScanList();
                Assert.Equal("OTHERDOM", window.Get<TreeView>("treeAll").Nodes[0].Text);

                domain.Text = "";
                // An empty domain disables all three scan buttons.
                Assert.False(window.Get<Button>("btnStartDomain").Enabled);
                Assert.False(window.Get<Button>("btnStartIP").Enabled);
                Assert.False(window.Get<Button>("btnStartByCustomPC").Enabled);
            }
        }
    }
}
