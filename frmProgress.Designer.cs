namespace CheReAd
{
    partial class frmProgress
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
            this.prgMain = new System.Windows.Forms.ProgressBar();
            this.lblCount = new System.Windows.Forms.Label();
            this.gvSearch = new System.Windows.Forms.DataGridView();
            this.colPC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAdmins = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // prgMain
            // 
            this.prgMain.Location = new System.Drawing.Point(12, 12);
            this.prgMain.Name = "prgMain";
            this.prgMain.Size = new System.Drawing.Size(520, 23);
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(538, 12);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(90, 23);
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gvSearch
            // 
            this.gvSearch.AllowUserToAddRows = false;
            this.gvSearch.AllowUserToDeleteRows = false;
            this.gvSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPC,
            this.colStatus,
            this.colDescr,
            this.colIP,
            this.colUsers,
            this.colAdmins});
            this.gvSearch.Location = new System.Drawing.Point(12, 41);
            this.gvSearch.Name = "gvSearch";
            this.gvSearch.ReadOnly = true;
            this.gvSearch.Size = new System.Drawing.Size(616, 248);
            // 
            // columns
            // 
            this.colPC.HeaderText = "Computer";
            this.colPC.Name = "colPC";
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colDescr.HeaderText = "Description";
            this.colDescr.Name = "colDescr";
            this.colIP.HeaderText = "IP";
            this.colIP.Name = "colIP";
            this.colUsers.HeaderText = "Local users";
            this.colUsers.Name = "colUsers";
            this.colAdmins.HeaderText = "Administrators";
            this.colAdmins.Name = "colAdmins";
            // 
            // frmProgress
            // 
            this.ClientSize = new System.Drawing.Size(640, 301);
            this.Controls.Add(this.gvSearch);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.prgMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scanning";
            this.Shown += new System.EventHandler(this.frmProgress_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gvSearch)).EndInit();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.ProgressBar prgMain;
        public System.Windows.Forms.Label lblCount;
        public System.Windows.Forms.DataGridView gvSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAdmins;
    }
}
