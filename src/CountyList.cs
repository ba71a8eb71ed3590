/*
 * Loads the county list into fixed-size parallel static arrays after checking whether the web
 * copy's update stamp has changed and, if so, downloading it into the settings folder. Rows are
 * grouped into states by their two-letter prefix, recording each state's first row and row count,
 * which DupeCheck searches to recognise state abbreviations.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    internal class CountyList
    {

        /// <summary>
        /// Rows loaded so far, and also the next free index into the four 350-entry county arrays.
        /// </summary>
        public static int countyCounter = 0;
        public static string[] CStateCountyCombind = new string[350];
        public static string[] CState = new string[350];
        public static string[] CCounty = new string[350];
        public static string[] CCountyAbbr = new string[350];
        /// <summary>
        /// Index of the last filled state group in the 60-entry CStateTrack arrays; -1 means no
        /// state has been seen.
        /// </summary>
        public static int CStateTrackCount = -1;
        public static string[] CStateTrackAbbr = new string[60];
        public static int[] CStateStart = new int[60];
        public static int[] CStateCount = new int[60];



        public static void OpenCountyListFile(string filePath)
        {
            CheckIfLatestCountyList();
            countyCounter = 0;
            // Any exception, such as a line with only one field or a 351st row, ends the load
            // silently and keeps the rows already stored.
            try
            {
                List<string> strLines = FileFunctions.ReadAsciiFile(filePath, true);
                int state_counter = 0;
                foreach (string strLine in strLines)
                {
                    List<string> words = StringFunctions.ParseCommaDelimitedData(strLine);
                    CStateCountyCombind[countyCounter] = words[0];
                    CState[countyCounter] = words[0].Substring(0, 2);  //the state is the Combined state and county, minus the county
                    CCounty[countyCounter] = words[1];
                    CCountyAbbr[countyCounter] = words[0];  //they are the same

                    // States must appear in contiguous runs: rows starting WA, WA, OR give WA
                    // start 0 count 2 and OR start 2 count 1.
                    if (countyCounter == 0 || (CState[countyCounter] != CState[countyCounter - 1]))
                    {
                        //we are on a new state
                        state_counter = 0;
                        CStateTrackCount++;
                        CStateTrackAbbr[CStateTrackCount] = CState[countyCounter];
                        CStateStart[CStateTrackCount] = countyCounter;
                    }
                    state_counter++;
                    CStateCount[CStateTrackCount] = state_counter;

                    countyCounter++;
                }
            }
            catch
            {
            }
        }

        private static void CheckIfLatestCountyList()
        {
            try
            {
                const string DownloadURL = "http://www.contestlog.example/downloads/7QPCounties.txt";
                string strModDate = WebData.DetermineWhenLastUpdated(DownloadURL, "ISO-8859-1", false, "");
                // Downloads only when a non-empty stamp differs, as a string, from the one saved
                // at the last download.
                if (strModDate.Length > 0 && Variables.LastStateQSOCountyListDownloadDate != strModDate)
                {
                    DownloadLatestCountyList();
                    Variables.LastStateQSOCountyListDownloadDate = strModDate;
                }
            }
            catch
            {
            }
        }

        private static void DownloadLatestCountyList()
        {
            try
            {
                System.Net.WebClient webClient = new System.Net.WebClient();
                string userPathFile = MainWorker.userPathSettings + "\\7QPCounties.txt";
                string SourceURL = "http://www.contestlog.example/downloads/7QPCounties.txt";
                webClient.DownloadFile(SourceURL, userPathFile);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so the caller goes on to read the
                // list.
                MessageBox.Show(ex.Message, "Error Downloading County List", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
