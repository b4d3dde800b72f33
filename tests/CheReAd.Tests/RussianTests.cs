/*
 * Runs a scan and an account action with the thread's culture and UI culture set to ru-RU. It
 * checks that the tree node titles are Russian and that disabling helpdesk still sets bit value 2
 * of its userflags.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CheReAd.Tests
{
    public class RussianTests
    {
        [Fact]
        public void UnderRussianTheAdministratorsNodeIsRussianAndAccountActionsWork()
        {
            // Both cultures are saved first and restored in finally, so later tests on this thread
            // keep their own culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
            try
            {
                // The window is built after the switch, so it starts under ru-RU.
                using (var window = AccountTests.Scanned())
                {
                    Assert.Equal("Ошибки WMI", window.Get<TreeView>("treeAll").Nodes[1].Text);
                    Assert.Equal("Локальные администраторы", window.Get<TreeView>("treeDetails").Nodes[2].Text);
                    AccountTests.Select(window, @"localhost\helpdesk");
                    window.Call("отключитьУчетнуюЗаписьToolStripMenuItem_Click");
                    Assert.Equal(2, int.Parse(AccountTests.Attribute(window, "helpdesk", "userflags")) & 2);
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
