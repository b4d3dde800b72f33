/*
 * Scans computers for members of their local administrators group and compares each member with a
 * user-kept list of allowed account templates. A scan starts from one of three sources, the
 * domain's computer list, an IPv4 range or a hand-entered list, and each of them fills pcs.
 * FillTreeAll then runs the scan through the progress dialog and copies the grid it returns into
 * the ScanResults table of pCData. Each start handler sorts the scanned computers under three
 * fixed root nodes of treeAll, and ColorizeNodeItems marks computers holding an account outside
 * the templates. Selecting a computer fills treeDetails from the same table, and its context menu
 * acts on the chosen account on selected_pc through UsersManagement.usman, while credentials, IP
 * bounds and templates persist through Properties.Settings.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Data;
using System.IO;
using UsersManagement;
using System.Threading;
using System.Globalization;
using System.Drawing;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Collections;
using System.Collections.Generic;

namespace CheReAd
{

    public partial class MainFrm : Form
    {
        ErrorRegister Err = new ErrorRegister();

        /// <summary>
        /// Grid returned by the progress dialog in FillTreeAll; each row describes one computer,
        /// and cells 0, 1, 2, 3 and 5 are read as name, status, description, IP and the
        /// comma-separated admin list.
        /// </summary>
        private DataGridView results;
        /// <summary>
        /// Refers to the same grid object as results after each scan; it is what the export menu
        /// item hands on, and it stays null until the first scan finishes.
        /// </summary>
        private DataGridView xlsExport;

        /// <summary>
        /// Hosts to scan, as names or dotted IPv4 strings; each start handler refills it before
        /// calling FillTreeAll, which sizes the progress bar from its count and seeds one grid row
        /// per entry.
        /// </summary>
        ArrayList pcs = new ArrayList();
        /// <summary>
        /// Culture captured when the form is built; every user-facing branch compares its Name with
        /// ru-RU to choose between inline Russian text and the resource strings.
        /// </summary>
        CultureInfo ci = Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// Short domain name, reread from GetDomainInfo in ColorizeNodeItems and
        /// treeAll_AfterSelect; an account whose text starts with it keeps its prefix when matched
        /// against templates.
        /// </summary>
        string ShortDomain;

        //var for properties forms
        string selected_user = "";
        /// <summary>
        /// Text of the node last selected in treeAll; the account actions and btnOK_Click use it as
        /// the target computer, and it is set for root nodes as well.
        /// </summary>
        string selected_pc = "";

        /// <summary>
        /// Set by tbxDomain_TextChanged: true while the domain box holds any text, false when it is
        /// empty.
        /// </summary>
        private bool UseAnotherDomain;

        /// <summary>
        /// Gate for all three scan buttons: it becomes true once tbxPass raises TextChanged, which
        /// includes Load assigning a stored password that differs from the box's current text, and
        /// nothing sets it back to false.
        /// </summary>
        private bool wasChangePwd;


        public MainFrm()
        {
           
            InitializeComponent();
        }


        [STAThread]
        private void MainFrm_Load(object sender, EventArgs e)
        {
           
            // Drops the designer's placeholder root so the detected domain name becomes node 0.
            this.treeAll.Nodes.Clear();
            GetDomainInfo info = new GetDomainInfo();

            // Assigning these boxes raises their TextChanged handlers, which write both
            // credentials back to settings and, for the password box, can set wasChangePwd.
            tbxName.Text = Properties.Settings.Default.UserName;
            tbxPass.Text = Properties.Settings.Default.UserPass;
            tbxStartIP.Text = Properties.Settings.Default.startip;
            tbxEndIP.Text = Properties.Settings.Default.endip;
           
            
            // GetDomainName reports a machine outside a domain with the marker string .null.; the
            // form then shows an error and closes before any other setup runs.
            string tmpDomain = info.GetDomainName();
            if (tmpDomain == ".null.")
            {
                if (ci.Name != "ru-RU")
                {
                    MessageBox.Show(Properties.Resources.WarningWhenDomainNotFound, "Domain Search", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Утилита предназначена для работы только в доменной структуре! \nПосле нажатия кнопки ОК приложение будет закрыто.", "Ошибка поиска домена", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Close();
                // Close does not end this handler, so the return keeps the template loading and
                // domain setup from running on a form that is already closing.
                return;

            }
            treeAll.Nodes.Add(tmpDomain);
            // The short name fills both the label and tbxDomain; setting tbxDomain raises
            // tbxDomain_TextChanged, which enables the three scan buttons. When the short name is
            // empty both controls keep their designer values.
            string tmpShortDomain = info.GetShortDomainName();
            if (tmpShortDomain.Length > 0)
            {
                lbldomain.Text = tmpShortDomain;
                tbxDomain.Text = tmpShortDomain;
            }

            
            lboxPC.Items.Clear();
            // Templates are stored as one string joined with ', ' by MainFrm_FormClosing;
            // collapsing ', ' to ',' lets the loop below split on single commas without leading
            // spaces.
            string admTmpls = Properties.Settings.Default.AdmTemplate.Replace(", ", ",");
            string tmp = "";
            // A stored string of one character or none loads no templates at all.
            if (admTmpls.Length > 1)
            {

                int lenghtOfTmp = admTmpls.Length;

                // The loop runs one index past the end: at that extra index the pending token
                // becomes the last node and the handler returns. Example: 'DOM\admins, helpdesk'
                // becomes 'DOM\admins,helpdesk' and yields the nodes DOM\admins and helpdesk.
                for (int i= 0; i<= lenghtOfTmp; i++)
                {
                    if (i== lenghtOfTmp)
                    {
                        treeTemplate.Nodes.Add(tmp);
                        return;
                    }
                    // A comma closes the current token and adds it as a template node; any other
                    // character is appended to the token.
                    if (admTmpls[i].ToString() == ",")
                    {
                        treeTemplate.Nodes.Add(tmp);
                        tmp = "";
                    }
                    else
                    {
                        tmp += admTmpls[i].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the shortcut Network.lnk from the application's folder by passing its path to
        /// explorer.exe.
        /// </summary>
        void ShowNetwork()
        {
            var proc = new Process();
            proc.StartInfo = new ProcessStartInfo
            {
                FileName = "explorer.exe",
                Arguments = Application.StartupPath + "\\Network.lnk",
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = false
            };
            proc.Start();
        }

        /// <summary>
        /// Paints a computer node under the domain root red when one of its listed local
        /// administrators matches no template. It reads the Admins text of the node's ScanResults
        /// rows, splits it on commas, normalises each account and looks it up case-insensitively
        /// among the template names.
        /// </summary>
        private void ColorizeNodeItems()
        {
            foreach (TreeNode node in treeAll.Nodes[0].Nodes)
            {
                string pcname = node.Text;
                // Doubling single quotes keeps the name valid inside the DataTable filter
                // expression; LAB'1 becomes PCName='LAB''1'.
                DataRow[] rows = pCData.Tables[0].Select ("PCName='" + pcname.Replace("'", "''") + "'", "PCName asc");
                foreach (DataRow row in rows)
                {
                    ArrayList admins = new ArrayList();
                    // Collapsing ', ' first keeps tokens free of a leading space, matching how the
                    // templates are split.
                    string adm_list = row["Admins"].ToString().Replace(", ", ",");
                    string tmp = "";
                    if (adm_list != null && adm_list.Length > 0)
                    {
                        
                        // A token is added to admins each time a comma is reached; the characters
                        // between commas are accumulated one at a time.
                        for (int i = 0; i < adm_list.Length; i++)
                        {
                            if (adm_list[i].ToString() != ",")
                            {
                                tmp += adm_list[i].ToString();
                            }
                            else
                            {
                                admins.Add(tmp);
                                tmp = "";
                            }
                        }
                    }

                    
                    // Template names are lowered here and the account side is lowered at the
                    // lookup, so the comparison ignores case.
                    ArrayList templates = new ArrayList();
                    foreach (TreeNode tmpl in treeTemplate.Nodes)
                    {
                        templates.Add(tmpl.Text.ToLower());
                    }

                    GetDomainInfo info = new GetDomainInfo();

                    // ShortDomain is refreshed for every row; the matching only runs when
                    // GetDomainName returns non-empty text.
                    if (info.GetDomainName() != null && info.GetDomainName().Length > 0)
                    {
                        ShortDomain = info.GetShortDomainName(); 
                        string tmpVar;
                        foreach (string adm in admins)
                        {
                            tmpVar = "";
                            // slash is one past the first backslash, or 0 when there is none, so
                            // Substring(slash) then keeps the whole account name.
                            int slash = adm.IndexOf(@"\") + 1;
                            // Example with ShortDomain DOM: DOM\Domain Admins is kept whole, while
                            // PC7\Administrator is cut to Administrator; the lowered result must
                            // equal a template for the node to stay uncoloured. StartsWith here is
                            // case-sensitive.
                            if (adm.StartsWith(ShortDomain))
                            {
                                tmpVar = adm;
                            }
                            else
                            {
                                tmpVar = adm.Substring(slash);
                            }

                            if (!templates.Contains(tmpVar.ToLower()))
                            {
                                // One unmatched account is enough to colour the node, and later
                                // matching accounts do not reset the colour.
                                node.BackColor = Color.Red;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Colorize Node Items. info.GetDomainName() less then 0. ");
                    }
                }
            }
        }

        /// <summary>
        /// Runs the scan over pcs and replaces the contents of ScanResults with the results.
        /// treeAll is rebuilt with three roots in a fixed order, domain, WMI errors and unknown
        /// records, which the start handlers address by index 0, 1 and 2.
        /// </summary>
        public void FillTreeAll()
        {
            this.treeAll.Nodes.Clear();
            this.treeAll.Nodes.Add(lbldomain.Text);
            if (ci.Name == "ru-RU")
            {
                treeAll.Nodes.Add("Ошибки WMI");
                treeAll.Nodes.Add("Неизвестные записи");
            }
            else
            {
                treeAll.Nodes.Add(Properties.Resources.WMIErrors);
                treeAll.Nodes.Add(Properties.Resources.UnknownRecords);
            }

            // The progress form's grid gets one row per host in pcs order; ShowMyDialog runs it
            // modally for the domain in lbldomain and returns the grid holding the scan output.
            var frmprogress = new frmProgress();
            
            frmprogress.prgMain.Maximum = pcs.Count;
            int pcCount = pcs.Count;
            frmprogress.lblCount.Text = pcCount.ToString();
            foreach (string pcname in pcs)
            {
                frmprogress.gvSearch.Rows.Add();
                frmprogress.gvSearch.Rows[frmprogress.gvSearch.Rows.Count - 1].Cells[0].Value = pcname;
            }
            results = frmprogress.ShowMyDialog(lbldomain.Text);
            xlsExport = results;
            // The table is cleared first so no rows from an earlier scan remain; null cells become
            // empty strings, and cell 4 of the grid is not copied.
            pCData.Tables["ScanResults"].Clear();            
            foreach (DataGridViewRow row in results.Rows)
            {
                DataRow row_data;
                row_data = pCData.Tables["ScanResults"].NewRow();
                // Cell 0 is read without a null check, so each row of the returned grid must carry
                // a computer name.
                row_data["PCName"] = row.Cells[0].Value.ToString();
                if (row.Cells[1].Value != null)
                {
                    row_data["Status"] = row.Cells[1].Value.ToString();
                }
                else
                {
                    row_data["Status"] = "";
                }
                if (row.Cells[2].Value != null)
                {
                    row_data["Descr"] = row.Cells[2].Value.ToString();
                }
                else
                {
                    row_data["Descr"] = "";
                }
                if (row.Cells[3].Value != null)
                {
                    row_data["IP"] = row.Cells[3].Value.ToString();
                }
                else
                {
                    row_data["IP"] = "";
                }

                if (row.Cells[5].Value != null)
                {
                    row_data["Admins"] = row.Cells[5].Value.ToString();
                }
                else
                {
                    row_data["Admins"] = "";
                }
                pCData.Tables["ScanResults"].Rows.Add(row_data);
            }
        }

        private void выходToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close is posted with BeginInvoke, so it runs after the menu click has finished
            // processing; MainFrm_FormClosing then saves the settings as on any other close.
            GC.SuppressFinalize(this);
            this.BeginInvoke(
                (MethodInvoker)(() =>
                {
                    Close();
                }));
        }

        /// <summary>
        /// Rebuilds treeDetails for the selected treeAll node. The first child of root 0 gets the
        /// computer name with its IP appended, root 1 gets the description, and root 2 lists each
        /// local administrator, tinted IndianRed when it matches no template.
        /// </summary>
        private void treeAll_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.treeDetails.Nodes[0].Nodes.Clear();
            this.treeDetails.Nodes[1].Nodes.Clear();
            this.treeDetails.Nodes[2].Nodes.Clear();
            // Hides the add-administrator panel and clears its input, so the panel never carries
            // over text typed for a previously selected computer.
            gboxAdm.Visible = false;
            tbxNewAdm.Text = "";
            string node_name = e.Node.Text;
            // Set before the lookup, so selecting a root or a computer without a matching row
            // still changes the target of the account actions.
            selected_pc = e.Node.Text;
            try
            {

                DataRow[] rows = pCData.Tables[0].Select("PCName='" + node_name.Replace("'", "''") + "'", "PCName asc");
                foreach (DataRow row in rows)
                {
                    this.treeDetails.Nodes[0].Nodes.Add(row["PCName"].ToString());
                    this.treeDetails.Nodes[1].Nodes.Add(row["Descr"].ToString());

                    treeDetails.Nodes[0].Nodes[0].Text += " (" + row["IP"].ToString() + ")";

                    ArrayList admins = new ArrayList();
                    string adm_list = row["Admins"].ToString().Replace(", ", ",");
                    string tmp = "";
                    if (adm_list != null && adm_list.Length > 0)
                    {

                        for (int i = 0; i < adm_list.Length; i++)
                        {
                            if (adm_list[i].ToString() != ",")
                            {
                                tmp += adm_list[i].ToString();
                            }
                            else
                            {
                                admins.Add(tmp);
                                tmp = "";
                            }
                        }
                    }

                    
                    ArrayList templates = new ArrayList();
                    foreach (TreeNode tmpl in treeTemplate.Nodes)
                    {
                        templates.Add(tmpl.Text.ToLower());
                    }

                    GetDomainInfo info = new GetDomainInfo();
                    ShortDomain = info.GetShortDomainName(); 
                    
                    //compare current PC (local admins) with list of templates
                    foreach (string adm in admins)
                    {
                        // Accounts are added first and coloured in a second pass over the created
                        // nodes, using the same prefix rule as ColorizeNodeItems.
                        treeDetails.Nodes[2].Nodes.Add(adm);
                    }

                    foreach (TreeNode adm in treeDetails.Nodes[2].Nodes)
                    {
                        string tmpVar = "";
                        int slash = adm.Text.IndexOf(@"\") + 1;
                        if (adm.Text.StartsWith(ShortDomain))
                        {
                            tmpVar = adm.Text;
                        }
                        else
                        {
                            tmpVar = adm.Text.Substring(slash);
                        }
                        if (!templates.Contains(tmpVar.ToLower()))
                        {
                            // IndianRed is the mark that
                            // удалитьИзАдминистраторовToolStripMenuItem_Click checks: only
                            // accounts with exactly this colour may be removed from the group.
                            adm.BackColor = Color.IndianRed;
                        }


                    }
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show("treeall after select: " + ee.Message);
            }
            // Expands all three roots so the details are visible without further clicks.
            if (treeDetails.Nodes.Count > 2)
            {
                treeDetails.Nodes[0].ExpandAll();
                treeDetails.Nodes[1].ExpandAll();
                treeDetails.Nodes[2].ExpandAll();
            }
        }

        /// <summary>
        /// Saves the credentials and greys the button until either box changes again.
        /// </summary>
        private void btnNamePass_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.UserName = tbxName.Text;
            Properties.Settings.Default.UserPass = tbxPass.Text;
            Properties.Settings.Default.Save();
            btnNamePass.Enabled = false;
        }

        /// <summary>
        /// Adds the trimmed text as a new template node and clears the box for the next entry;
        /// blank input is ignored.
        /// </summary>
        private void btnAddTempl_Click(object sender, EventArgs e)
        {
            string currTmpl = tbxNewTempl.Text.Trim();
            if (currTmpl.Length > 0)
            {
                treeTemplate.Nodes.Add(currTmpl);
                tbxNewTempl.Text = "";
                tbxNewTempl.Focus();
            }
            
        }

        /// <summary>
        /// Removes the selected template node; with nothing selected nothing happens. The shortened
        /// list is saved when the form closes.
        /// </summary>
        private void удалитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeTemplate.SelectedNode != null)
            {
                treeTemplate.SelectedNode.Remove();
            }
        }

        /// <summary>
        /// Every change rewrites both credentials to settings and re-enables the save button.
        /// </summary>
        private void tbxName_TextChanged(object sender, EventArgs e)
        {
            btnNamePass.Enabled = true;
            Properties.Settings.Default.UserName = tbxName.Text;
            Properties.Settings.Default.UserPass = tbxPass.Text;
            Properties.Settings.Default.Save();
        }

        private void tbxPass_TextChanged(object sender, EventArgs e)
        {
            btnNamePass.Enabled = true;
            Properties.Settings.Default.UserName = tbxName.Text;
            Properties.Settings.Default.UserPass = tbxPass.Text;
            Properties.Settings.Default.Save();
            // This is the only place that sets wasChangePwd, which all three scan buttons require.
            wasChangePwd = true;
        }

        /// <summary>
        /// Scans every computer returned by GetPCList, after a saved user name and a password
        /// change in this session; otherwise it only prompts for credentials. After FillTreeAll
        /// each row goes under root 0 if it lists admins, under root 1 if its description contains
        /// hresult in any case, else under root 2.
        /// </summary>
        private void btnStartDomain_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.UserName != "" && wasChangePwd)
            {
                GetDomainInfo info = new GetDomainInfo();
                pcs = info.GetPCList();
                FillTreeAll();
                foreach (DataRow row in pCData.Tables["ScanResults"].Rows)
                {
                    if (row["Admins"] != null && row["Admins"].ToString().Length > 0)
                    {
                        treeAll.Nodes[0].Nodes.Add(row["PCName"].ToString());
                    }
                    else
                    {
                        if (row["Descr"] != null && row["Descr"].ToString().ToLower().Contains("hresult"))
                        {
                            treeAll.Nodes[1].Nodes.Add(row["PCName"].ToString());
                        }
                        else
                        {
                            treeAll.Nodes[2].Nodes.Add(row["PCName"].ToString());
                        }
                    }
                }
                // Colouring must follow the tree fill because it walks the children of root 0.
                ColorizeNodeItems();
                // The view switches to the results tab only when the scan produced rows; otherwise
                // a localized empty-list message is shown.
                if (pCData.Tables["ScanResults"].Rows.Count > 0)
                {
                    this.TabControlMain.SelectedTab = tabDomainSearch;
                }
                else
                {
                    if (ci.Name == "ru-RU")
                    {
                        MessageBox.Show("Список сканирования пуст.");
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.EmptyScanList);
                    }
                    
                }
                treeAll.Nodes[0].ExpandAll();
            }
            else
            {
                if (ci.Name == "ru-RU")
                {
                    MessageBox.Show("Необходимо ввести имя и пароль для соединения с удаленными машинами");
                }
                else
                {
                    MessageBox.Show(Properties.Resources.InputNameAndPwd);
                }
                
            }
        }

        private void treeDetails_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
           
        }

        /// <summary>
        /// Expands the two boxes into every IPv4 address between them, inclusive and in either
        /// order, then scans and fills the tree as the domain scan does, with the fill and the
        /// colouring each wrapped in their own error handler.
        /// </summary>
        private void btnStartIP_Click(object sender, EventArgs e)
        {
            pcs.Clear();
            if (Properties.Settings.Default.UserName != "" && wasChangePwd)
            {

                string IP1 = tbxStartIP.Text;
                string IP2 = tbxEndIP.Text;

                try
                {
                    long startIP = (uint)IPAddress.NetworkToHostOrder((Int32)IPAddress.Parse(IP1).Address);
                    long endIP = (uint)IPAddress.NetworkToHostOrder((Int32)IPAddress.Parse(IP2).Address);

                    // sIP is the running counter; startIP and endIP only hold the bounds.
                    long sIP = (uint)IPAddress.NetworkToHostOrder((Int32)IPAddress.Parse(IP1).Address);

                    if (startIP > endIP)
                    {
                        long tmp = startIP;
                        startIP = endIP;
                        endIP = tmp;
                        sIP = (uint)IPAddress.NetworkToHostOrder((Int32)IPAddress.Parse(IP2).Address);
                    }

                    while (startIP <= endIP && sIP <= endIP)
                    {

                        // A decimal string parses as a one-part IPv4 address, so 3232235786 turns
                        // back into 192.168.1.10.
                        string ipadd = IPAddress.Parse(sIP.ToString()).ToString();
                        pcs.Add(ipadd);
                        sIP++;
                    }
                }
                catch (FormatException ex)
                {
                    // A malformed box ends the handler after the message, before any scan starts,
                    // leaving pcs cleared.
                    MessageBox.Show(ex.Message);
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }


                FillTreeAll();
                try
                {
                    foreach (DataRow tmp in pCData.Tables["ScanResults"].Rows)
                    {
                        if (tmp["Admins"] != null && tmp["Admins"].ToString().Length > 0)
                        {
                            treeAll.Nodes[0].Nodes.Add(tmp["PCName"].ToString());
                        }
                        else
                        {
                            if (tmp["Descr"] != null && tmp["Descr"].ToString().ToLower().Contains("hresult"))
                            {
                                treeAll.Nodes[1].Nodes.Add(tmp["PCName"].ToString());
                            }
                            else
                            {
                                treeAll.Nodes[2].Nodes.Add(tmp["PCName"].ToString());
                            }
                        }
                    }
                }
                catch (Exception ed)
                {
                    if (ci.Name == "ru-RU")
                    {
                        MessageBox.Show("Заполнение дерева после сканирования по IP: " + ed.Message);
                    }
                    else
                    {
                        MessageBox.Show("Fill tree after scan by IP: " + ed.Message);
                    }
                    
                }

                try
                {
                    ColorizeNodeItems();
                }
                catch (Exception eex)
                {
                    MessageBox.Show("ColorizeNodeItems scan by IP: " + eex.Message);
                    
                }


                if (pCData.Tables["ScanResults"].Rows.Count > 0)
                {
                    this.TabControlMain.SelectedTab = tabDomainSearch;
                }
                else
                {
                    // This branch always uses the resource string, without the culture check the
                    // other scan handlers make.
                    MessageBox.Show(Properties.Resources.EmptyScanList);
                }

                treeAll.Nodes[0].ExpandAll();
            }
            else
            {
                if (ci.Name == "ru-RU")
                {
                    MessageBox.Show("Необходимо ввести имя и пароль для соединения с удаленными машинами");
                }
                else
                {
                    MessageBox.Show(Properties.Resources.InputNameAndPwd);
                }
               
            }
        }

        /// <summary>
        /// Appends the picked list entry to the template box, so successive picks build up one
        /// template text.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbxNewTempl.Text += listBox1.Text;
        }

        private void оПрограммеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutFrm fAbout = new AboutFrm();
            fAbout.ShowDialog();
        }

        private void параметрыToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Persists the IP bounds and the templates; the password setting is blanked before saving,
        /// so the next start loads no stored password.
        /// </summary>
        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.startip = tbxStartIP.Text.Trim();
            Properties.Settings.Default.endip = tbxEndIP.Text.Trim();

            //saving templates
            string templates = "";
            // Joins the templates with ', ' and trims the final separator: nodes A and B give 'A,
            // B', which MainFrm_Load splits back into the same two nodes. With no nodes the stored
            // string is empty.
            foreach (TreeNode tmp in treeTemplate.Nodes)
            {
                templates += tmp.Text + ", ";
            }
            if (templates.Length > 2)
            {
                templates = templates.Remove(templates.Length - 2);
            }
            else
            {
                templates = "";
            }
            Properties.Settings.Default.AdmTemplate = templates;            
            Properties.Settings.Default.UserPass = "";
            Properties.Settings.Default.Save();
        }

        private void btnMyNet_Click(object sender, EventArgs e)
        {
            GetDomainInfo info = new GetDomainInfo();
            string myIP = info.GetIP(Dns.GetHostName());
            string endIP = "";
            if (myIP.Length > 7)
            {
                int lastpoint = myIP.LastIndexOf(".");
                if (lastpoint > 5)
                {
                    string shortIP = myIP.Substring(0, lastpoint + 1);
                    myIP = shortIP + "1";
                    endIP = shortIP + "255";
                }
            }
            tbxStartIP.Text = myIP;
            tbxEndIP.Text = endIP;
        }

        /// <summary>
        /// Inserts the domain label followed by a backslash into the template box, separated by a
        /// space from existing text, so a template such as DOM\helpdesk can be typed quickly.
        /// Nothing is added while the label shows the localized not-found text.
        /// </summary>
        private void lbldomain_Click(object sender, EventArgs e)
        {
            string tmpCompare = @"Домен не найден";
            if (ci.Name != "ru-RU")
            {
                tmpCompare = "Domain not found";
            }
            if (lbldomain.Text != tmpCompare)
            {
                if (tbxNewTempl.Text.Length > 0)
                {
                    tbxNewTempl.Text += " " + lbldomain.Text + "\\";
                }
                else
                {
                    tbxNewTempl.Text += lbldomain.Text + "\\";
                }
            }
            
        }


        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void экспортВExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports the grid of the last scan held in xlsExport.
            GetDomainInfo info = new GetDomainInfo();
            info.ExportToExcel(xlsExport);
        }

        /// <summary>
        /// Saves both credentials when the name box loses focus, as the TextChanged handlers also
        /// do.
        /// </summary>
        private void tbxName_Leave(object sender, EventArgs e)
        {
            Properties.Settings.Default.UserName = tbxName.Text;
            Properties.Settings.Default.UserPass = tbxPass.Text;
            Properties.Settings.Default.Save();
        }

        private void tbxPass_Leave(object sender, EventArgs e)
        {
            Properties.Settings.Default.UserName = tbxName.Text;
            Properties.Settings.Default.UserPass = tbxPass.Text;
            Properties.Settings.Default.Save();
        }

        private void отключитьУчетнуюЗаписьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //отключить УЗ (домен, пк)

            string adm_group = "Локальные администраторы";
            if (ci.Name != "ru-RU")
            {
                adm_group = "Local Administrators";
            }

            // With nothing selected in treeDetails the handler does nothing and shows no message.
            if (treeDetails.SelectedNode != null)
            {
                TreeNode tmp = treeDetails.SelectedNode.Parent;
                if (tmp != null && tmp.Text == adm_group)
                {
                    selected_user = treeDetails.SelectedNode.Text;
                    int slash = 0;
                    
                    if (selected_user.Contains(@"\"))
                    {
                        slash = selected_user.IndexOf(@"\");
                        selected_user = selected_user.Substring(slash + 1);
                    }


                    if (MessageBox.Show(Properties.Resources.SubmitDisableAccount + " '"
                        + selected_user + "'", "Disable account", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        string res_disabling = UsersManagement.usman.EnableDisableUser(selected_user, false, selected_pc);

                        if (res_disabling == "success")
                        {
                            MessageBox.Show(Properties.Resources.SuccessDisableAccount, "Disable account", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(Properties.Resources.ErrorDisableAccount + ". \n\n" + res_disabling, "Disable account", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        
                    }
                }
                else
                {
                    MessageBox.Show(Properties.Resources.WarningWhenSelectAccount, "Disable account", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Same selection and prefix rules as the disable handler, with true asking usman to enable
        /// the account; the messages here are localized in both branches.
        /// </summary>
        private void включитьУчетнуюЗаписьToolStripMenuItem_Click(object sender, EventArgs e)
        {

            //включить УЗ (домен, пк)
            string adm_group = "Локальные администраторы";
            if (ci.Name != "ru-RU")
            {
                adm_group = "Local Administrators";
            }
            if (treeDetails.SelectedNode != null)
            {
                TreeNode tmp = treeDetails.SelectedNode.Parent;
                if (tmp != null && tmp.Text == adm_group)
                {
                    selected_user = treeDetails.SelectedNode.Text;
                    int slash = 0;
                    
                    if (selected_user.Contains(@"\"))
                    {
                        slash = selected_user.IndexOf(@"\");
                        selected_user = selected_user.Substring(slash + 1);
                    }
                    if (MessageBox.Show(Properties.Resources.SubmitEnableAccount + " '"
                        + selected_user + "'", "Enabling account", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        string res_enabling = UsersManagement.usman.EnableDisableUser(selected_user, true, selected_pc);

                        if (res_enabling == "success")
                        {
                            if (ci.Name != "ru-RU")
                            {
                                MessageBox.Show(Properties.Resources.SuccessEnableAccount, "Enabling account", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show("Учетная запись успешно включена", "Включение учетной записи", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            if (ci.Name != "ru-RU")
                            {
                                MessageBox.Show(Properties.Resources.ErrorEnableAccount + ". \n\n" + res_enabling, "Enabling account", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show("Произошла ошибка при включении учетной записи. \n\n" + res_enabling, "Активирование учетной записи", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            
                        }
                    }
                        
                }
                else
                {
                    if (ci.Name != "ru-RU")
                    {
                        MessageBox.Show(Properties.Resources.WarningWhenSelectAccount, "Enabling account", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("Учетная запись не выбрана", "Активирование учетной записи", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

        }

        /// <summary>
        /// Sets a new password for the selected account on selected_pc, under the same selection
        /// and prefix rules as the enable and disable handlers.
        /// </summary>
        private void сменитьПарольToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //смена пароля УЗ (домен, пк)
            string adm_group = "Локальные администраторы";
            if (ci.Name != "ru-RU")
            {
                adm_group = "Local Administrators";
            }
            if (treeDetails.SelectedNode != null)
            {
                TreeNode tmp = treeDetails.SelectedNode.Parent;
                if (tmp != null && tmp.Text == adm_group)
                {
                    selected_user = treeDetails.SelectedNode.Text;
                    int slash = 0;
                    
                    if (selected_user.Contains(@"\"))
                    {
                        slash = selected_user.IndexOf(@"\");
                        selected_user = selected_user.Substring(slash + 1);
                    }
                    ChangePwd chpwd = new ChangePwd();
                    string newpwd = chpwd.ShowMyDialog();
                    // ChangePwd returns the marker .canceled. when the user backs out; any other
                    // string, including an empty one, is sent as the new password.
                    if (newpwd != ".canceled.")
                    {
                        string res_change = UsersManagement.usman.ChangeUserPassword(selected_user, newpwd, selected_pc);

                        if (res_change == "success")
                        {
                            if (ci.Name != "ru-RU")
                            {
                                MessageBox.Show(Properties.Resources.SuccessChangeAccount, "Change password", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show("Пароль успешно изменен", "Смена пароля", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            if (ci.Name != "ru-RU")
                            {
                                MessageBox.Show(Properties.Resources.ErrorChangeAccount + ". \n\n" + res_change, "Change password", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show("Смена пароля не удалась. \n\n" + res_change, "Смена пароля", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }

                }
                else
                {
                    if (ci.Name != "ru-RU")
                    {
                        MessageBox.Show(Properties.Resources.WarningWhenSelectAccount, "Change password", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("Учетная запись не выбрана", "Смена пароля", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            
        }

        /// <summary>
        /// Removes the selected account from the local administrators group on selected_pc after
        /// confirmation. Only accounts tinted IndianRed, meaning outside the templates, may be
        /// removed, and the built-in names administrator, domain admins and their listed variants
        /// are refused in either language.
        /// </summary>
        private void удалитьИзАдминистраторовToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //удалить УЗ из админов (домен, пк)
            string adm_group = "Локальные администраторы";
            if (ci.Name != "ru-RU")
            {
                adm_group = "Local Administrators";
            }
            if (treeDetails.SelectedNode != null)
            {
                TreeNode tmp = treeDetails.SelectedNode.Parent;
                if (tmp != null && tmp.Text == adm_group)
                {
                    selected_user = treeDetails.SelectedNode.Text;
                    int slash = 0;
                    
                    if (selected_user.Contains(@"\"))
                    {
                        slash = selected_user.IndexOf(@"\");
                        selected_user = selected_user.Substring(slash + 1);
                    }
                    string mes1 = "Подтвердите удаление пользователя";
                    string mes2 = "из группы Администраторы";
                    string capt = "Удаление из администраторов";
                    if (ci.Name != "ru-RU")
                    {
                        mes1 = Properties.Resources.SubmitDelAccount;
                        mes2 = Properties.Resources.SubmitDelAccount2;
                        capt = "Remove from Admins";
                    }

                    if (MessageBox.Show(mes1 + " '"
                        + selected_user + "' " + mes2, capt, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // The colour is the only template test here; treeAll_AfterSelect sets it
                        // for scanned accounts and btnOK_Click for accounts added in this session.
                        if (treeDetails.SelectedNode.BackColor == Color.IndianRed)
                        {

                            if (selected_user.ToLower() != "domain admins" && selected_user.ToLower() != "domain administrators"
                                && selected_user.ToLower() != "администраторы домена" && selected_user.ToLower() != "администратор"
                                && selected_user.ToLower() != "administrator")
                            {
                                // Four attempts cover a local or a domain account in a group named
                                // in Russian or in English, since the built-in group's name
                                // follows the target system's language; any single success counts.
                                string resRemoveRU = UsersManagement.usman.RemoveUserFromAdmins(selected_user, "Администраторы", selected_pc);
                                string resRemoveEN = UsersManagement.usman.RemoveUserFromAdmins(selected_user, "Administrators", selected_pc);
                                string res2ru = UsersManagement.usman.RemoveDomainUserFromLocalGroup(selected_user, "Администраторы", selected_pc);
                                string res2en = UsersManagement.usman.RemoveDomainUserFromLocalGroup(selected_user, "Administrators", selected_pc);
                                if (resRemoveRU == "success" || resRemoveEN == "success" || res2ru == "success" || res2en == "success")
                                {
                                    if (ci.Name != "ru-RU")
                                    {
                                        MessageBox.Show(Properties.Resources.SuccessDelAccount, "Remove from administrators", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Учетная запись успешно удалена из группы локальных администраторов", "Удаление из администраторов", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    treeDetails.Nodes.Remove(treeDetails.SelectedNode);
                                }
                                else
                                {
                                    if (ci.Name != "ru-RU")
                                    {
                                        // The failure text shows only the result of the first
                                        // attempt.
                                        MessageBox.Show("Error when deleting user account from administrators. \n\n" + resRemoveRU, "Remove from admins", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Произошла ошибка при удалении учетной записи из администраторов. \n\n" + resRemoveRU, "Удаление из администраторов", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    
                                }
                            }
                            else
                            {
                                if (ci.Name != "ru-RU")
                                {
                                    MessageBox.Show("Deleting global administrators group and local administrator account is prohibited.", "Remove from admins", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    MessageBox.Show("Удаление глобальной группы администраторов и встроенной учетной записи администратора запрещено.", "Удаление из администраторов", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                
                            }
                        }
                        else
                        {
                            if (ci.Name != "ru-RU")
                            {
                                MessageBox.Show("Deleting template administrators is prohibited.", "Remove from admins", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show("Шаблонных администраторов запрещено удалять из локальных администраторов.", "Удаление из администраторов", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            
                        }
                    }
                    
                }
                else
                {
                    if (ci.Name != "ru-RU")
                    {
                        MessageBox.Show("You must choose a user account", "Remove from admins", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("Необходимо выбрать учетную запись пользователя", "Удаление из администраторов", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    
                }
            }
        }


        private void содержаниеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help page through the shell, which hands the address to the default
            // browser.
            Process.Start(@"http://forum.oszone.net/thread-185945.html");
        }

        private void btnAddPC_Click(object sender, EventArgs e)
        {
            // Adds a name from the CustomPC dialog; a null or empty result is ignored.
            CustomPC cpc = new CustomPC();
            string pcname = cpc.ShowDlg();
            if (pcname != null && pcname != "")
            {
                lboxPC.Items.Add(pcname);
            }
        }

        /// <summary>
        /// Scans the names listed in lboxPC with the same credential gate, sorting and colouring as
        /// the domain scan.
        /// </summary>
        private void btnStartByCustomPC_Click(object sender, EventArgs e)
        {
            pcs.Clear();
            if (Properties.Settings.Default.UserName != "" && wasChangePwd)
            {
                if (lboxPC.Items.Count > 0)
                {
                    // Items are read as strings; every path that fills lboxPC adds strings.
                    foreach (string item in lboxPC.Items)
                    {
                        pcs.Add(item);
                    }
                }
                FillTreeAll();
                foreach (DataRow row in pCData.Tables["ScanResults"].Rows)
                {
                    if (row["Admins"] != null && row["Admins"].ToString().Length > 0)
                    {
                        treeAll.Nodes[0].Nodes.Add(row["PCName"].ToString());
                    }
                    else
                    {
                        if (row["Descr"] != null && row["Descr"].ToString().ToLower().Contains("hresult"))
                        {
                            treeAll.Nodes[1].Nodes.Add(row["PCName"].ToString());
                        }
                        else
                        {
                            treeAll.Nodes[2].Nodes.Add(row["PCName"].ToString());
                        }
                    }
                }
                ColorizeNodeItems();
                if (pCData.Tables["ScanResults"].Rows.Count > 0)
                {
                    this.TabControlMain.SelectedTab = tabDomainSearch;
                }
                else
                {
                    if (ci.Name == "ru-RU")
                    {
                        MessageBox.Show("Список сканирования пуст.");
                    }
                    else
                    {
                        MessageBox.Show("List of scan is empty.");
                    }
                    
                }
                treeAll.Nodes[0].ExpandAll();
            }
            else
            {
                if (ci.Name == "ru-RU")
                {
                    MessageBox.Show("Необходимо ввести имя и пароль для соединения с удаленными машинами");
                }
                else
                {
                    MessageBox.Show("You must enter a user name and password to connect to remote machines");
                }
                
            }
        }

        private void удалитьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (lboxPC.SelectedIndex >= 0)
            {
                // Remove matches by text, so with duplicate names the first matching entry is
                // removed, which need not be the selected one.
                lboxPC.Items.Remove(lboxPC.Text);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancels the add panel, discarding the typed account.
            tbxNewAdm.Text = "";
            gboxAdm.Visible = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Adds the typed account to the administrators group of selected_pc, trying the
            // Russian and the English group name with the domain label and the group flag; success
            // of either call counts. An empty box does nothing and leaves the panel open.
            if (tbxNewAdm.Text.Length > 0)
            {
                string resAddRU = UsersManagement.usman.AddUserToAdmins(tbxNewAdm.Text, "Администраторы", selected_pc, lbldomain.Text, chbxGroup.Checked);
                string resAddEN = UsersManagement.usman.AddUserToAdmins(tbxNewAdm.Text, "Administrators", selected_pc, lbldomain.Text, chbxGroup.Checked);
                if (resAddRU == "success" || resAddEN == "success")
                {
                    if (ci.Name == "ru-RU")
                    {
                        MessageBox.Show("Учетная запись успешно добавлена в группу администраторов", "Добавление в администраторы", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("The account was successfully added to the Administrators group", "Adding to the Administrators group", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    //untrusted account
                    TreeNode itm = new TreeNode();
                    itm.BackColor = Color.IndianRed;
                    itm.Text = lbldomain.Text + @"\" + tbxNewAdm.Text;
                    // The added node reads DOM\name under root 2 and carries IndianRed, so it can
                    // be removed again without a rescan.
                    treeDetails.Nodes[2].Nodes.Add(itm);
                }
                else
                {
                    if (ci.Name == "ru-RU")
                    {
                        MessageBox.Show("Произошла ошибка при добавлении учетной записи в администраторы. \n\n" + resAddRU, "Добавление в группу администраторов", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("An error occurred when adding an account in the Administrators group. \n\n" + resAddRU, "Adding to the Administrators group", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                gboxAdm.Visible = false;
            }
        }

        private void добавитьАдминистратораToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the inline add panel; btnOK_Click targets selected_pc, so a computer must be
            // selected in treeAll first.
            gboxAdm.Visible = true;
            tbxNewAdm.Focus();
        }

        private void TabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs hides the add panel and clears its input.
            gboxAdm.Visible = false;
            tbxNewAdm.Text = "";
        }

        /// <summary>
        /// Replaces lboxPC with the lines of the chosen file, one host per line, blank lines
        /// included. A cancelled dialog or a missing file leaves the list unchanged.
        /// </summary>
        private void добавитьИзФайлаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult picked = ofd.ShowDialog();
            string filename = ofd.FileName;

            if (picked == DialogResult.OK && filename.Length > 0)
            {
                if (File.Exists(filename))
                {
                    lboxPC.Items.Clear();
                    using (StreamReader sr = new StreamReader(filename))
                    {
                        string line;

                        // Чтение файла до конца и запись 
                        // содержимого файла в listbox
                        while ((line = sr.ReadLine()) != null)
                        {
                            lboxPC.Items.Add(line);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// The domain box drives lbldomain, which names the domain root in FillTreeAll, is passed
        /// to the progress dialog and to usman, and prefixes added accounts; an empty box disables
        /// all three scan buttons.
        /// </summary>
        private void tbxDomain_TextChanged(object sender, EventArgs e)
        {
            if (tbxDomain.Text.Length > 0)
            {
                lbldomain.Text = tbxDomain.Text;
                btnStartIP.Enabled = true;
                btnStartByCustomPC.Enabled = true;
                btnStartDomain.Enabled = true;
                UseAnotherDomain = true;
            }
            else
            {
                lbldomain.Text = tbxDomain.Text;
                UseAnotherDomain = false;
                btnStartIP.Enabled = false;
                btnStartByCustomPC.Enabled = false;
                btnStartDomain.Enabled = false;
            }
        }

    }
}
