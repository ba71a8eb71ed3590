/*
 * Tests the log workflows end to end through the program's static classes: ADIF import and export,
 * dupe checks, duplicate removal, previous-contact listing, the county list download and the watch
 * list. Most tests first build a fresh log with TestLog.New, which imports ADIF records into a new
 * log file, reads them back into QSOList and resets the current band and mode to 20 and CW. The
 * list, the log file and Variables are shared static state, so tests must not run in parallel. A
 * WinForms timer answers the export dialog, a TCP client receives dupe messages, and a local
 * process acts as the web proxy for the county download.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class ContestLogTests
    {
        /// <summary>
        /// The first record has only a frequency and USB, and the second only a band with a
        /// six-digit time. The expectations show the import deriving band 20 from 14.025, contest
        /// mode PH from USB, a slash date and a colon time, the county without its comma, and state
        /// WA from section EWA. Country, zone and prefix come from the call.
        /// </summary>
        [Fact]
        public void AdifImportCompletesEachRecordAndWritesItToTheLogFile()
        {
            TestLog.New(TestLog.Rec("CALL", "W7ABC", "FREQ", "14.025", "MODE", "USB", "QSO_DATE", "20260502", "TIME_ON", "1432", "CNTY", "OR,MUL", "ARRL_SECT", "EWA"),
                        TestLog.Rec("CALL", "KH6XX", "BAND", "40M", "MODE", "CW", "QSO_DATE", "20260502", "TIME_ON", "150000", "QSL_RCVD", "y"));

            VariablesQSORecord w7 = QSOList.QSOlist[0];
            VariablesQSORecord kh6 = QSOList.QSOlist[1];
            Assert.Equal(2, QSOList.QSOlist.Count);
            // W7ABC has no QSL_RCVD tag, so fldQSLR is expected as N.
            Assert.Equal(new[] { "W7ABC", "20", "PH", "2026/05/02", "14:32", "ORMUL", "WA", "United States", "291", "03", "W7", "N" },
                new[] { w7.fldCall, w7.fldBand, w7.fldModeContest, w7.fldDateStr, w7.fldTimeOnStr, w7.fldCountyR, w7.fldState, w7.fldCountryWorked, w7.fldCountryDXCC, w7.fldCQZone, w7.fldPrefix, w7.fldQSLR });
            // KH6XX gets state HI from its call, with no STATE tag. Its time 150000 keeps the
            // seconds as 15:00:00, while 1432 above became 14:32. Its lowercase y is read as Y.
            Assert.Equal(new[] { "Hawaii", "HI", "OC", "110", "15:00:00", "Y", "" },
                new[] { kh6.fldCountryWorked, kh6.fldState, kh6.fldContinent, kh6.fldCountryDXCC, kh6.fldTimeOnStr, kh6.fldQSLR, kh6.fldOperator });
        }

        [Fact]
        public void AdifExportTakesTheMappingDialogsBoxesAndReadsBackAsTheSameQSOs()
        {
            TestLog.New(TestLog.Rec("CALL", "W7ABC", "BAND", "20M", "MODE", "USB", "QSO_DATE", "20260502", "TIME_ON", "1432", "CNTY", "OR,MUL", "MY_CNTY", "WA,KNG", "STATE", "OR", "OPERATOR", "k7xyz"));
            string path = Path.Combine(TestLog.Folder, "export.adi");

            // ExportADIFFile does not return while the mapping dialog is open. The timer ticks on
            // the dialog's message loop every 100 ms until it finds the form, then stops itself
            // before clicking OK, so it acts only once.
            System.Windows.Forms.Timer clickOK = new System.Windows.Forms.Timer();
            clickOK.Interval = 100;
            clickOK.Tick += (s, e) =>
            {
                frmADIFExportMapping dialog = Application.OpenForms.OfType<frmADIFExportMapping>().FirstOrDefault();
                if (dialog == null) return;
                clickOK.Stop();
                // Controls are found by name, so renaming them in the form breaks this test, not
                // the build.
                foreach (string box in new[] { "chkAllToCWPHorDIG", "chkPHtoFM", "chkOperatorFieldBlank" }) ((CheckBox)dialog.Controls[box]).Checked = true;
                dialog.Controls["txtPower"].Text = "100";
                ((Button)dialog.Controls["btnOK"]).PerformClick();
            };
            clickOK.Start();
            ADIF.ExportADIFFile(path, new ProgressBar(), true);

            // The dialog's choices stay in static ADIF flags after it closes. With PHtoFM set and
            // PHtoSSB clear, the USB QSO is expected as <Mode:2>FM.
            Assert.True(ADIF.AllToCWPHorDIG && ADIF.PHtoFM && ADIF.OperatorFieldBlank && !ADIF.PHtoSSB);
            string adif = File.ReadAllText(path);
            Assert.Contains("<Mode:2>FM", adif);
            Assert.Contains("<TX_PWR:3>100", adif);
            Assert.Contains("<Cnty:6>OR,MUL", adif);
            // With chkOperatorFieldBlank checked, the OPERATOR tag is left out even though the
            // record had one.
            Assert.DoesNotContain("OPERATOR", adif);

            // before holds the QSO from the old list. CreateNewAccessDatabase then empties the log
            // at the same path, so the re-import holds only the exported QSO, which Single checks.
            VariablesQSORecord before = QSOList.QSOlist[0];
            MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
            ADIF.ImportADIFFile(path, new ProgressBar());
            MainWorker.ReadLogFileIntoQSOList();
            VariablesQSORecord after = QSOList.QSOlist.Single();
            // The time read back gains seconds, and the power 100 comes from the dialog's
            // txtPower, not from the source record.
            Assert.Equal(new[] { before.fldCall, before.fldBand, before.fldModeContest, before.fldDateStr, "14:32:00", before.fldCountyR, before.fldCountyS, before.fldCountryDXCC, "100" },
                new[] { after.fldCall, after.fldBand, after.fldModeContest, after.fldDateStr, after.fldTimeOnStr, after.fldCountyR, after.fldCountyS, after.fldCountryDXCC, after.fldPower });
        }

        [Fact]
        public void DupeCheckFromListNamesTheDupeAndSendsItToTcpClients()
        {
            // Both QSOs are 20 m CW with county sent WAKNG, which matches the current band and
            // mode after New.
            TestLog.New(TestLog.Qso("W7ABC", "OR,MUL"), TestLog.Qso("K1ABC", "CT,HAR"));
            N3FJPTCP.StartServer();

            string rover = "";
            // The client connects before any dupe check. The loop repeats the check every 100 ms
            // for up to about 5 s until data arrives, which allows for the time the server may
            // take to accept the client.
            using (TcpClient client = new TcpClient("localhost", N3FJPTCP.Port))
            {
                client.ReceiveTimeout = 5000;
                NetworkStream stream = client.GetStream();
                for (int i = 0; i < 50 && !stream.DataAvailable; i++)
                {
                    rover = DupeCheck.DupeCheckFromList("W7ABC", "", "WAKNG");
                    Thread.Sleep(100);
                }
                // With an empty received county, W7ABC matches on call, band and mode. The message
                // warns of a dupe only if the station is not a rover, and Rec# 1 is the first QSO.
                Assert.Equal("Duplicate if not Rover!  W7ABC at 5/02 14:32 on 20 CW, Rec# 1", rover);
                // The server sends the call and the same message to each client as one line of
                // tags.
                Assert.Equal("<CMD><CALLTABDUPEEVENT><CALL>W7ABC</CALL><DUPE>" + rover + "</DUPE></CMD>", new StreamReader(stream).ReadLine());
            }
            // A matching county gives a plain Duplicate, and so does K1ABC with an empty county. A
            // different county, ORLIN, gives no dupe. Once the mode is SSB, the CW QSO no longer
            // counts.
            Assert.StartsWith("Duplicate!  W7ABC at", DupeCheck.DupeCheckFromList("W7ABC", "ORMUL", "WAKNG"));
            Assert.StartsWith("Duplicate!  K1ABC at", DupeCheck.DupeCheckFromList("K1ABC", "", "WAKNG"));
            Assert.Equal("", DupeCheck.DupeCheckFromList("W7ABC", "ORLIN", "WAKNG"));
            Variables.currentMode = "SSB";
            Assert.Equal("", DupeCheck.DupeCheckFromList("W7ABC", "ORMUL", "WAKNG"));
        }

        [Fact]
        public void PossibleDupesFromListGivesTheCallsThatStartWithWhatIsTyped()
        {
            TestLog.New(TestLog.Qso("W7ABC", "OR,MUL"), TestLog.Qso("W7ABD", "OR,LIN"), TestLog.Qso("KW7ABE", "OR,MUL"), TestLog.Qso("W7ABF", "OR,MUL", "40M"));

            // Without the flag, only calls starting with W7AB are listed, each followed by a
            // space. W7ABF is on 40 m and is left out while the band is 20.
            Assert.Equal("W7ABC W7ABD ", DupeCheck.PossibleDupesFromList("W7AB", false, "WAKNG"));
            // With true, calls containing the typed text are listed too, which adds KW7ABE.
            Assert.Equal("W7ABC W7ABD KW7ABE ", DupeCheck.PossibleDupesFromList("W7AB", true, "WAKNG"));
            // With sent county WAPIE nothing matches, since every QSO was logged with WA,KNG.
            Assert.Equal("", DupeCheck.PossibleDupesFromList("W7AB", false, "WAPIE"));
        }

        [Fact]
        public void DupeCheckFromFileCountsTheMatchingQSOsInTheLogFile()
        {
            TestLog.New(TestLog.Qso("W7ABC", "OR,MUL"), TestLog.Qso("W7ABC", "OR,MUL"), TestLog.Qso("W7ABC", "OR,MUL", "40M"), TestLog.Qso("W7ABC", "OR,LIN"));

            // The count includes only QSOs matching the call, the received county and the sent
            // county on the current band. That gives two on 20 m, one after the switch to 40 m,
            // and the ORLIN QSO is never counted.
            Assert.Equal(2, DupeCheck.DupeCheckFromFile("W7ABC", "ORMUL", "WAKNG"));
            Variables.currentBand = "40";
            Assert.Equal(1, DupeCheck.DupeCheckFromFile("W7ABC", "ORMUL", "WAKNG"));
            // A call with an apostrophe must still run as a query and give 0.
            Assert.Equal(0, DupeCheck.DupeCheckFromFile("O'BRIEN", "ORMUL", "WAKNG"));
        }

        [Fact]
        public void RemoveAllDuplicatesLeavesOneOfEachInListAndLogFile()
        {
            TestLog.New(TestLog.Qso("W7ABC", "OR,MUL"), TestLog.Qso("W7ABC", "OR,MUL"), TestLog.Qso("W7ABC", "OR,MUL", "40M"), TestLog.Qso("W7ABC", "OR,MUL"), TestLog.Qso("N7QQ", "OR,MUL"));

            DupeCheck.RemoveAllDuplicatesFromFile(new ProgressBar());

            // Same call and band make a duplicate. The three 20 m W7ABC QSOs collapse to one in
            // first position, and the 40 m QSO stays.
            Assert.Equal(new[] { "W7ABC 20", "W7ABC 40", "N7QQ 20" }, QSOList.QSOlist.Select(q => q.fldCall + " " + q.fldBand));
            // Reading the file back shows the deletions reached the log file, not only the list.
            MainWorker.ReadLogFileIntoQSOList();
            Assert.Equal(new[] { "W7ABC 20", "W7ABC 40", "N7QQ 20" }, QSOList.QSOlist.Select(q => q.fldCall + " " + q.fldBand));
        }

        [Fact]
        public void PreviousContactsFillTheListViewWithTheSameCallOrPartialCalls()
        {
            TestLog.New(TestLog.Qso("W7ABC", "OR,MUL"), TestLog.Qso("KW7ABC", "OR,MUL"), TestLog.Qso("N7QQ", "OR,MUL"), TestLog.Qso("W7ABC", "OR,LIN", "40M"));
            ListView listView = new ListView();

            DupeCheck.ListPrevousContacts("W7ABC", listView);
            // Only exact-call QSOs are listed. The item text is the record number, and subitems 1,
            // 4 and 6 hold call, band and received county.
            Assert.Equal(new[] { "1 W7ABC 20 ORMUL", "4 W7ABC 40 ORLIN" }, listView.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text + " " + i.SubItems[4].Text + " " + i.SubItems[6].Text));

            DupeCheck.ListPrevousContactsIncludingPartials("W7ABC", listView);
            // The same ListView is reused, and three items are expected, so the partial listing
            // replaces the earlier items. KW7ABC, which contains the call, appears in log order,
            // and N7QQ stays out.
            Assert.Equal(new[] { "W7ABC", "KW7ABC", "W7ABC" }, listView.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
        }

        [Fact]
        public void CountyListLoadsAndDownloadsANewerListFromTheSite()
        {
            string shipped = Path.Combine(TestLog.ProgramFolder, Constants.CountyFileName);
            CountyList.OpenCountyListFile(shipped);
            Assert.Equal(259, CountyList.countyCounter);
            Assert.Equal("Multnomah", CountyList.CCounty[System.Array.IndexOf(CountyList.CCountyAbbr, "ORMUL")]);

            // The site folder holds a county list with only two entries, so a replaced file is
            // easy to tell from the shipped one.
            string site = Directory.CreateDirectory(Path.Combine(TestLog.Folder, "site")).FullName;
            File.WriteAllText(Path.Combine(site, Constants.CountyFileName), "ORMUL,Multnomah\nWAKNG,King\n");
            // The download may overwrite the copy in the settings folder, never the shipped file.
            string copy = MainWorker.userPathSettings + "\\" + Constants.CountyFileName;
            File.Copy(shipped, copy, true);
            // The Python script gets 0 and the site folder as arguments. Its first output line is
            // read as the port of a local HTTP proxy that every web request then goes through.
            string stub = Path.Combine(TestLog.ProgramFolder, "..", "..", "..", "..", "stubs", "contestlog_site.py");
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + stub + "\" 0 \"" + site + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            // The default proxy is restored and the server killed in finally, even if opening the
            // list throws.
            IWebProxy direct = WebRequest.DefaultWebProxy;
            using (Process server = Process.Start(start))
            {
                try
                {
                    WebRequest.DefaultWebProxy = new WebProxy("http://localhost:" + server.StandardOutput.ReadLine());
                    // With the last download date cleared, opening the copy is expected to
                    // download: afterwards the date is set and the copy holds the site's two
                    // counties.
                    Variables.LastStateQSOCountyListDownloadDate = "";
                    CountyList.OpenCountyListFile(copy);
                }
                finally
                {
                    server.Kill();
                    WebRequest.DefaultWebProxy = direct;
                }
            }
            Assert.Equal("ORMUL,Multnomah\nWAKNG,King\n", File.ReadAllText(copy));
            Assert.Equal(2, CountyList.countyCounter);
            Assert.NotEqual("", Variables.LastStateQSOCountyListDownloadDate);
            // Reloading the shipped list restores the county tables that other tests rely on.
            CountyList.OpenCountyListFile(shipped);
        }

        [Fact]
        public void WatchListGivesTheDescriptionOfAListedCall()
        {
            string acLog = Path.Combine(TestLog.Folder, "ACLog");
            Directory.CreateDirectory(acLog);
            // The file holds a call with a description, a call without one, a blank line, and a
            // quoted description that contains a comma.
            File.WriteAllText(Path.Combine(acLog, "WatchList.txt"), "W7ABC,Old friend\r\nK7ONLY\r\n\r\nN7QQ,\"Rover, portable\"\r\n");

            // A line it cannot read puts up an error box; the wait keeps that from hanging the test.
            Assert.True(System.Threading.Tasks.Task.Run(() => WatchList.OpenWatchListFile()).Wait(10000));

            // The quoted comma stays inside the description, and an unlisted call gives an empty
            // string.
            Assert.Equal("Rover, portable", WatchList.SearchWatchList("N7QQ"));
            Assert.Equal("Old friend", WatchList.SearchWatchList("W7ABC"));
            Assert.Equal("", WatchList.SearchWatchList("K1ABC"));
            Assert.True(WatchList.SearchWatchListBool("K7ONLY"));
        }
    }
}
