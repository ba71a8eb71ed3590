namespace ZalleDor
{
    partial class frmADIFExportMapping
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
            this.chkAllToCWPHorDIG = new System.Windows.Forms.CheckBox();
            this.chkPHtoFM = new System.Windows.Forms.CheckBox();
            this.chkPHtoSSB = new System.Windows.Forms.CheckBox();
            this.chkDIGtoRTTY = new System.Windows.Forms.CheckBox();
            this.chkDIGtoPSK = new System.Windows.Forms.CheckBox();
            this.chkRTTYtoDIG = new System.Windows.Forms.CheckBox();
            this.chkDIGtoUserDefined = new System.Windows.Forms.CheckBox();
            this.txtDIGtoUserDefinedValue = new System.Windows.Forms.TextBox();
            this.chkUserCallInsteadOfOperatorCall = new System.Windows.Forms.CheckBox();
            this.chkOperatorFieldBlank = new System.Windows.Forms.CheckBox();
            this.chkAddStationCallsign = new System.Windows.Forms.CheckBox();
            this.lblComments = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.lblPower = new System.Windows.Forms.Label();
            this.txtPower = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkAllToCWPHorDIG
            // 
            this.chkAllToCWPHorDIG.AutoSize = true;
            this.chkAllToCWPHorDIG.Location = new System.Drawing.Point(12, 12);
            this.chkAllToCWPHorDIG.Name = "chkAllToCWPHorDIG";
            this.chkAllToCWPHorDIG.TabIndex = 0;
            this.chkAllToCWPHorDIG.Text = "Map all modes to CW, PH or DIG";
            // 
            // chkPHtoFM
            // 
            this.chkPHtoFM.AutoSize = true;
            this.chkPHtoFM.Location = new System.Drawing.Point(12, 36);
            this.chkPHtoFM.Name = "chkPHtoFM";
            this.chkPHtoFM.TabIndex = 1;
            this.chkPHtoFM.Text = "Map PH to FM";
            // 
            // chkPHtoSSB
            // 
            this.chkPHtoSSB.AutoSize = true;
            this.chkPHtoSSB.Location = new System.Drawing.Point(12, 60);
            this.chkPHtoSSB.Name = "chkPHtoSSB";
            this.chkPHtoSSB.TabIndex = 2;
            this.chkPHtoSSB.Text = "Map PH to SSB";
            // 
            // chkDIGtoRTTY
            // 
            this.chkDIGtoRTTY.AutoSize = true;
            this.chkDIGtoRTTY.Location = new System.Drawing.Point(12, 84);
            this.chkDIGtoRTTY.Name = "chkDIGtoRTTY";
            this.chkDIGtoRTTY.TabIndex = 3;
            this.chkDIGtoRTTY.Text = "Map DIG to RTTY";
            // 
            // chkDIGtoPSK
            // 
            this.chkDIGtoPSK.AutoSize = true;
            this.chkDIGtoPSK.Location = new System.Drawing.Point(12, 108);
            this.chkDIGtoPSK.Name = "chkDIGtoPSK";
            this.chkDIGtoPSK.TabIndex = 4;
            this.chkDIGtoPSK.Text = "Map DIG to PSK31";
            // 
            // chkRTTYtoDIG
            // 
            this.chkRTTYtoDIG.AutoSize = true;
            this.chkRTTYtoDIG.Location = new System.Drawing.Point(12, 132);
            this.chkRTTYtoDIG.Name = "chkRTTYtoDIG";
            this.chkRTTYtoDIG.TabIndex = 5;
            this.chkRTTYtoDIG.Text = "Map RTTY to DIG";
            // 
            // chkDIGtoUserDefined
            // 
            this.chkDIGtoUserDefined.AutoSize = true;
            this.chkDIGtoUserDefined.Location = new System.Drawing.Point(12, 156);
            this.chkDIGtoUserDefined.Name = "chkDIGtoUserDefined";
            this.chkDIGtoUserDefined.TabIndex = 6;
            this.chkDIGtoUserDefined.Text = "Map DIG to:";
            // 
            // txtDIGtoUserDefinedValue
            // 
            this.txtDIGtoUserDefinedValue.Location = new System.Drawing.Point(160, 154);
            this.txtDIGtoUserDefinedValue.Name = "txtDIGtoUserDefinedValue";
            this.txtDIGtoUserDefinedValue.Size = new System.Drawing.Size(120, 20);
            this.txtDIGtoUserDefinedValue.TabIndex = 7;
            // 
            // chkUserCallInsteadOfOperatorCall
            // 
            this.chkUserCallInsteadOfOperatorCall.AutoSize = true;
            this.chkUserCallInsteadOfOperatorCall.Location = new System.Drawing.Point(12, 180);
            this.chkUserCallInsteadOfOperatorCall.Name = "chkUserCallInsteadOfOperatorCall";
            this.chkUserCallInsteadOfOperatorCall.TabIndex = 8;
            this.chkUserCallInsteadOfOperatorCall.Text = "Export my call as the operator";
            // 
            // chkOperatorFieldBlank
            // 
            this.chkOperatorFieldBlank.AutoSize = true;
            this.chkOperatorFieldBlank.Location = new System.Drawing.Point(12, 204);
            this.chkOperatorFieldBlank.Name = "chkOperatorFieldBlank";
            this.chkOperatorFieldBlank.TabIndex = 9;
            this.chkOperatorFieldBlank.Text = "Leave the operator field out";
            // 
            // chkAddStationCallsign
            // 
            this.chkAddStationCallsign.AutoSize = true;
            this.chkAddStationCallsign.Location = new System.Drawing.Point(12, 228);
            this.chkAddStationCallsign.Name = "chkAddStationCallsign";
            this.chkAddStationCallsign.TabIndex = 10;
            this.chkAddStationCallsign.Text = "Add my call as the station callsign";
            // 
            // lblComments
            // 
            this.lblComments.AutoSize = true;
            this.lblComments.Location = new System.Drawing.Point(12, 261);
            this.lblComments.Name = "lblComments";
            this.lblComments.Text = "Comment for QSOs without one:";
            // 
            // txtComments
            // 
            this.txtComments.Location = new System.Drawing.Point(230, 258);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(150, 20);
            this.txtComments.TabIndex = 11;
            // 
            // lblPower
            // 
            this.lblPower.AutoSize = true;
            this.lblPower.Location = new System.Drawing.Point(12, 289);
            this.lblPower.Name = "lblPower";
            this.lblPower.Text = "Power for QSOs without one:";
            // 
            // txtPower
            // 
            this.txtPower.Location = new System.Drawing.Point(230, 286);
            this.txtPower.Name = "txtPower";
            this.txtPower.Size = new System.Drawing.Size(150, 20);
            this.txtPower.TabIndex = 12;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(214, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(300, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            // 
            // frmADIFExportMapping
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 357);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPower);
            this.Controls.Add(this.lblPower);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.chkAddStationCallsign);
            this.Controls.Add(this.chkOperatorFieldBlank);
            this.Controls.Add(this.chkUserCallInsteadOfOperatorCall);
            this.Controls.Add(this.txtDIGtoUserDefinedValue);
            this.Controls.Add(this.chkDIGtoUserDefined);
            this.Controls.Add(this.chkRTTYtoDIG);
            this.Controls.Add(this.chkDIGtoPSK);
            this.Controls.Add(this.chkDIGtoRTTY);
            this.Controls.Add(this.chkPHtoSSB);
            this.Controls.Add(this.chkPHtoFM);
            this.Controls.Add(this.chkAllToCWPHorDIG);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmADIFExportMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ADIF Export Mapping";
            this.Load += new System.EventHandler(this.frmADIFExportMapping_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkAllToCWPHorDIG;
        private System.Windows.Forms.CheckBox chkPHtoFM;
        private System.Windows.Forms.CheckBox chkPHtoSSB;
        private System.Windows.Forms.CheckBox chkDIGtoRTTY;
        private System.Windows.Forms.CheckBox chkDIGtoPSK;
        private System.Windows.Forms.CheckBox chkRTTYtoDIG;
        private System.Windows.Forms.CheckBox chkDIGtoUserDefined;
        private System.Windows.Forms.TextBox txtDIGtoUserDefinedValue;
        private System.Windows.Forms.CheckBox chkUserCallInsteadOfOperatorCall;
        private System.Windows.Forms.CheckBox chkOperatorFieldBlank;
        private System.Windows.Forms.CheckBox chkAddStationCallsign;
        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.Label lblPower;
        private System.Windows.Forms.TextBox txtPower;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
