namespace ZalleDor
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuADIFImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuADIFExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoveAllDuplicates = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.lblMyCall = new System.Windows.Forms.Label();
            this.txtMyCall = new System.Windows.Forms.TextBox();
            this.lblBand = new System.Windows.Forms.Label();
            this.cboBand = new System.Windows.Forms.ComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.cboMode = new System.Windows.Forms.ComboBox();
            this.lblCall = new System.Windows.Forms.Label();
            this.txtCall = new System.Windows.Forms.TextBox();
            this.lblCountyR = new System.Windows.Forms.Label();
            this.txtCountyR = new System.Windows.Forms.TextBox();
            this.lblCountyS = new System.Windows.Forms.Label();
            this.txtCountyS = new System.Windows.Forms.TextBox();
            this.lblDupe = new System.Windows.Forms.Label();
            this.lblWatch = new System.Windows.Forms.Label();
            this.lblLogCount = new System.Windows.Forms.Label();
            this.chkPartials = new System.Windows.Forms.CheckBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.colRecNo = new System.Windows.Forms.ColumnHeader();
            this.colCall = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colBand = new System.Windows.Forms.ColumnHeader();
            this.colMode = new System.Windows.Forms.ColumnHeader();
            this.colCountyR = new System.Windows.Forms.ColumnHeader();
            this.colCountyS = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(584, 24);
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuADIFImport,
            this.mnuADIFExport,
            this.mnuRemoveAllDuplicates,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            // 
            // mnuADIFImport
            // 
            this.mnuADIFImport.Name = "mnuADIFImport";
            this.mnuADIFImport.Text = "ADIF &Import...";
            this.mnuADIFImport.Click += new System.EventHandler(this.mnuADIFImport_Click);
            // 
            // mnuADIFExport
            // 
            this.mnuADIFExport.Name = "mnuADIFExport";
            this.mnuADIFExport.Text = "ADIF &Export...";
            this.mnuADIFExport.Click += new System.EventHandler(this.mnuADIFExport_Click);
            // 
            // mnuRemoveAllDuplicates
            // 
            this.mnuRemoveAllDuplicates.Name = "mnuRemoveAllDuplicates";
            this.mnuRemoveAllDuplicates.Text = "&Remove All Duplicates";
            this.mnuRemoveAllDuplicates.Click += new System.EventHandler(this.mnuRemoveAllDuplicates_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // lblMyCall
            // 
            this.lblMyCall.AutoSize = true;
            this.lblMyCall.Name = "lblMyCall";
            this.lblMyCall.Location = new System.Drawing.Point(12, 38);
            this.lblMyCall.Text = "My Call";
            // 
            // txtMyCall
            // 
            this.txtMyCall.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMyCall.Name = "txtMyCall";
            this.txtMyCall.Location = new System.Drawing.Point(75, 35);
            this.txtMyCall.Size = new System.Drawing.Size(90, 20);
            this.txtMyCall.TabIndex = 0;
            this.txtMyCall.TextChanged += new System.EventHandler(this.txtMyCall_TextChanged);
            // 
            // lblBand
            // 
            this.lblBand.AutoSize = true;
            this.lblBand.Name = "lblBand";
            this.lblBand.Location = new System.Drawing.Point(180, 38);
            this.lblBand.Text = "Band";
            // 
            // cboBand
            // 
            this.cboBand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBand.Items.AddRange(new object[] { "160", "80", "40", "20", "15", "10", "6", "2" });
            this.cboBand.Name = "cboBand";
            this.cboBand.Location = new System.Drawing.Point(220, 35);
            this.cboBand.Size = new System.Drawing.Size(70, 21);
            this.cboBand.TabIndex = 1;
            this.cboBand.SelectedIndexChanged += new System.EventHandler(this.cboBand_SelectedIndexChanged);
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Name = "lblMode";
            this.lblMode.Location = new System.Drawing.Point(305, 38);
            this.lblMode.Text = "Mode";
            // 
            // cboMode
            // 
            this.cboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMode.Items.AddRange(new object[] { "CW", "SSB", "FM", "AM", "RTTY", "PSK31", "FT8" });
            this.cboMode.Name = "cboMode";
            this.cboMode.Location = new System.Drawing.Point(350, 35);
            this.cboMode.Size = new System.Drawing.Size(80, 21);
            this.cboMode.TabIndex = 2;
            this.cboMode.SelectedIndexChanged += new System.EventHandler(this.cboMode_SelectedIndexChanged);
            // 
            // lblCall
            // 
            this.lblCall.AutoSize = true;
            this.lblCall.Name = "lblCall";
            this.lblCall.Location = new System.Drawing.Point(12, 73);
            this.lblCall.Text = "Call";
            // 
            // txtCall
            // 
            this.txtCall.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCall.Name = "txtCall";
            this.txtCall.Location = new System.Drawing.Point(75, 70);
            this.txtCall.Size = new System.Drawing.Size(110, 20);
            this.txtCall.TabIndex = 3;
            this.txtCall.TextChanged += new System.EventHandler(this.txtCall_TextChanged);
            this.txtCall.Leave += new System.EventHandler(this.txtCall_Leave);
            // 
            // lblCountyR
            // 
            this.lblCountyR.AutoSize = true;
            this.lblCountyR.Name = "lblCountyR";
            this.lblCountyR.Location = new System.Drawing.Point(200, 73);
            this.lblCountyR.Text = "Cnty Rcvd";
            // 
            // txtCountyR
            // 
            this.txtCountyR.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCountyR.Name = "txtCountyR";
            this.txtCountyR.Location = new System.Drawing.Point(265, 70);
            this.txtCountyR.Size = new System.Drawing.Size(70, 20);
            this.txtCountyR.TabIndex = 4;
            // 
            // lblCountyS
            // 
            this.lblCountyS.AutoSize = true;
            this.lblCountyS.Name = "lblCountyS";
            this.lblCountyS.Location = new System.Drawing.Point(350, 73);
            this.lblCountyS.Text = "Cnty Sent";
            // 
            // txtCountyS
            // 
            this.txtCountyS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCountyS.Name = "txtCountyS";
            this.txtCountyS.Location = new System.Drawing.Point(415, 70);
            this.txtCountyS.Size = new System.Drawing.Size(70, 20);
            this.txtCountyS.TabIndex = 5;
            // 
            // lblDupe
            // 
            this.lblDupe.ForeColor = System.Drawing.Color.Red;
            this.lblDupe.Name = "lblDupe";
            this.lblDupe.Location = new System.Drawing.Point(12, 105);
            this.lblDupe.Size = new System.Drawing.Size(560, 20);
            // 
            // lblWatch
            // 
            this.lblWatch.ForeColor = System.Drawing.Color.Blue;
            this.lblWatch.Name = "lblWatch";
            this.lblWatch.Location = new System.Drawing.Point(12, 130);
            this.lblWatch.Size = new System.Drawing.Size(560, 20);
            // 
            // lblLogCount
            // 
            this.lblLogCount.Name = "lblLogCount";
            this.lblLogCount.Location = new System.Drawing.Point(12, 155);
            this.lblLogCount.Size = new System.Drawing.Size(560, 20);
            // 
            // chkPartials
            // 
            this.chkPartials.AutoSize = true;
            this.chkPartials.Name = "chkPartials";
            this.chkPartials.Location = new System.Drawing.Point(12, 180);
            this.chkPartials.TabIndex = 6;
            this.chkPartials.Text = "partial calls";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colRecNo,
            this.colCall,
            this.colDate,
            this.colTime,
            this.colBand,
            this.colMode,
            this.colCountyR,
            this.colCountyS});
            this.listView1.FullRowSelect = true;
            this.listView1.Name = "listView1";
            this.listView1.Location = new System.Drawing.Point(12, 205);
            this.listView1.Size = new System.Drawing.Size(560, 200);
            this.listView1.TabIndex = 7;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Location = new System.Drawing.Point(12, 415);
            this.progressBar1.Size = new System.Drawing.Size(560, 18);
            this.progressBar1.Visible = false;
            // 
            // colRecNo
            // 
            this.colRecNo.Text = "Rec#";
            this.colRecNo.Width = 50;
            // 
            // colCall
            // 
            this.colCall.Text = "Call";
            this.colCall.Width = 80;
            // 
            // colDate
            // 
            this.colDate.Text = "Date";
            this.colDate.Width = 80;
            // 
            // colTime
            // 
            this.colTime.Text = "Time";
            this.colTime.Width = 60;
            // 
            // colBand
            // 
            this.colBand.Text = "Band";
            this.colBand.Width = 50;
            // 
            // colMode
            // 
            this.colMode.Text = "Mode";
            this.colMode.Width = 50;
            // 
            // colCountyR
            // 
            this.colCountyR.Text = "Cnty Rcvd";
            this.colCountyR.Width = 80;
            // 
            // colCountyS
            // 
            this.colCountyS.Text = "Cnty Sent";
            this.colCountyS.Width = 80;
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(584, 445);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.chkPartials);
            this.Controls.Add(this.lblLogCount);
            this.Controls.Add(this.lblWatch);
            this.Controls.Add(this.lblDupe);
            this.Controls.Add(this.txtCountyS);
            this.Controls.Add(this.lblCountyS);
            this.Controls.Add(this.txtCountyR);
            this.Controls.Add(this.lblCountyR);
            this.Controls.Add(this.txtCall);
            this.Controls.Add(this.lblCall);
            this.Controls.Add(this.cboMode);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cboBand);
            this.Controls.Add(this.lblBand);
            this.Controls.Add(this.txtMyCall);
            this.Controls.Add(this.lblMyCall);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuADIFImport;
        private System.Windows.Forms.ToolStripMenuItem mnuADIFExport;
        private System.Windows.Forms.ToolStripMenuItem mnuRemoveAllDuplicates;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.Label lblMyCall;
        private System.Windows.Forms.TextBox txtMyCall;
        private System.Windows.Forms.Label lblBand;
        private System.Windows.Forms.ComboBox cboBand;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cboMode;
        private System.Windows.Forms.Label lblCall;
        private System.Windows.Forms.TextBox txtCall;
        private System.Windows.Forms.Label lblCountyR;
        private System.Windows.Forms.TextBox txtCountyR;
        private System.Windows.Forms.Label lblCountyS;
        private System.Windows.Forms.TextBox txtCountyS;
        private System.Windows.Forms.Label lblDupe;
        private System.Windows.Forms.Label lblWatch;
        private System.Windows.Forms.Label lblLogCount;
        private System.Windows.Forms.CheckBox chkPartials;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ColumnHeader colRecNo;
        private System.Windows.Forms.ColumnHeader colCall;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colBand;
        private System.Windows.Forms.ColumnHeader colMode;
        private System.Windows.Forms.ColumnHeader colCountyR;
        private System.Windows.Forms.ColumnHeader colCountyS;
    }
}
