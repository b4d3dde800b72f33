namespace CheReAd
{
    partial class MainFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.выходToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.справкаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.оПрограммеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.содержаниеToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TabControlMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnStartByCustomPC = new System.Windows.Forms.Button();
            this.btnAddPC = new System.Windows.Forms.Button();
            this.lboxPC = new System.Windows.Forms.ListBox();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.удалитьToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.добавитьИзФайлаToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnMyNet = new System.Windows.Forms.Button();
            this.btnStartDomain = new System.Windows.Forms.Button();
            this.btnStartIP = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbxDomain = new System.Windows.Forms.TextBox();
            this.btnNamePass = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxPass = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxEndIP = new System.Windows.Forms.MaskedTextBox();
            this.tbxStartIP = new System.Windows.Forms.MaskedTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnAddTempl = new System.Windows.Forms.Button();
            this.tbxNewTempl = new System.Windows.Forms.TextBox();
            this.lbldomain = new System.Windows.Forms.Label();
            this.treeTemplate = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabDomainSearch = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gboxAdm = new System.Windows.Forms.GroupBox();
            this.chbxGroup = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tbxNewAdm = new System.Windows.Forms.TextBox();
            this.treeDetails = new System.Windows.Forms.TreeView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.сменитьПарольToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.включитьУчетнуюЗаписьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.отключитьУчетнуюЗаписьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.удалитьИзАдминистраторовToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.добавитьАдминистратораToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.treeAll = new System.Windows.Forms.TreeView();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.экспортВExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.pCData = new CheReAd.PCData();
            this.scanResultsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.TabControlMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabDomainSearch.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gboxAdm.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pCData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanResultsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.справкаToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // файлToolStripMenuItem
            // 
            this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.выходToolStripMenuItem});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            resources.ApplyResources(this.файлToolStripMenuItem, "файлToolStripMenuItem");
            // 
            // выходToolStripMenuItem
            // 
            this.выходToolStripMenuItem.Name = "выходToolStripMenuItem";
            resources.ApplyResources(this.выходToolStripMenuItem, "выходToolStripMenuItem");
            this.выходToolStripMenuItem.Click += new System.EventHandler(this.выходToolStripMenuItem_Click);
            // 
            // справкаToolStripMenuItem
            // 
            this.справкаToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.оПрограммеToolStripMenuItem,
            this.содержаниеToolStripMenuItem});
            this.справкаToolStripMenuItem.Name = "справкаToolStripMenuItem";
            resources.ApplyResources(this.справкаToolStripMenuItem, "справкаToolStripMenuItem");
            // 
            // оПрограммеToolStripMenuItem
            // 
            this.оПрограммеToolStripMenuItem.Name = "оПрограммеToolStripMenuItem";
            resources.ApplyResources(this.оПрограммеToolStripMenuItem, "оПрограммеToolStripMenuItem");
            this.оПрограммеToolStripMenuItem.Click += new System.EventHandler(this.оПрограммеToolStripMenuItem_Click);
            // 
            // содержаниеToolStripMenuItem
            // 
            this.содержаниеToolStripMenuItem.Name = "содержаниеToolStripMenuItem";
            resources.ApplyResources(this.содержаниеToolStripMenuItem, "содержаниеToolStripMenuItem");
            this.содержаниеToolStripMenuItem.Click += new System.EventHandler(this.содержаниеToolStripMenuItem_Click);
            // 
            // TabControlMain
            // 
            resources.ApplyResources(this.TabControlMain, "TabControlMain");
            this.TabControlMain.Controls.Add(this.tabPage1);
            this.TabControlMain.Controls.Add(this.tabDomainSearch);
            this.TabControlMain.Name = "TabControlMain";
            this.TabControlMain.SelectedIndex = 0;
            this.TabControlMain.SelectedIndexChanged += new System.EventHandler(this.TabControlMain_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnStartByCustomPC);
            this.tabPage1.Controls.Add(this.btnAddPC);
            this.tabPage1.Controls.Add(this.lboxPC);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.btnMyNet);
            this.tabPage1.Controls.Add(this.btnStartDomain);
            this.tabPage1.Controls.Add(this.btnStartIP);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.tbxEndIP);
            this.tabPage1.Controls.Add(this.tbxStartIP);
            this.tabPage1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnStartByCustomPC
            // 
            this.btnStartByCustomPC.ForeColor = System.Drawing.Color.DarkSlateGray;
            resources.ApplyResources(this.btnStartByCustomPC, "btnStartByCustomPC");
            this.btnStartByCustomPC.Name = "btnStartByCustomPC";
            this.btnStartByCustomPC.UseVisualStyleBackColor = true;
            this.btnStartByCustomPC.Click += new System.EventHandler(this.btnStartByCustomPC_Click);
            // 
            // btnAddPC
            // 
            this.btnAddPC.ForeColor = System.Drawing.Color.DarkSlateGray;
            resources.ApplyResources(this.btnAddPC, "btnAddPC");
            this.btnAddPC.Name = "btnAddPC";
            this.btnAddPC.UseVisualStyleBackColor = true;
            this.btnAddPC.Click += new System.EventHandler(this.btnAddPC_Click);
            // 
            // lboxPC
            // 
            this.lboxPC.ContextMenuStrip = this.contextMenuStrip4;
            this.lboxPC.FormattingEnabled = true;
            this.lboxPC.Items.AddRange(new object[] {
            resources.GetString("lboxPC.Items")});
            resources.ApplyResources(this.lboxPC, "lboxPC");
            this.lboxPC.Name = "lboxPC";
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.удалитьToolStripMenuItem1,
            this.добавитьИзФайлаToolStripMenuItem});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            resources.ApplyResources(this.contextMenuStrip4, "contextMenuStrip4");
            // 
            // удалитьToolStripMenuItem1
            // 
            this.удалитьToolStripMenuItem1.Name = "удалитьToolStripMenuItem1";
            resources.ApplyResources(this.удалитьToolStripMenuItem1, "удалитьToolStripMenuItem1");
            this.удалитьToolStripMenuItem1.Click += new System.EventHandler(this.удалитьToolStripMenuItem1_Click);
            // 
            // добавитьИзФайлаToolStripMenuItem
            // 
            this.добавитьИзФайлаToolStripMenuItem.Name = "добавитьИзФайлаToolStripMenuItem";
            resources.ApplyResources(this.добавитьИзФайлаToolStripMenuItem, "добавитьИзФайлаToolStripMenuItem");
            this.добавитьИзФайлаToolStripMenuItem.Click += new System.EventHandler(this.добавитьИзФайлаToolStripMenuItem_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // btnMyNet
            // 
            this.btnMyNet.ForeColor = System.Drawing.Color.MediumBlue;
            resources.ApplyResources(this.btnMyNet, "btnMyNet");
            this.btnMyNet.Name = "btnMyNet";
            this.btnMyNet.UseVisualStyleBackColor = true;
            this.btnMyNet.Click += new System.EventHandler(this.btnMyNet_Click);
            // 
            // btnStartDomain
            // 
            this.btnStartDomain.ForeColor = System.Drawing.Color.MidnightBlue;
            resources.ApplyResources(this.btnStartDomain, "btnStartDomain");
            this.btnStartDomain.Name = "btnStartDomain";
            this.btnStartDomain.UseVisualStyleBackColor = true;
            this.btnStartDomain.Click += new System.EventHandler(this.btnStartDomain_Click);
            // 
            // btnStartIP
            // 
            this.btnStartIP.ForeColor = System.Drawing.Color.MidnightBlue;
            resources.ApplyResources(this.btnStartIP, "btnStartIP");
            this.btnStartIP.Name = "btnStartIP";
            this.btnStartIP.UseVisualStyleBackColor = true;
            this.btnStartIP.Click += new System.EventHandler(this.btnStartIP_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbxDomain);
            this.groupBox4.Controls.Add(this.btnNamePass);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.tbxPass);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.tbxName);
            this.groupBox4.ForeColor = System.Drawing.Color.MediumBlue;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tbxDomain
            // 
            resources.ApplyResources(this.tbxDomain, "tbxDomain");
            this.tbxDomain.Name = "tbxDomain";
            this.tbxDomain.TextChanged += new System.EventHandler(this.tbxDomain_TextChanged);
            // 
            // btnNamePass
            // 
            resources.ApplyResources(this.btnNamePass, "btnNamePass");
            this.btnNamePass.ForeColor = System.Drawing.Color.MidnightBlue;
            this.btnNamePass.Name = "btnNamePass";
            this.btnNamePass.UseVisualStyleBackColor = true;
            this.btnNamePass.Click += new System.EventHandler(this.btnNamePass_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbxPass
            // 
            resources.ApplyResources(this.tbxPass, "tbxPass");
            this.tbxPass.Name = "tbxPass";
            this.tbxPass.UseSystemPasswordChar = true;
            this.tbxPass.TextChanged += new System.EventHandler(this.tbxPass_TextChanged);
            this.tbxPass.Leave += new System.EventHandler(this.tbxPass_Leave);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbxName
            // 
            resources.ApplyResources(this.tbxName, "tbxName");
            this.tbxName.Name = "tbxName";
            this.tbxName.TextChanged += new System.EventHandler(this.tbxName_TextChanged);
            this.tbxName.Leave += new System.EventHandler(this.tbxName_Leave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbxEndIP
            // 
            resources.ApplyResources(this.tbxEndIP, "tbxEndIP");
            this.tbxEndIP.Name = "tbxEndIP";
            // 
            // tbxStartIP
            // 
            resources.ApplyResources(this.tbxStartIP, "tbxStartIP");
            this.tbxStartIP.Name = "tbxStartIP";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.treeTemplate);
            this.groupBox1.ForeColor = System.Drawing.Color.Indigo;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            resources.GetString("listBox1.Items"),
            resources.GetString("listBox1.Items1"),
            resources.GetString("listBox1.Items2"),
            resources.GetString("listBox1.Items3"),
            resources.GetString("listBox1.Items4")});
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.btnAddTempl);
            this.groupBox2.Controls.Add(this.tbxNewTempl);
            this.groupBox2.Controls.Add(this.lbldomain);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btnAddTempl
            // 
            resources.ApplyResources(this.btnAddTempl, "btnAddTempl");
            this.btnAddTempl.Name = "btnAddTempl";
            this.btnAddTempl.UseVisualStyleBackColor = true;
            this.btnAddTempl.Click += new System.EventHandler(this.btnAddTempl_Click);
            // 
            // tbxNewTempl
            // 
            resources.ApplyResources(this.tbxNewTempl, "tbxNewTempl");
            this.tbxNewTempl.Name = "tbxNewTempl";
            // 
            // lbldomain
            // 
            resources.ApplyResources(this.lbldomain, "lbldomain");
            this.lbldomain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbldomain.Name = "lbldomain";
            this.lbldomain.Click += new System.EventHandler(this.lbldomain_Click);
            // 
            // treeTemplate
            // 
            this.treeTemplate.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.treeTemplate, "treeTemplate");
            this.treeTemplate.Name = "treeTemplate";
            this.treeTemplate.TabStop = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.удалитьToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // удалитьToolStripMenuItem
            // 
            this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            resources.ApplyResources(this.удалитьToolStripMenuItem, "удалитьToolStripMenuItem");
            this.удалитьToolStripMenuItem.Click += new System.EventHandler(this.удалитьToolStripMenuItem_Click);
            // 
            // tabDomainSearch
            // 
            this.tabDomainSearch.Controls.Add(this.groupBox3);
            this.tabDomainSearch.Controls.Add(this.treeAll);
            resources.ApplyResources(this.tabDomainSearch, "tabDomainSearch");
            this.tabDomainSearch.Name = "tabDomainSearch";
            this.tabDomainSearch.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.gboxAdm);
            this.groupBox3.Controls.Add(this.treeDetails);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // gboxAdm
            // 
            this.gboxAdm.BackColor = System.Drawing.Color.LightBlue;
            this.gboxAdm.Controls.Add(this.chbxGroup);
            this.gboxAdm.Controls.Add(this.label11);
            this.gboxAdm.Controls.Add(this.btnCancel);
            this.gboxAdm.Controls.Add(this.btnOK);
            this.gboxAdm.Controls.Add(this.tbxNewAdm);
            resources.ApplyResources(this.gboxAdm, "gboxAdm");
            this.gboxAdm.Name = "gboxAdm";
            this.gboxAdm.TabStop = false;
            // 
            // chbxGroup
            // 
            resources.ApplyResources(this.chbxGroup, "chbxGroup");
            this.chbxGroup.Name = "chbxGroup";
            this.chbxGroup.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbxNewAdm
            // 
            resources.ApplyResources(this.tbxNewAdm, "tbxNewAdm");
            this.tbxNewAdm.BackColor = System.Drawing.Color.Lavender;
            this.tbxNewAdm.Name = "tbxNewAdm";
            // 
            // treeDetails
            // 
            this.treeDetails.ContextMenuStrip = this.contextMenuStrip2;
            resources.ApplyResources(this.treeDetails, "treeDetails");
            this.treeDetails.ImageList = this.imageList1;
            this.treeDetails.Name = "treeDetails";
            this.treeDetails.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeDetails.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeDetails.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeDetails.Nodes2")))});
            this.treeDetails.TabStop = false;
            this.treeDetails.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeDetails_NodeMouseClick);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.сменитьПарольToolStripMenuItem,
            this.toolStripSeparator1,
            this.включитьУчетнуюЗаписьToolStripMenuItem,
            this.отключитьУчетнуюЗаписьToolStripMenuItem,
            this.toolStripSeparator2,
            this.удалитьИзАдминистраторовToolStripMenuItem,
            this.добавитьАдминистратораToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            resources.ApplyResources(this.contextMenuStrip2, "contextMenuStrip2");
            // 
            // сменитьПарольToolStripMenuItem
            // 
            this.сменитьПарольToolStripMenuItem.Name = "сменитьПарольToolStripMenuItem";
            resources.ApplyResources(this.сменитьПарольToolStripMenuItem, "сменитьПарольToolStripMenuItem");
            this.сменитьПарольToolStripMenuItem.Click += new System.EventHandler(this.сменитьПарольToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // включитьУчетнуюЗаписьToolStripMenuItem
            // 
            this.включитьУчетнуюЗаписьToolStripMenuItem.Name = "включитьУчетнуюЗаписьToolStripMenuItem";
            resources.ApplyResources(this.включитьУчетнуюЗаписьToolStripMenuItem, "включитьУчетнуюЗаписьToolStripMenuItem");
            this.включитьУчетнуюЗаписьToolStripMenuItem.Click += new System.EventHandler(this.включитьУчетнуюЗаписьToolStripMenuItem_Click);
            // 
            // отключитьУчетнуюЗаписьToolStripMenuItem
            // 
            this.отключитьУчетнуюЗаписьToolStripMenuItem.Name = "отключитьУчетнуюЗаписьToolStripMenuItem";
            resources.ApplyResources(this.отключитьУчетнуюЗаписьToolStripMenuItem, "отключитьУчетнуюЗаписьToolStripMenuItem");
            this.отключитьУчетнуюЗаписьToolStripMenuItem.Click += new System.EventHandler(this.отключитьУчетнуюЗаписьToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // удалитьИзАдминистраторовToolStripMenuItem
            // 
            this.удалитьИзАдминистраторовToolStripMenuItem.Name = "удалитьИзАдминистраторовToolStripMenuItem";
            resources.ApplyResources(this.удалитьИзАдминистраторовToolStripMenuItem, "удалитьИзАдминистраторовToolStripMenuItem");
            this.удалитьИзАдминистраторовToolStripMenuItem.Click += new System.EventHandler(this.удалитьИзАдминистраторовToolStripMenuItem_Click);
            // 
            // добавитьАдминистратораToolStripMenuItem
            // 
            this.добавитьАдминистратораToolStripMenuItem.Name = "добавитьАдминистратораToolStripMenuItem";
            resources.ApplyResources(this.добавитьАдминистратораToolStripMenuItem, "добавитьАдминистратораToolStripMenuItem");
            this.добавитьАдминистратораToolStripMenuItem.Click += new System.EventHandler(this.добавитьАдминистратораToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "user.png");
            this.imageList1.Images.SetKeyName(1, "user.png");
            this.imageList1.Images.SetKeyName(2, "user_black.png");
            this.imageList1.Images.SetKeyName(3, "user_white.png");
            this.imageList1.Images.SetKeyName(4, "computer.png");
            this.imageList1.Images.SetKeyName(5, "info.png");
            // 
            // treeAll
            // 
            this.treeAll.ContextMenuStrip = this.contextMenuStrip3;
            resources.ApplyResources(this.treeAll, "treeAll");
            this.treeAll.FullRowSelect = true;
            this.treeAll.Name = "treeAll";
            this.treeAll.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeAll.Nodes")))});
            this.treeAll.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAll_AfterSelect);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.экспортВExcelToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            resources.ApplyResources(this.contextMenuStrip3, "contextMenuStrip3");
            // 
            // экспортВExcelToolStripMenuItem
            // 
            this.экспортВExcelToolStripMenuItem.Name = "экспортВExcelToolStripMenuItem";
            resources.ApplyResources(this.экспортВExcelToolStripMenuItem, "экспортВExcelToolStripMenuItem");
            this.экспортВExcelToolStripMenuItem.Click += new System.EventHandler(this.экспортВExcelToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblInfo});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // lblInfo
            // 
            this.lblInfo.Name = "lblInfo";
            resources.ApplyResources(this.lblInfo, "lblInfo");
            // 
            // pCData
            // 
            this.pCData.DataSetName = "PCData";
            this.pCData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // scanResultsBindingSource
            // 
            this.scanResultsBindingSource.DataMember = "ScanResults";
            this.scanResultsBindingSource.DataSource = this.pCData;
            // 
            // ofd
            // 
            this.ofd.RestoreDirectory = true;
            // 
            // MainFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.TabControlMain);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainFrm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.TabControlMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.contextMenuStrip4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabDomainSearch.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.gboxAdm.ResumeLayout(false);
            this.gboxAdm.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pCData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scanResultsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem файлToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem выходToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem справкаToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem оПрограммеToolStripMenuItem;
        private System.Windows.Forms.TabControl TabControlMain;
        private System.Windows.Forms.TabPage tabDomainSearch;
        private System.Windows.Forms.TreeView treeAll;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TreeView treeDetails;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblInfo;
        private PCData pCData;
        private System.Windows.Forms.BindingSource scanResultsBindingSource;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem удалитьToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem удалитьИзАдминистраторовToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem экспортВExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem сменитьПарольToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem отключитьУчетнуюЗаписьToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem включитьУчетнуюЗаписьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem содержаниеToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnStartByCustomPC;
        private System.Windows.Forms.Button btnAddPC;
        private System.Windows.Forms.ListBox lboxPC;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnMyNet;
        private System.Windows.Forms.Button btnStartDomain;
        private System.Windows.Forms.Button btnStartIP;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnNamePass;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbxPass;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MaskedTextBox tbxEndIP;
        private System.Windows.Forms.MaskedTextBox tbxStartIP;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnAddTempl;
        private System.Windows.Forms.TextBox tbxNewTempl;
        private System.Windows.Forms.Label lbldomain;
        private System.Windows.Forms.TreeView treeTemplate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip4;
        private System.Windows.Forms.ToolStripMenuItem удалитьToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem добавитьАдминистратораToolStripMenuItem;
        private System.Windows.Forms.GroupBox gboxAdm;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox tbxNewAdm;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox chbxGroup;
        private System.Windows.Forms.ToolStripMenuItem добавитьИзФайлаToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.TextBox tbxDomain;
        private System.Windows.Forms.Label label12;
    }
}
