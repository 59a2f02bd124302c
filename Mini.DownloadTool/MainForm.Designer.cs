namespace Mini.DownloadTool
{
    partial class MainForm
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
            this.lblSiteName = new System.Windows.Forms.Label();
            this.txtSiteName = new System.Windows.Forms.TextBox();
            this.lblSaveTo = new System.Windows.Forms.Label();
            this.txtSaveTo = new System.Windows.Forms.TextBox();
            this.btnSaveTo = new System.Windows.Forms.Button();
            this.lblListPage = new System.Windows.Forms.Label();
            this.btnAddPage = new System.Windows.Forms.Button();
            this.dgvListPage = new System.Windows.Forms.DataGridView();
            this.colPageName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPageLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rtxtStatus = new System.Windows.Forms.RichTextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnOption = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvListPage)).BeginInit();
            this.SuspendLayout();
            //
            // lblSiteName
            //
            this.lblSiteName.AutoSize = true;
            this.lblSiteName.Location = new System.Drawing.Point(12, 15);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Text = "Site name";
            //
            // txtSiteName
            //
            this.txtSiteName.Location = new System.Drawing.Point(100, 12);
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.Size = new System.Drawing.Size(520, 20);
            //
            // lblSaveTo
            //
            this.lblSaveTo.AutoSize = true;
            this.lblSaveTo.Location = new System.Drawing.Point(12, 45);
            this.lblSaveTo.Name = "lblSaveTo";
            this.lblSaveTo.Text = "Save to";
            //
            // txtSaveTo
            //
            this.txtSaveTo.Location = new System.Drawing.Point(100, 42);
            this.txtSaveTo.Name = "txtSaveTo";
            this.txtSaveTo.Size = new System.Drawing.Size(430, 20);
            //
            // btnSaveTo
            //
            this.btnSaveTo.Location = new System.Drawing.Point(540, 40);
            this.btnSaveTo.Name = "btnSaveTo";
            this.btnSaveTo.Size = new System.Drawing.Size(80, 24);
            this.btnSaveTo.Text = "...";
            //
            // lblListPage
            //
            this.lblListPage.AutoSize = true;
            this.lblListPage.Location = new System.Drawing.Point(12, 78);
            this.lblListPage.Name = "lblListPage";
            this.lblListPage.Text = "Pages";
            //
            // btnAddPage
            //
            this.btnAddPage.Location = new System.Drawing.Point(540, 72);
            this.btnAddPage.Name = "btnAddPage";
            this.btnAddPage.Size = new System.Drawing.Size(80, 24);
            this.btnAddPage.Text = "Add page";
            this.btnAddPage.Click += new System.EventHandler(this.btnAddPage_Click);
            //
            // dgvListPage
            //
            this.dgvListPage.AllowUserToAddRows = false;
            this.dgvListPage.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvListPage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPageName,
            this.colPageLink});
            this.dgvListPage.Location = new System.Drawing.Point(12, 102);
            this.dgvListPage.Name = "dgvListPage";
            this.dgvListPage.Size = new System.Drawing.Size(608, 180);
            //
            // colPageName
            //
            this.colPageName.FillWeight = 30F;
            this.colPageName.HeaderText = "Page name";
            this.colPageName.Name = "colPageName";
            //
            // colPageLink
            //
            this.colPageLink.FillWeight = 70F;
            this.colPageLink.HeaderText = "Page link";
            this.colPageLink.Name = "colPageLink";
            //
            // rtxtStatus
            //
            this.rtxtStatus.Location = new System.Drawing.Point(12, 292);
            this.rtxtStatus.Name = "rtxtStatus";
            this.rtxtStatus.ReadOnly = true;
            this.rtxtStatus.Size = new System.Drawing.Size(608, 90);
            //
            // progressBar
            //
            this.progressBar.Location = new System.Drawing.Point(12, 392);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(608, 23);
            //
            // btnDownload
            //
            this.btnDownload.Location = new System.Drawing.Point(12, 425);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(80, 24);
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            //
            // btnAbout
            //
            this.btnAbout.Location = new System.Drawing.Point(384, 425);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(72, 24);
            this.btnAbout.Text = "About";
            //
            // btnOption
            //
            this.btnOption.Location = new System.Drawing.Point(462, 425);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(72, 24);
            this.btnOption.Text = "Option";
            //
            // btnExit
            //
            this.btnExit.Location = new System.Drawing.Point(540, 425);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(80, 24);
            this.btnExit.Text = "Exit";
            //
            // MainForm
            //
            this.ClientSize = new System.Drawing.Size(632, 461);
            this.Controls.Add(this.lblSiteName);
            this.Controls.Add(this.txtSiteName);
            this.Controls.Add(this.lblSaveTo);
            this.Controls.Add(this.txtSaveTo);
            this.Controls.Add(this.btnSaveTo);
            this.Controls.Add(this.lblListPage);
            this.Controls.Add(this.btnAddPage);
            this.Controls.Add(this.dgvListPage);
            this.Controls.Add(this.rtxtStatus);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnOption);
            this.Controls.Add(this.btnExit);
            this.Name = "MainForm";
            this.Text = Mini.Resource.MessageResource.TitleMessage;
            ((System.ComponentModel.ISupportInitialize)(this.dgvListPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSiteName;
        private System.Windows.Forms.TextBox txtSiteName;
        private System.Windows.Forms.Label lblSaveTo;
        private System.Windows.Forms.TextBox txtSaveTo;
        private System.Windows.Forms.Button btnSaveTo;
        private System.Windows.Forms.Label lblListPage;
        private System.Windows.Forms.Button btnAddPage;
        private System.Windows.Forms.DataGridView dgvListPage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPageName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPageLink;
        private System.Windows.Forms.RichTextBox rtxtStatus;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Button btnOption;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
