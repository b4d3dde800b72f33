/*
 * Modal scan window: the caller fills the public grid with computer names in the first column,
 * then calls ShowMyDialog, which blocks until the scan closes the window and returns that same
 * grid. The scan runs on the UI thread when the form is first shown. For each row it fills status,
 * description, IP, local users and administrators through one shared GetDomainInfo object.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace CheReAd
{
    public partial class frmProgress : Form
    {
        GetDomainInfo info = new GetDomainInfo();
        /// <summary>
        /// The culture is read once, when the form is built; status texts are Russian only when its
        /// name is exactly ru-RU.
        /// </summary>
        CultureInfo ci = Thread.CurrentThread.CurrentCulture;
        string domain;

        public frmProgress()
        {
            InitializeComponent();
        }

        // показывает окно, сканирует список ПК и возвращает таблицу результатов
        public DataGridView ShowMyDialog(string domain)
        {
            this.domain = domain;
            ShowDialog();
            return gvSearch;
        }

        private void frmProgress_Shown(object sender, EventArgs e)
        {
            // The saved credentials are used only for the administrators query.
            string user = Properties.Settings.Default.UserName;
            string pass = Properties.Settings.Default.UserPass;
            foreach (DataGridViewRow row in gvSearch.Rows)
            {
                // Column 0 must hold a value, since a null cell makes ToString throw.
                string pcname = row.Cells[0].Value.ToString();
                // A name not resolved stops here, and so does a host that does not answer; only
                // hosts passing both checks get cells 2 to 5 filled, and other rows keep whatever
                // those cells held.
                if (info.isDeadPC(pcname))
                {
                    if (ci.Name == "ru-RU")
                    {
                        row.Cells[1].Value = "Нет в DNS";
                    }
                    else
                    {
                        row.Cells[1].Value = "Not in DNS";
                    }
                }
                else if (!info.HasPower(pcname))
                {
                    if (ci.Name == "ru-RU")
                    {
                        row.Cells[1].Value = "Не отвечает";
                    }
                    else
                    {
                        row.Cells[1].Value = "No answer";
                    }
                }
                else
                {
                    if (ci.Name == "ru-RU")
                    {
                        row.Cells[1].Value = "В сети";
                    }
                    else
                    {
                        row.Cells[1].Value = "Online";
                    }
                    row.Cells[2].Value = info.GetPCDescription(pcname, domain);
                    row.Cells[3].Value = info.GetIP(pcname);
                    row.Cells[4].Value = string.Join(", ", info.GetLocalUserList(pcname).ToArray());
                    // The group is asked for under its English name first and, only if that yields
                    // no members, under its Russian name.
                    ArrayList admins = info.GroupMembers(pcname, "Administrators", user, pass);
                    if (admins.Count == 0)
                    {
                        admins = info.GroupMembers(pcname, "Администраторы", user, pass);
                    }
                    // Each name gets a trailing separator, so admins A and B give "A, B, ", unlike
                    // the Join used for users.
                    string list = "";
                    foreach (string adm in admins)
                    {
                        list += adm + ", ";
                    }
                    row.Cells[5].Value = list;
                }
                // prgMain.Maximum must be at least the row count, or setting Value throws; with 5
                // rows the last pass sets 5 and shows "5 / 5".
                prgMain.Value = row.Index + 1;
                lblCount.Text = (row.Index + 1) + " / " + gvSearch.Rows.Count;
                // Lets the window repaint and update the counter between computers, since the
                // whole scan runs inside the Shown handler on the UI thread.
                Application.DoEvents();
            }
            // Closing ends ShowDialog in ShowMyDialog, which then returns the filled grid.
            Close();
        }
    }
}
