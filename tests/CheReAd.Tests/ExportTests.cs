using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CheReAd.Tests
{
    public class ExportTests
    {
        // the program looks for Export.xlt beside the running executable, here the test host
        static readonly string Template = Path.Combine(Application.StartupPath, "Export.xlt");

        static string Export(Window window)
        {
            TextWriter output = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                window.Call("экспортВExcelToolStripMenuItem_Click");
            }
            finally
            {
                // The old writer is restored in finally, so a handler that throws does not leave
                // later output going into the StringWriter.
                Console.SetOut(output);
            }
            return printed.ToString();
        }

        [Fact]
        public void ExportsTheScanResultsFromTheTemplate()
        {
            using (var window = new Window())
            {
                window.Get<TextBox>("tbxPass").Text = "secret";
                window.Call("btnStartDomain_Click");

                Assert.False(File.Exists(Template));
                var error = Assert.Throws<TargetInvocationException>(() => Export(window));
                // The handler's error is expected as the inner exception, with a message naming
                // the missing template path joined with a backslash.
                Assert.StartsWith("Could not load the template for the export " + Application.StartupPath + @"\Export.xlt", error.InnerException.Message);

                // The template is copied from the test's base directory to where the program
                // looks, and deleted in finally so the missing-template check holds again on the
                // next run.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Export.xlt"), Template);
                try
                {
                    // The expected rows are the header, the unresolved name, and localhost with
                    // its administrators joined by ", ". The final empty string comes from the
                    // newline after the last row.
                    Assert.Equal(new[] {
                        "Computer\tStatus\tDescription\tIP\t\tAdministrators",
                        "cheread-missing.invalid\tNot in DNS\t\t\t\t",
                        "localhost\tOnline\tTest computer\t127.0.0.1\t\tlocalhost\\Administrator, GALNEREL\\Domain admins, localhost\\helpdesk, GALNEREL\\ivanov, ",
                        "" }, Export(window).Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                }
                finally
                {
                    File.Delete(Template);
                }
            }
        }
    }
}
