/*
 * Tests the computer list box: adding names through the input prompt, deleting the selected entry
 * and loading the list from a text file chosen in the open dialog.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CheReAd.Tests
{
    public class ComputerListTests
    {
        [Fact]
        public void ComputersAreAddedDeletedAndLoadedFromAFile()
        {
            using (var window = new Window())
            {
                ListBox list = window.Get<ListBox>("lboxPC");
                // The padded answer is expected to be stored trimmed, as PC-77.
                window.Answer = " PC-77 ";
                window.Call("btnAddPC_Click");
                window.Answer = "PC-78";
                window.Call("btnAddPC_Click");
                window.Accept = false;
                window.Call("btnAddPC_Click");
                // CustomPC is recorded on every call, including the third one, where Accept is
                // false and nothing is added.
                Assert.Equal(new[] { "CustomPC", "CustomPC", "CustomPC" }, window.Messages);
                Assert.Equal(new[] { "PC-77", "PC-78" }, list.Items.Cast<string>());

                list.SelectedIndex = 0;
                window.Call("удалитьToolStripMenuItem1_Click");
                Assert.Equal(new[] { "PC-78" }, list.Items.Cast<string>());

                // a folder of its own: Mono's file dialog can hang when closed while it draws pictures' thumbnails
                string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                string file = Path.Combine(Directory.CreateDirectory(folder).FullName, "computers.txt");
                File.WriteAllLines(file, new[] { "PC-01", "PC-02", "127.0.0.1" });
                window.Get<OpenFileDialog>("ofd").FileName = file;
                window.Accept = true;
                window.Call("добавитьИзФайлаToolStripMenuItem_Click");
                // The folder is deleted before the assertion, so a failed comparison does not
                // leave it behind.
                Directory.Delete(folder, true);
                // The file's three lines replace the list, so PC-78 is gone.
                Assert.Equal(new[] { "PC-01", "PC-02", "127.0.0.1" }, list.Items.Cast<string>());
            }
        }
    }
}
