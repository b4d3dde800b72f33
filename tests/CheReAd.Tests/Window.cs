/*
 * Drives the real main window in a test process: it gives each window a fresh domain copy and
 * default settings, calls private handlers and fields through reflection, and answers every modal
 * dialog from a timer. The timer is a Windows Forms timer, so it keeps ticking inside the message
 * loop of a modal dialog, which lets a handler that blocks on a dialog finish. Unhandled UI-thread
 * exceptions go into Errors, and the text of each answered dialog goes into Messages and Labels
 * for the tests to assert on.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CheReAd.Tests
{
    // Opens the main window on a copy of the test domain and drives it through its own handlers.
    // The dialogs it opens are answered from a Windows Forms timer: message boxes and dialogs are
    // accepted (Yes, or the dialog's accept button with Answer typed into its text box) or declined.
    class Window : IDisposable
    {
        /// <summary>
        /// NonPublic is included so that private designer fields and event handlers of the form can
        /// be reached.
        /// </summary>
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        public readonly MainFrm Form;
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Labels = new List<string>();
        public readonly List<Exception> Errors = new List<Exception>();
        public readonly string DomainFile = UseTestDomain();
        public string Answer = "";
        public bool Accept = true;
        readonly Timer timer = new Timer { Interval = 30 };

        public Window(bool withDomain = true)
        {
            // Deleting the copy leaves the environment variable pointing at a missing file, which
            // tests the case of having no domain.
            if (!withDomain) File.Delete(DomainFile);
            foreach (SettingsProperty property in Properties.Settings.Default.Properties)
            {
                // Each run starts from the default settings, so values saved by an earlier test
                // cannot carry over.
                Properties.Settings.Default[property.Name] = property.DefaultValue;
            }
            // The timer and the error handler are attached before the form is built, so dialogs
            // and exceptions raised while it loads are already handled.
            timer.Tick += AnswerDialogs;
            timer.Start();
            Application.ThreadException += RecordError;
            Form = new MainFrm();
            Form.Show();
        }

        // copies the test domain to a temporary file; from now on the stand-ins answer from it
        public static string UseTestDomain()
        {
            string file = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestDomain.xml"), file, true);
            Environment.SetEnvironmentVariable("CHEREAD_DOMAIN_FILE", file);
            return file;
        }

        public T Get<T>(string field)
        {
            // An unknown field name makes GetField return null and this throws, and a wrong T
            // fails the cast.
            return (T)typeof(MainFrm).GetField(field, Members).GetValue(Form);
        }

        public void Call(string handler, EventArgs e = null)
        {
            // The form itself is passed as sender, and any exception from the handler arrives
            // wrapped in a TargetInvocationException.
            typeof(MainFrm).GetMethod(handler, Members).Invoke(Form, new object[] { Form, e ?? EventArgs.Empty });
        }

        // types the password and scans the list of computers: localhost
        public void ScanList(string password = "secret")
        {
            Get<TextBox>("tbxPass").Text = password;
            Get<ListBox>("lboxPC").Items.Add("localhost");
            Call("btnStartByCustomPC_Click");
        }

        public XmlDocument Domain()
        {
            var doc = new XmlDocument();
            doc.Load(DomainFile);
            return doc;
        }

        void AnswerDialogs(object sender, EventArgs e)
        {
            // The list is a snapshot, because answering a dialog closes it and changes OpenForms
            // during the loop.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                if (dialog == Form || dialog is frmProgress || !dialog.Modal || !dialog.Visible) continue;
                FieldInfo text = dialog.GetType().GetField("msgbox_text", Members);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(dialog));
                    var buttons = (MessageBoxButtons)dialog.GetType().GetField("msgbox_buttons", Members).GetValue(dialog);
                    // Only YesNo boxes follow Accept, and every other button set is answered with
                    // OK.
                    dialog.DialogResult = buttons == MessageBoxButtons.YesNo ? (Accept ? DialogResult.Yes : DialogResult.No) : DialogResult.OK;
                }
                else
                {
                    Messages.Add(dialog.Name);
                    foreach (Control control in dialog.Controls)
                    {
                        // Only top-level controls are visited, so text boxes or labels nested in
                        // panels are missed.
                        if (control is TextBox) control.Text = Answer;
                        if (control is Label) Labels.Add(control.Text);
                    }
                    (Accept ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
                }
            }
        }

        void RecordError(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Errors.Add(e.Exception);
        }

        public void Dispose()
        {
            // The handler is removed because Application.ThreadException is static and would
            // otherwise keep recording into this window after it is gone.
            Application.ThreadException -= RecordError;
            if (!Form.IsDisposed) Form.Close();
            Form.Dispose();
            timer.Dispose();
            File.Delete(DomainFile);
        }
    }
}
