/*
 * Loads a watch list of callsigns with optional descriptions into a shared static list, then
 * answers lookups against it. OpenWatchListFile builds the folder path from the user settings
 * path, clears the list and refills it from WatchList.txt, one record per line. SearchWatchList
 * and SearchWatchListBool read that list, so they find nothing until it has been loaded.
 */
using System.Collections.Generic;

namespace ZalleDor
{
    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            string sACLogPath = MainWorker.userPathSettings;
            // The file sits in a sibling folder, so a path such as C:\Data\7QP-QSO-Party becomes
            // C:\Data\ACLog.
            sACLogPath = sACLogPath.Replace("7QP-QSO-Party", "ACLog");
            // A missing folder returns before the clear, so records already loaded stay as they
            // were.
            if (!ApplicationPath.DirectoryExists(sACLogPath))
                return;

            string sWatchListFile = sACLogPath + @"\WatchList.txt";

            try
            {
                // Clearing first means a reload replaces records rather than appending; if the
                // file is absent, the list ends empty.
                WatchListRecords.WatchlistRecords.Clear();
                if (ApplicationPath.FileExists(sWatchListFile))
                {
                    List<string> linesFromFile = FileFunctions.ReadAsciiFile(sWatchListFile, true);

                    foreach (string line in linesFromFile)
                    {
                        VariablesWatchListRecords watchlist = new VariablesWatchListRecords();
                        List<string> inputFields = StringFunctions.ParseCommaDelimitedData(line);
                        watchlist.Call = inputFields[0];
                        // Only the first two fields are used; any further fields are ignored.
                        watchlist.Description = inputFields.Count > 1 ? inputFields[1] : "";
                        WatchListRecords.WatchlistRecords.Add(watchlist);

                    }



                }

            }
            catch (System.Exception ex)
            {
                // Records added before the failing line stay in the list.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error Opening Watch List", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }







        }

        public static string SearchWatchList(string Callsign)
        {
            // Matching is exact and case-sensitive, and Find returns the first match, so a
            // duplicated call yields its first description.
            System.Predicate<VariablesWatchListRecords> predicate = (VariablesWatchListRecords watchList) => watchList.Call == Callsign;
            VariablesWatchListRecords st = WatchListRecords.WatchlistRecords.Find(predicate);
            if (st != null)
            {
                return st.Description;
            }

            // A call that is not listed and a listed call with no description both give an empty
            // string.
            return "";
        }

        public static bool SearchWatchListBool(string Callsign)
        {
            try
            {

                System.Predicate<VariablesWatchListRecords> predicate = (VariablesWatchListRecords watchList) => watchList.Call == Callsign;
                VariablesWatchListRecords st = WatchListRecords.WatchlistRecords.Find(predicate);

                if (st != null)
                    return true;
                else
                    return false;
            }
            catch { return false; }
        }


    }

    public class WatchListRecords
    {
        /// <summary>
        /// Shared by every caller.
        /// </summary>
        static public List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>();


    }

    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;
    }

    public class DXSpotsListACLog
    {
        static public List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();
    }


}
