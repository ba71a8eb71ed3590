/*
 * Decides whether a contact would repeat one already logged, where a repeat means the same call,
 * band, mode group, received county and sent county. It checks either by counting matching rows in
 * the Access log through a locked OLE DB query, or by scanning the in-memory QSOList, taking the
 * current band and mode from Variables. It can also rebuild the database without repeats, list
 * earlier contacts for a call into a ListView via QSOListTemp, and build the warning strings shown
 * to the operator.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZalleDor
{
    internal class DupeCheck
    {
        /// <summary>
        /// Guards CheckifDupe so that only one database query runs at a time.
        /// </summary>
        static object SpinLock = new object();

        public static int DupeCheckFromFile(string CallToCheck, string CountyR, string CountyS)
        {
            // Uses the current band and the mode group from RigInterface.PH_CWorDig. The result is
            // the matching row count: 0 means new, above 0 means a duplicate, and -1 means the
            // check failed.
            return CallBandModeContest(CallToCheck, Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode), CountyR, CountyS);
        }

        static string SqlText(string value)
        {
            // Doubles single quotes so a value such as O'X stays inside the SQL literal; null
            // becomes an empty literal.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// These query builders all require both counties to match and differ only in whether band
        /// and mode group are also compared.
        /// </summary>
        static int CallOnly(string CallToCheck, string CountyR, string CountyS)
        {
            return CheckifDupe("SELECT COUNT(*) FROM tblcontacts where " + "fldCall = '" + SqlText(CallToCheck) + "'" + " and fldCountyR = '" + SqlText(CountyR) + "'" + " and fldCountyS = '" + SqlText(CountyS) + "'");
        }

        static int CallBand(string CallToCheck, string BandToCheck, string CountyR, string CountyS)
        {
            return CheckifDupe("SELECT COUNT(*) FROM tblcontacts where " + "fldCall = '" + SqlText(CallToCheck) + "'" + " and fldBand = '" + SqlText(BandToCheck) + "'" + " and fldCountyR = '" + SqlText(CountyR) + "'" + " and fldCountyS = '" + SqlText(CountyS) + "'");
        }

        static int CallBandModeContest(string CallToCheck, string BandToCheck, string ModeContestToCheck, string CountyR, string CountyS)
        {
            return CheckifDupe("SELECT COUNT(*) FROM tblcontacts where " + "fldCall = '" + SqlText(CallToCheck) + "'" + " and fldBand = '" + SqlText(BandToCheck) + "'" + " and fldModeContest = '" + SqlText(ModeContestToCheck) + "'" + " and fldCountyR = '" + SqlText(CountyR) + "'" + " and fldCountyS = '" + SqlText(CountyS) + "'");
        }

        static int CallModeContest(string CallToCheck, string ModeContestToCheck, string CountyR, string CountyS)
        {
            return CheckifDupe("SELECT COUNT(*) FROM tblcontacts where " + "fldCall = '" + SqlText(CallToCheck) + "'" + " and fldModeContest = '" + SqlText(ModeContestToCheck) + "'" + " and fldCountyR = '" + SqlText(CountyR) + "'" + " and fldCountyS = '" + SqlText(CountyS) + "'");
        }

        static int CheckifDupe(string SQLCommand)
        {
            // Returns the first row's first column, the COUNT(*) value. If the file is missing or
            // the result has no rows, control leaves the lock and reaches the message below,
            // returning -1.
            lock (SpinLock)
            {
                // This code provides a way to read all the records in a database
                if (ApplicationPath.FileExists(MainWorker.userPathFile))
                {
                    try
                    {
                        DataSet dts;

                        string dbConnection = @"Provider=Microsoft.Jet.OLEDB.4.0; " +
                                      @"Ole DB Services=-4; " +
                                      @"Data Source=" + MainWorker.userPathFile;

                        dts = AccessDatabaseManager.GetDatasetResetCounter(dbConnection, SQLCommand);
                        foreach (DataRow dr in dts.Tables[0].Rows)
                        {
                            return Convert.ToInt32(dr[0]);
                        }
                    }
                    catch
                    {
                        // On a query error the path is shown and -1 is returned, so a negative
                        // count means the check could not be done.
                        MessageBox.Show("Dupe Check Error.  Error accessing\r\n\r\n" + MainWorker.userPathFile, "Dupe Check Error.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return -1;
                    }
                }
            }

            MessageBox.Show("Unable to connect to " + MainWorker.userPathFile, "Unable to read database.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return -1;
        }


        public static void RemoveAllDuplicatesFromFile(ProgressBar p)
        {
            int i, j;
            int counter = 0;

            p.Value = 0;
            p.Maximum = QSOList.QSOlist.Count;
            p.Visible = true;

            // Keeps the earliest entry of each call, band, mode group and county pair and removes
            // later matches. With entries A, B, A that share all five fields, i=0 finds j=2 and
            // removes it, leaving A, B.
            for (i = 0; i < QSOList.QSOlist.Count; i++)  //open the list to start with the earliest contact
            {
                // Maximum is reset on every pass because removals shrink the list; i stays below
                // the new count, so Value stays in range.
                p.Maximum = QSOList.QSOlist.Count;
                p.Value = i;
                for (j = i + 1; j < QSOList.QSOlist.Count; j++)  //open the list to start with the earliest contact
                {
                    if ((QSOList.QSOlist[j].fldCall == QSOList.QSOlist[i].fldCall)
                        && (QSOList.QSOlist[j].fldBand == QSOList.QSOlist[i].fldBand)
                        && (QSOList.QSOlist[j].fldModeContest == QSOList.QSOlist[i].fldModeContest)
                        && (QSOList.QSOlist[j].fldCountyR == QSOList.QSOlist[i].fldCountyR)
                        && (QSOList.QSOlist[j].fldCountyS == QSOList.QSOlist[i].fldCountyS))
                    {
                        QSOList.QSOlist.RemoveAt(j);
                        // RemoveAt shifts the later entries down, so j steps back to test the
                        // entry that moved into slot j.
                        j--;
                    }
                }
            }

            //Recreate file
            MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);

            //copy list to file
            counter = 0;
            // The database has just been recreated empty and is refilled from the deduplicated
            // list in list order; the connection is closed afterwards.
            p.Value = 0;
            p.Maximum = QSOList.QSOlist.Count;
            foreach (VariablesQSORecord rec in QSOList.QSOlist)
            {
                p.Value = counter;
                MainWorker.AddRecord(rec, 1);
                counter++;
            }
            AccessDatabaseManager.CloseMDBConnection();
            p.Visible = false;
        }


        public static void ListPrevousContacts(string CallToCheck, ListView l)
        {
            // QSOListTemp is cleared and refilled with exact call matches across all bands and
            // modes, and its count goes to ListCallsInTempList to fill the ListView.
            QSOListTemp.QSOlistTemp.Clear();
            foreach (VariablesQSORecord rec in QSOList.QSOlist)
            {
                if (rec.fldCall == CallToCheck)
                {
                    QSOListTemp.QSOlistTemp.Add(rec);
                }
            }
            MainWorker.ListCallsInTempList(l, QSOListTemp.QSOlistTemp.Count);
        }


        //Called from the callhistory form
        public static void ListPrevousContactsIncludingPartials(string CallToCheck, ListView l)
        {
            QSOListTemp.QSOlistTemp.Clear();
            foreach (VariablesQSORecord rec in QSOList.QSOlist)
            {
                // Matches the text anywhere in the call, so W7 finds both W7ABC and KW7XY.
                if (rec.fldCall.IndexOf(CallToCheck) > -1)
                {
                    QSOListTemp.QSOlistTemp.Add(rec);
                }
            }
            MainWorker.ListCallsInTempList(l, QSOListTemp.QSOlistTemp.Count);
        }


        //this is called from the dupe check routine
        public static string PossibleDupesFromList(string CallToCheck, bool AnyPortionOfCall, string CountyS)
        {
            string strReturn = "";

            if (CallToCheck.Length > 0)
            {
                foreach (VariablesQSORecord rec in QSOList.QSOlist)
                {
                    // Filters to the current band, mode group and given sent county. An empty
                    // received county is passed, so any received county matches.
                    if (OtherCriteriaForDupesFromList(rec, CallToCheck, "", CountyS))  //do not need to specify county received.  This dupe check is only used if the county received is not there yet.
                    {
                        // Logged calls shorter than the typed text are skipped, which also keeps
                        // Substring in range.
                        if (rec.fldCall.Length >= CallToCheck.Length)
                        {
                            if (!AnyPortionOfCall)
                            {
                                // In prefix mode, typing K7 lists K7ABC but not AK7Z; each call is
                                // appended with a trailing space.
                                if (CallToCheck.CompareTo(rec.fldCall.Substring(0, CallToCheck.Length)) == 0)
                                {
                                    strReturn += rec.fldCall + " ";
                                }
                                // Returns early once the text passes 130 characters, so the list
                                // may stop partway through the log.
                                if (strReturn.Length > 130)   //This number will keep it from getting too long for the dupe check box
                                {
                                    return strReturn;
                                }
                            }
                            else
                            {
                                if (rec.fldCall.IndexOf(CallToCheck) > -1)
                                {
                                    strReturn += rec.fldCall + " ";
                                    if (strReturn.Length > 130)
                                    {
                                        return strReturn;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return strReturn;
        }


        //this is called from the dupe check routine
        public static string DupeCheckFromList(string CallToCheck, string CountyR = "", string CountyS = "")
        {
            string strReturn = "";

            if (CallToCheck.Length > 0)
            {
                foreach (VariablesQSORecord rec in QSOList.QSOlist)
                {
                    // Returns on the first record with the exact call that passes the band, mode
                    // and county filter; an empty string means no duplicate was found.
                    if (OtherCriteriaForDupesFromList(rec, CallToCheck, CountyR, CountyS) && rec.fldCall == CallToCheck)
                    {
                        strReturn = rec.fldCall + " at ";
                        string strDate = rec.fldDateStr;
                        string strTime = rec.fldTimeOnStr;
                        DateTime dt = Convert.ToDateTime("1900-01-01");
                        // If the date and time parse together, the date becomes month/day
                        // hour:minute; otherwise the stored date string is used as is and the time
                        // is left out.
                        if (DateTime.TryParse(strDate + " " + strTime, out dt))
                        {
                            strDate = dt.ToString("M/dd H:mm");
                        }
                        string strPrevBM = rec.fldBand + " " + rec.fldModeContest;
                        int intKey = rec.fldPrimaryKey;
                        // When no received county is given and the earlier contact's SPC is one of
                        // the loaded state abbreviations, the station may now be in another
                        // county, so only a conditional warning is given. A known received county,
                        // or an SPC not in the list, gives a firm duplicate.
                        if ((CountyR.Length > 0) || (!PossibleDupeStateCheck(rec.fldSPCNum)))
                        {
                            strReturn = "Duplicate!  " + strReturn + strDate + " on " + strPrevBM + ", Rec# " + intKey;
                        }
                        else
                        {
                            strReturn = "Duplicate if not Rover!  " + strReturn + strDate + " on " + strPrevBM + ", Rec# " + intKey;
                        }
                        // The message is also sent through N3FJPTCP.CallTabDupeEvent before it is
                        // returned.
                        N3FJPTCP.CallTabDupeEvent(CallToCheck, strReturn);
                        return strReturn;
                    }
                }
            }

            return strReturn;
        }


        static bool OtherCriteriaForDupesFromList(VariablesQSORecord qso, string CallToCheck, string CountyR, string CountyS)
        {
            bool blnReturn = false;
            // An empty received county leaves fldCountyR unchecked. Band and mode group always
            // come from the current Variables values.
            if (CountyR.Length == 0)
            {
                if ((qso.fldBand == Variables.currentBand)
                    && (qso.fldModeContest == RigInterface.PH_CWorDig(Variables.currentMode))
                    && (qso.fldCountyS == CountyS)
                    )
                {
                    blnReturn = true;
                }
            }
            else
            {
                if ((qso.fldBand == Variables.currentBand)
                    && (qso.fldModeContest == RigInterface.PH_CWorDig(Variables.currentMode))
                    && (qso.fldCountyR == CountyR)
                    && (qso.fldCountyS == CountyS)
                    )
                {
                    blnReturn = true;
                }
            }
            return blnReturn;
        }

        static bool PossibleDupeStateCheck(string spcnum)
        {
            // Searches the state groups loaded by CountyList one by one; if none were loaded,
            // CStateTrackCount is -1 and the result is false.
            for (int a = 0; a < (CountyList.CStateTrackCount + 1); a++)
            {
                if (CountyList.CStateTrackAbbr[a] == spcnum)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
