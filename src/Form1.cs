/*
 * The main window. On load it prepares the settings folder and log database, loads the reference
 * lists, reads the log into memory and starts the TCP API. Menu handlers import, export or dedupe
 * the log, and the call box drives the dupe and watch-list checks. Band, mode and user call are
 * copied into the shared Variables as they change.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Text = Constants.FullTitle;
            cboBand.SelectedIndex = 0;
            cboMode.SelectedIndex = 0;

            // CreateDirectory does nothing when the folder already exists, and it must run before
            // the county file is copied into that folder.
            Directory.CreateDirectory(MainWorker.userPathSettings);
            if (!ApplicationPath.FileExists(MainWorker.userPathFile)) MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);

            CountryList.OpenCountryListFile(Application.StartupPath + "\\" + Constants.CountryListFileName);
            ADIF.OpenADIFCntListFile(Application.StartupPath + "\\" + Constants.ADIFCntFileName);

            string countyFile = MainWorker.userPathSettings + "\\" + Constants.CountyFileName;
            // The county list is copied from the program folder only when the user's copy is
            // missing, so later edits to that copy are kept.
            if (!ApplicationPath.FileExists(countyFile)) File.Copy(Application.StartupPath + "\\" + Constants.CountyFileName, countyFile);
            CountyList.OpenCountyListFile(countyFile);

            WatchList.OpenWatchListFile();
            MainWorker.ReadLogFileIntoQSOList();

            try
            {
                // A failure to start the listener, such as the port already being in use, is
                // reported but does not stop the form from loading.
                N3FJPTCP.StartServer();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Starting the TCP API", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void mnuADIFImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "ADIF files (*.adi)|*.adi|All files (*.*)|*.*";
            if (dlg.ShowDialog() != DialogResult.OK) return;

            ADIF.ImportADIFFile(dlg.FileName, progressBar1, this);
            // After an import the in-memory QSO list is read again so it matches the database.
            MainWorker.ReadLogFileIntoQSOList();
        }

        private void mnuADIFExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "ADIF files (*.adi)|*.adi|All files (*.*)|*.*";
            if (dlg.ShowDialog() != DialogResult.OK) return;

            ADIF.ExportADIFFile(dlg.FileName, progressBar1, true);
        }

        private void mnuRemoveAllDuplicates_Click(object sender, EventArgs e)
        {
            DupeCheck.RemoveAllDuplicatesFromFile(progressBar1);
            // Read again for the same reason after duplicates are removed from the file.
            MainWorker.ReadLogFileIntoQSOList();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtMyCall_TextChanged(object sender, EventArgs e)
        {
            Variables.userCall = txtMyCall.Text;
        }

        private void cboBand_SelectedIndexChanged(object sender, EventArgs e)
        {
            Variables.currentBand = cboBand.Text;
        }

        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            Variables.currentMode = cboMode.Text;
        }

        private void txtCall_TextChanged(object sender, EventArgs e)
        {
            // Runs on each keystroke, giving possible dupes while the call is still being typed.
            lblDupe.Text = DupeCheck.PossibleDupesFromList(txtCall.Text, false, txtCountyS.Text);
        }

        private void txtCall_Leave(object sender, EventArgs e)
        {
            string call = txtCall.Text;
            // Leaving the box with an empty call skips all the checks.
            if (call.Length == 0) return;

            lblDupe.Text = DupeCheck.DupeCheckFromList(call, txtCountyR.Text, txtCountyS.Text);
            lblLogCount.Text = "In the log file on this band, mode and counties: " + DupeCheck.DupeCheckFromFile(call, txtCountyR.Text, txtCountyS.Text);
            lblWatch.Text = WatchList.SearchWatchList(call);

            // The partials checkbox picks which previous-contacts listing fills listView1.
            if (chkPartials.Checked) DupeCheck.ListPrevousContactsIncludingPartials(call, listView1);
            else DupeCheck.ListPrevousContacts(call, listView1);
        }
    }
}
