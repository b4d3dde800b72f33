/*
 * Tests that About shows AboutFrm with a version label and that Exit disposes the main form.
 */
using Xunit;

namespace CheReAd.Tests
{
    public class HelpTests
    {
        [Fact]
        public void AboutOpensAndExitClosesTheWindow()
        {
            using (var window = new Window())
            {
                window.Call("оПрограммеToolStripMenuItem_Click");
                Assert.Equal(new[] { "AboutFrm" }, window.Messages);
                Assert.Contains("Version 1.0.0", window.Labels);

                window.Call("выходToolStripMenuItem_Click");
                // DoEvents processes the queued window messages, so the close can finish before
                // IsDisposed is checked.
                System.Windows.Forms.Application.DoEvents();
                Assert.True(window.Form.IsDisposed);
            }
        }
    }
}
