using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace CheReAd.Tests
{
    public class RussianTests
    {
        [Fact]
        public void UnderRussianTheAdministratorsNodeIsRussianAndAccountActionsWork()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
            try
            {
                using (var window = new Window())
                {
                    window.ScanList();
                    TreeView all = window.Get<TreeView>("treeAll");
                    Assert.Equal("Ошибки WMI", all.Nodes[1].Text);
                    window.Call("treeAll_AfterSelect", new TreeViewEventArgs(all.Nodes[0].Nodes[0]));

                    TreeView details = window.Get<TreeView>("treeDetails");
                    Assert.Equal("Локальные администраторы", details.Nodes[2].Text);
                    details.SelectedNode = details.Nodes[2].Nodes.Cast<TreeNode>().Single(n => n.Text == @"localhost\helpdesk");
                    window.Call("отключитьУчетнуюЗаписьToolStripMenuItem_Click");
                    var user = (XmlElement)window.Domain().SelectSingleNode("//user[@name='helpdesk']");
                    Assert.Equal(2, int.Parse(user.GetAttribute("userflags")) & 2);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }
    }
}
