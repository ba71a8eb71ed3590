using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The program's lists and log file are static: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalleDor.Tests
{
    // A settings folder and log file of the tests' own, with the lists loaded as the program's start loads them.
    static class TestLog
    {
        /// <summary>
        /// Each run gets its own folder, so runs never share a settings folder or log file.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "ZalleDorTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The list files are read from the folder the test assembly runs in.
        /// </summary>
        public static readonly string ProgramFolder = AppDomain.CurrentDomain.BaseDirectory;

        static TestLog()
        {
            // These paths must be set before New creates the log at userPathFile.
            MainWorker.userPathSettings = Path.Combine(Folder, Constants.Directory);
            MainWorker.userPathFile = MainWorker.userPathSettings + "\\" + Constants.DefaultLogFileName;
            Directory.CreateDirectory(MainWorker.userPathSettings);
            CountryList.OpenCountryListFile(Path.Combine(ProgramFolder, Constants.CountryListFileName));
            ADIF.OpenADIFCntListFile(Path.Combine(ProgramFolder, Constants.ADIFCntFileName));
            CountyList.OpenCountyListFile(Path.Combine(ProgramFolder, Constants.CountyFileName));
        }

        // A new log file holding these ADIF records, imported as the File menu does, and read back into QSOList.
        public static void New(params string[] records)
        {
            MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
            string path = Path.Combine(Folder, "import.adi");
            // Everything before <EOH> is header. The records follow, one per line.
            File.WriteAllText(path, "Test log\r\n<ADIF_VER:5>3.1.0\r\n<EOH>\r\n" + string.Join("\r\n", records) + "\r\n");
            ADIF.ImportADIFFile(path, new ProgressBar());
            MainWorker.ReadLogFileIntoQSOList();
            // Each new log starts the tests on 20 m CW.
            Variables.currentBand = "20";
            Variables.currentMode = "CW";
        }

        // One ADIF record of tag, value pairs.
        public static string Rec(params string[] tagsAndValues)
        {
            string record = "";
            // The arguments alternate tag, value, so their count must be even. For example,
            // Rec("CALL", "N7QQ") gives "<CALL:4>N7QQ <EOR>".
            for (int i = 0; i < tagsAndValues.Length; i += 2)
                record += "<" + tagsAndValues[i] + ":" + tagsAndValues[i + 1].Length + ">" + tagsAndValues[i + 1] + " ";
            return record + "<EOR>";
        }

        // A 20 m CW QSO in the 7QP, the county sent WAKNG.
        public static string Qso(string call, string countyR, string band = "20M")
        {
            // STATE is the first two characters of countyR ("ORMUL" gives OR), so countyR needs at
            // least two characters.
            return Rec("CALL", call, "BAND", band, "MODE", "CW", "QSO_DATE", "20260502", "TIME_ON", "1432", "CNTY", countyR, "MY_CNTY", "WA,KNG", "STATE", countyR.Substring(0, 2));
        }
    }
}
