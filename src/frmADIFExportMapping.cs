/*
 * Edits the ADIF export options, which live in static fields of ADIF. On load the form copies them
 * into its checkboxes and text boxes, and it copies them back only when OK is clicked. Closing the
 * form any other way leaves the options unchanged.
 */
using System;
using System.Windows.Forms;

namespace ZalleDor
{
    public partial class frmADIFExportMapping : Form
    {
        public frmADIFExportMapping()
        {
            InitializeComponent();
        }

        private void frmADIFExportMapping_Load(object sender, EventArgs e)
        {
            // Each control loaded here needs a matching assignment in btnOK_Click, or its edits
            // are shown but never kept.
            chkAllToCWPHorDIG.Checked = ADIF.AllToCWPHorDIG;
            chkPHtoFM.Checked = ADIF.PHtoFM;
            chkPHtoSSB.Checked = ADIF.PHtoSSB;
            chkDIGtoRTTY.Checked = ADIF.DIGtoRTTY;
            chkDIGtoPSK.Checked = ADIF.DIGtoPSK;
            chkRTTYtoDIG.Checked = ADIF.RTTYtoDIG;
            chkDIGtoUserDefined.Checked = ADIF.DIGtoUserDefined;
            chkUserCallInsteadOfOperatorCall.Checked = ADIF.UserCallInsteadOfOperatorCall;
            chkOperatorFieldBlank.Checked = ADIF.OperatorFieldBlank;
            chkAddStationCallsign.Checked = ADIF.AddStationCallsign;
            txtDIGtoUserDefinedValue.Text = ADIF.DIGtoUserDefinedValue;
            txtComments.Text = ADIF.CommentsFromForm;
            txtPower.Text = ADIF.PowerFromForm;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each value is written back as the control holds it, and text fields are stored as
            // typed, with no trimming or checks.
            ADIF.AllToCWPHorDIG = chkAllToCWPHorDIG.Checked;
            ADIF.PHtoFM = chkPHtoFM.Checked;
            ADIF.PHtoSSB = chkPHtoSSB.Checked;
            ADIF.DIGtoRTTY = chkDIGtoRTTY.Checked;
            ADIF.DIGtoPSK = chkDIGtoPSK.Checked;
            ADIF.RTTYtoDIG = chkRTTYtoDIG.Checked;
            ADIF.DIGtoUserDefined = chkDIGtoUserDefined.Checked;
            ADIF.UserCallInsteadOfOperatorCall = chkUserCallInsteadOfOperatorCall.Checked;
            ADIF.OperatorFieldBlank = chkOperatorFieldBlank.Checked;
            ADIF.AddStationCallsign = chkAddStationCallsign.Checked;
            ADIF.DIGtoUserDefinedValue = txtDIGtoUserDefinedValue.Text;
            ADIF.CommentsFromForm = txtComments.Text;
            ADIF.PowerFromForm = txtPower.Text;
        }
    }
}
