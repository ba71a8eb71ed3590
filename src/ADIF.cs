/*
 * Converts the in-memory QSO log to and from ADIF text. Export walks QSOList.QSOlist and writes a
 * free-text header ending in <EOH>. For each record, AddField emits "<NAME:length>value" lines
 * into the static ADIFData buffer, the finished record is moved into a StringBuilder, and the
 * whole text is appended to the file. Import reads the file line by line into the same buffer;
 * after each line, ProcessADIFImport cuts out every complete record ending in <EOR>, ProcessRecord
 * parses its tags, FinalCheckBeforeAdding derives missing fields, and MainWorker.AddRecord stores
 * it. The country name/number tables must be loaded by OpenADIFCntListFile first, or DXCC lookups
 * return empty strings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

namespace ZalleDor
{
    /// <summary>
    /// Holds only static state and methods. Export and import share the single ADIFData buffer, so
    /// running both at once would mix their text.
    /// </summary>
    class ADIF
    {
        /// <summary>
        /// Working text buffer. On export it holds the header and then one record at a time. On
        /// import it holds input that has been read but not yet consumed as complete records.
        /// </summary>
        static string ADIFData;
        /// <summary>
        /// Set each time ProcessRecord reads a CALL tag, so the import error message can name the
        /// last callsign parsed before a failure.
        /// </summary>
        public static string LastCallProcessed = "";

        /// <summary>
        /// Number of filled entries in the two country arrays. Lookups scan only indexes below this
        /// count.
        /// </summary>
        public static int ADIFCounter = 0;
        /// <summary>
        /// Parallel to ADIFCountryNumber: the name at index i pairs with the number at the same
        /// index. Capacity is fixed at 1000 entries.
        /// </summary>
        public static string[] ADIFCountryName = new string[1000];
        public static string[] ADIFCountryNumber = new string[1000];

        // For ADIF Export Mapping
        public static Boolean AllToCWPHorDIG = false;
        /// <summary>
        /// These mode flags are read by ModeMapping in a fixed order, so later ones win. With
        /// PHtoFM and PHtoSSB both set, "PH" becomes "SSB".
        /// </summary>
        public static Boolean PHtoFM = false;
        public static Boolean PHtoSSB = false;
        public static Boolean DIGtoRTTY = false;
        public static Boolean DIGtoPSK = false;
        /// <summary>
        /// RTTYtoDIG is tested after DIGtoRTTY. With both set, "DIG" turns into "RTTY" and then
        /// back into "DIG", and DIGtoUserDefined can still apply after that.
        /// </summary>
        public static Boolean RTTYtoDIG = false;
        public static Boolean DIGtoUserDefined = false;
        /// <summary>
        /// OperatorFieldBlank is checked first in ExportADIFFile. When it is set, no OPERATOR field
        /// is written and this flag has no effect.
        /// </summary>
        public static Boolean UserCallInsteadOfOperatorCall = false;
        public static Boolean OperatorFieldBlank = false;
        /// <summary>
        /// Replacement text used by ModeMapping when DIGtoUserDefined is set. It replaces "DIG" as
        /// is, even if it is empty; an empty result then makes AddField skip the Mode field.
        /// </summary>
        public static string DIGtoUserDefinedValue = "";

        /// <summary>
        /// Fallback values written only when a record's own comment or power is null or empty.
        /// </summary>
        public static string CommentsFromForm = "";
        public static string PowerFromForm = "";

        /// <summary>
        /// When set, every exported record gets a Station_Callsign field taken from
        /// Variables.userCall.
        /// </summary>
        public static Boolean AddStationCallsign = false;

        /// <summary>
        /// Builds the ADIF text for every record in QSOList.QSOlist and writes it to path, showing
        /// progress on p. When ShowADIFMap is true, the mapping dialog is shown first.
        /// </summary>
        public static void ExportADIFFile(string path, ProgressBar p, Boolean ShowADIFMap)
        {
            // The dialog is shown modally, so export continues only after it closes.
            if (ShowADIFMap == true)
            {
                frmADIFExportMapping MapADIF = new frmADIFExportMapping();
                MapADIF.ShowDialog();
            }

            // SaveADIFData appends to the file. Deleting the old file first keeps the new export
            // from being added after earlier content.
            if (ApplicationPath.FileExists(path)) ApplicationPath.DeleteFile(path);

            lock (QSOList.QSOlist) p.Value = 0;

            p.Visible = true;
            // Progress runs from 0 to the record count. Because p.Value is set before counter
            // increments, its last value is Count - 1.
            p.Maximum = QSOList.QSOlist.Count;

            // Text before the first tag is the ADIF header comment. The first tag must not appear
            // before this free text.
            ADIFData = "";
            ADIFData += "ADIF Export from FENVIDEX's 7QP QSO Party Contest Log " + Constants.ProgramVersion + "\r\n";
            ADIFData += "Written by Jane Doe\r\n";
            ADIFData += "www.contestlog.example\r\n";
            ADIFData += "Log exported on: " + DateTime.Now.ToString() + "\r\n";

            // These fields are written before <EOH>, so they belong to the header rather than to
            // any record.
            AddField("LOG_PGM", "FENVIDEX's 7QP QSO Party Contest Log");
            AddField("LOG_VER", Constants.ProgramVersion);
            AddField("PROGRAMID", "FENVIDEX's 7QP QSO Party Contest Log");
            AddField("PROGRAMVERSION", Constants.ProgramVersion);

            ADIFData += "<EOH>" + "\r\n\r\n";

            // Each record is built in ADIFData and then moved into sBuilder. Because ADIFData is
            // reset after every record, string concatenation stays limited to one record at a
            // time.
            StringBuilder sBuilder = new StringBuilder();

            int counter = 0;

            foreach (VariablesQSORecord qso in QSOList.QSOlist)
            {
                p.Value = counter;
                counter++;

                // AddField skips null and empty values, so missing data is left out of the output
                // rather than written as a zero-length field.
                AddField("Call", qso.fldCall);
                AddField("QSO_Date", ADIFDateFormat(qso.fldDateStr));
                // Times are reformatted to HHmmss; for example, "14:05" becomes "140500". A value
                // that cannot be parsed becomes "" and is skipped.
                AddField("Time_On", ADIFTimeFormat(qso.fldTimeOnStr));
                AddField("Time_Off", ADIFTimeFormat(qso.fldTimeOffStr));
                AddField("Age", qso.fldAge);
                AddField("ARCI", qso.fldARCI);
                // Stored band numbers get their unit added; for example, "20" becomes "20M".
                if (qso.fldBand != null) AddField("Band", BandFormatForExport(qso.fldBand));
                AddField("Category", qso.fldCategory);
                AddField("Check", qso.fldCheck);
                if (qso.fldComments == null || qso.fldComments.Length == 0) AddField("Comment", CommentsFromForm);
                else AddField("Comment", qso.fldComments);
                AddField("FENVIDEX_COMPUTERNAME", qso.fldComputerName);
                AddField("Contest_ID", qso.fldContestID);
                AddField("Cont", qso.fldContinent);
                AddField("Country", qso.fldCountryWorked);

                // Writes the looked-up number back into the stored record. When the country is not
                // in the table, the lookup returns "" and no DXCC field is written.
                if (qso.fldCountryDXCC == null || qso.fldCountryDXCC.Length == 0) qso.fldCountryDXCC = DetermineADIFNumber(qso.fldCountryWorked);
                AddField("DXCC", qso.fldCountryDXCC);
                // The county field needs both a state and a county. Its value has the form
                // "state,abbreviation" from ProcessCountyForExport.
                if (qso.fldState != null && qso.fldCountyR != null && qso.fldState.Length > 0 && qso.fldCountyR.Length > 0) AddField("Cnty", ProcessCountyForExport(qso.fldState, qso.fldCountyR));

                // The first two characters of the sender's county string are taken as its state,
                // so it must be longer than two characters.
                if (qso.fldCountyS != null && qso.fldCountyS.Length > 2)AddField("My_Cnty", ProcessCountyForExport(qso.fldCountyS.Substring(0, 2), qso.fldCountyS));

                AddField("CQz", qso.fldCQZone);
                AddField("Class", qso.fldClass);
                AddField("Fists", qso.fldFists);
                AddField("Freq", qso.fldFrequency);
                AddField("FENVIDEX_Future1", qso.fldFuture1);
                AddField("FENVIDEX_Future2", qso.fldFuture2);
                AddField("Gridsquare", qso.fldGridR);
                AddField("My_Gridsquare", qso.fldGridS);
                AddField("IARUz", qso.fldIARUZone);
                AddField("FENVIDEX_Initials", qso.fldInitials);
                AddField("IOTA", qso.fldIOTA);
                AddField("ITUz", qso.fldITUZone);
                AddField("LIGHT", qso.fldLightHouse);

                // An empty mode falls back to the contest mode. This also changes the stored
                // record, not just the output.
                if (qso.fldMode == null || qso.fldMode.Length == 0)
                {
                    if (qso.fldModeContest != null) qso.fldMode = qso.fldModeContest;
                }

                if (qso.fldMode != null && qso.fldMode.Length > 0) AddField("Mode", ModeMapping(qso.fldMode));

                AddField("FENVIDEX_ModeContest", qso.fldModeContest);
                AddField("Name", qso.fldNameR);
                AddField("My_Name", qso.fldNameS);
                // When the record's operator is written, fldOperator must be non-null, because
                // ToUpper is called on it.
                if (OperatorFieldBlank == false)
                {
                    if (UserCallInsteadOfOperatorCall == false)
                    {
                        AddField("OPERATOR", qso.fldOperator.ToUpper());
                    }
                    else
                    {
                        AddField("OPERATOR", Variables.userCall.ToUpper());
                    }
                }

                AddField("Other", qso.fldOther1);
                AddField("Other2", qso.fldOther2);
                AddField("Other3", qso.fldOther3);
                AddField("Other4", qso.fldOther4);
                AddField("Other5", qso.fldOther5);
                AddField("Other6", qso.fldOther6);
                AddField("Other7", qso.fldOther7);
                AddField("Other8", qso.fldOther8);
                // Points are written only when positive, so a zero score produces no field.
                if (qso.fldPoints > 0f) AddField("FENVIDEX_Points", qso.fldPoints.ToString());
                AddField("Prop_Mode", qso.fldPropMode);

                if (qso.fldPower == null || qso.fldPower.Length == 0)
                {
                    AddField("TX_PWR", PowerFromForm);
                }
                else AddField("TX_PWR", qso.fldPower);

                AddField("Precedence", qso.fldPrecedence);
                AddField("Pfx", qso.fldPrefix);
                // Each QSL "via" value is written under two tag names, so a reader that knows
                // either name finds it. ProcessRecord maps both names back to the same field.
                AddField("QSLRCB", qso.fldQSLConfByR);
                AddField("QSL_RCVD_VIA", qso.fldQSLConfByR);
                AddField("QSLSCB", qso.fldQSLConfByS);
                AddField("QSL_SENT_VIA", qso.fldQSLConfByS);
                // QSL flags are reduced to "Y" or "N" by QSLValue, so this field is always
                // written, even for a null value.
                AddField("QSL_Sent", QSLValue(qso.fldQSLS));
                AddField("QSL_Rcvd", QSLValue(qso.fldQSLR));
                AddField("FENVIDEX_QTHGroup", qso.fldQTHGroup);
                AddField("RST_Sent", qso.fldRstS);
                AddField("RST_Rcvd", qso.fldRstR);
                AddField("SAT_NAME", qso.fldSatName);
                AddField("ARRL_Sect", qso.fldSection);
                AddField("FENVIDEX_Serial_No_Rcvd", qso.fldSerialNoR);
                if (AddStationCallsign == true) AddField("Station_Callsign", Variables.userCall);
                AddField("FENVIDEX_Serial_No_Sent", qso.fldSerialNoS);

                AddField("FENVIDEX_SPC", qso.fldSPC);
                AddField("FENVIDEX_SPCNum", qso.fldSPCNum);

                // A missing state is filled from the country name for Alaska and Hawaii. This also
                // changes the stored record.
                if (qso.fldState == null || qso.fldState.Length == 0)
                {
                    if (qso.fldCountryWorked != null)
                    {
                        if (qso.fldCountryWorked.ToUpper() == "ALASKA") qso.fldState = "AK";
                        if (qso.fldCountryWorked.ToUpper() == "HAWAII") qso.fldState = "HI";
                    }
                }
                AddField("State", qso.fldState);
                AddField("FENVIDEX_StationID", qso.fldStation);
                AddField("Ten_Ten", qso.fldTenTen);
                AddField("FENVIDEX_TransmitterID", qso.fldTransmitterID);

                // The end tag is written in lower case. Import finds it because ProcessADIFImport
                // searches an upper-cased copy.
                ADIFData += "<eor>" + "\r\n\r\n";

                sBuilder.Append(ADIFData);
                ADIFData = "";
            }

            // All records are written in one append, after the loop has finished.
            SaveADIFData(path, sBuilder.ToString());

            p.Visible = false;
        }

        /// <summary>
        /// Writes one field as "&lt;name:length&gt;value" plus CRLF. For example, ("Band", "20M")
        /// produces "&lt;Band:3&gt;20M". The length is the string's character count, and null or
        /// empty values produce nothing.
        /// </summary>
        static void AddField(String field, String value)
        {
            if (value != null)
            {
                if (value.Length > 0) ADIFData += "<" + field + ":" + value.Length + ">" + value + "\r\n";
            }
        }

        /// <summary>
        /// Applies the export mode flags. If AllToCWPHorDIG is set, the mode first passes through
        /// RigInterface.PH_CWorDig, and then each rename is tested in turn against the upper-cased
        /// current value. Unmatched modes come back unchanged, in their original case. The caller
        /// passes only non-empty modes, since ToUpper is called on q.
        /// </summary>
        public static string ModeMapping(string q)
        {
            if (AllToCWPHorDIG == true)
            {
                q = RigInterface.PH_CWorDig(q);
            }
            if (PHtoFM == true && q.ToUpper() == "PH") q = "FM";
            if (PHtoSSB == true && q.ToUpper() == "PH") q = "SSB";
            if (DIGtoRTTY == true && q.ToUpper() == "DIG") q = "RTTY";
            if (DIGtoPSK == true && q.ToUpper() == "DIG") q = "PSK31";
            if (RTTYtoDIG == true && q.ToUpper() == "RTTY") q = "DIG";
            if (DIGtoUserDefined == true && q.ToUpper() == "DIG") q = DIGtoUserDefinedValue;

            return q;
        }

        /// <summary>
        /// Normalises a QSL flag. Null becomes "N", "y" becomes "Y", and any other value, such as
        /// "R", becomes "N".
        /// </summary>
        public static string QSLValue(string s)
        {
            if (s == null)
            {
                s = "N";
            }
            else
            {
                s = s.ToUpper();
                if (s != "Y") s = "N";
            }
            return s;
        }

        /// <summary>
        /// Appends data to filePath, creating the file if it is missing. A failure while writing is
        /// shown in a message box and not rethrown; a failure when opening the file is not caught
        /// here.
        /// </summary>
        static void SaveADIFData(string filePath, string data)
        {
            using (StreamWriter sw = File.AppendText(filePath))
            {
                try
                {
                    sw.Write(data);
                    sw.Close();
                }
                catch (Exception ex)
                {
                    sw.Close();
                    MessageBox.Show(ex.Message + "\r\n\r\nError saving settings file to: " + filePath);
                }
            }
        }

        /// <summary>
        /// Imports every complete ADIF record in filePath. The first reader reads the whole file
        /// only to size the progress bar. The second reader then feeds the file line by line into
        /// ADIFData, calling ProcessADIFImport after each line so that finished records are parsed
        /// and removed as soon as their &lt;EOR&gt; arrives.
        /// </summary>
        public static void ImportADIFFile(string filePath, ProgressBar p, Form f =null)
        {
            // Try to Open the File

            ADIFData = "";

            using (StreamReader sw = new StreamReader(filePath))
            using (StreamReader readFile = new StreamReader(filePath))
            {
                try
                {
                    ADIFData = sw.ReadToEnd();
                    // The maximum is the file's total character count plus 5. Progress counts line
                    // characters without line breaks, so it stays below this maximum.
                    p.Maximum = ADIFData.Length + 5;
                    ADIFData = "";

                    string line;
                    int currentStringLength = 0;

                    p.Value = 0;

                    p.Visible = true;

                    sw.Close();

                    while (readFile.Peek() >= 0)
                    {
                        line = readFile.ReadLine();
                        // Lines are joined without their line breaks, so a field split across
                        // lines is rejoined directly.
                        ADIFData += line;
                        currentStringLength += line.Length;

                        // The bar is redrawn only after progress moves by more than 1/300 of the
                        // maximum. For example, with a maximum of 30005, each step must exceed 100
                        // characters.
                        if (currentStringLength > p.Value + p.Maximum / 300) p.Value = currentStringLength;

                        ProcessADIFImport();
                    }
                    p.Visible = false;
                    readFile.Close();

                    // The database connection is closed on both the success path and the error
                    // path.
                    AccessDatabaseManager.CloseMDBConnection();
                }
                catch (Exception ex)
                {
                    AccessDatabaseManager.CloseMDBConnection();

                    readFile.Close();
                    MessageBox.Show(ex.Message + "\r\n\r\nError reading ADIF file from: " + filePath);
                }
            }
            p.Visible = false;

        }

        /// <summary>
        /// Parses and removes every complete record in ADIFData. Nothing happens until the buffer
        /// contains an &lt;EOR&gt;. Any record without its end tag yet is left in place for the
        /// next line.
        /// </summary>
        static void ProcessADIFImport()
        {
            try
            {
                int indexOfNextRecordEnd = ADIFData.ToUpper().IndexOf("<EOR>");

                if (indexOfNextRecordEnd > -1)
                {
                    Boolean noMoreRecords = false;

                    // The header is skipped by starting after "<EOH>", which is five characters
                    // long. Once the first record has been consumed, the header is no longer in
                    // the buffer and the search starts at 0.
                    int startPoint = ADIFData.ToUpper().IndexOf("<EOH>");

                    if (startPoint < 0) startPoint = 0;

                    if (startPoint > 0) startPoint += 5;

                    while (!noMoreRecords)  // Loop through records
                    {
                        // Get the Record
                        int nextRecordStart = ADIFData.IndexOf("<", startPoint);

                        if (nextRecordStart == -1)
                        {
                            noMoreRecords = true;
                            return;
                        }

                        // The search uses an upper-cased copy so that "<eor>" and "<EOR>" both
                        // match.
                        indexOfNextRecordEnd = ADIFData.ToUpper().IndexOf("<EOR>", nextRecordStart);
                        if (indexOfNextRecordEnd == -1)
                        {
                            noMoreRecords = true;
                            return;
                        }

                        // ProcessRecord receives the text from the record's first '<' up to, but
                        // not including, "<EOR>".
                        ProcessRecord(ADIFData.Substring(nextRecordStart, indexOfNextRecordEnd - nextRecordStart));
                        // Cutting at index + 1 leaves "EOR>" at the front of the buffer. This is
                        // harmless, because the next search starts at the following '<'.
                        ADIFData = ADIFData.Substring(indexOfNextRecordEnd + 1);
                        startPoint = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error importing data.  The last Callsign read before the error occurred was " + LastCallProcessed + "\r\n\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Parses one record's "&lt;TAG:len&gt;data" fields into a new VariablesQSORecord. When no
        /// further '&lt;' or ':' is found, the record is finished, completed by
        /// FinalCheckBeforeAdding, and stored through MainWorker.AddRecord. If an exception occurs
        /// before AddRecord is reached, a message is shown and the record is not added.
        /// </summary>
        static void ProcessRecord(String record)
        {
            Boolean noMoreTags = false;
            int startSearch = 0;

            VariablesQSORecord iQSO = new VariablesQSORecord();

            try
            {
                while (!noMoreTags)  // Loop through fields
                {
                    // Get the tag
                    int nextTagStart = record.IndexOf("<", startSearch);
                    if (nextTagStart == -1)
                    {
                        FinalCheckBeforeAdding(ref iQSO);
                        MainWorker.AddRecord(iQSO, 1);
                        noMoreTags = true;
                        return;
                    }

                    int endOfTag = record.IndexOf(":", nextTagStart);
                    if (endOfTag == -1)
                    {
                        FinalCheckBeforeAdding(ref iQSO);
                        MainWorker.AddRecord(iQSO, 1);
                        noMoreTags = true;
                        return;
                    }

                    // The tag name is the text between '<' and the first ':'. Any type indicator
                    // after a second ':' is not part of it.
                    string tagHeader = record.Substring(nextTagStart + 1, endOfTag - nextTagStart - 1);

                    // Get the length of the field data
                    string tempStr = "";
                    int length = 0;
                    string tempStr2 = "";
                    int intTemp = 0;
                    // Reads the digits right after the first ':' and stops at the first non-digit.
                    // In "<BAND:3:S>20M", this collects "3". If there are no digits, the length is
                    // 0 and the field is empty.
                    for (int i = endOfTag + 1; i < record.Length; i++)
                    {
                        tempStr2 = record.Substring(i, 1);
                        if (!Int32.TryParse(tempStr2, out intTemp)) break;
                        tempStr += tempStr2;
                    }
                    Int32.TryParse(tempStr, out length);

                    // Figure which record to insert it into
                    startSearch = record.IndexOf(">", endOfTag) + 1; // Get to start of the data after the colon

                    // The length is clamped to the text that remains, so a declared length that
                    // runs past the end of the record does not throw in Substring.
                    if (length > record.Length - startSearch)
                    {
                        length = record.Length - startSearch;
                    }

                    string fieldData = record.Substring(startSearch, length);
                    tagHeader = tagHeader.ToUpper();
                    // The search resumes after the data. A '<' inside a field's value is therefore
                    // never taken as a tag.
                    startSearch = startSearch + length;

                    // Tags are matched in upper case, so the case used in the file does not
                    // matter. Tags not listed here are ignored.
                    switch (tagHeader)
                    {
                        case "CALL": 
                            { 
                                iQSO.fldCall = fieldData; LastCallProcessed = iQSO.fldCall;
                                break; 
                            }
                        case "AGE":
                            {
                                iQSO.fldAge = fieldData;
                                break;
                            }
                        case "ARCI":
                            {
                                iQSO.fldARCI = fieldData;
                                break;
                            }
                        // The band is converted here and again in FinalCheckBeforeAdding. The
                        // second pass leaves values like "20" unchanged, because they match no
                        // entry.
                        case "BAND": { iQSO.fldBand = BandFormatForImport(fieldData); break; }
                        case "CATEGORY": { iQSO.fldCategory = fieldData; break; }
                        case "CHECK": { iQSO.fldCheck = fieldData; break; }
                        case "COMMENT": { iQSO.fldComments = fieldData; break; }
                        case "CONTEST_ID": { iQSO.fldContestID = fieldData; break; }
                        case "CONT": { iQSO.fldContinent = fieldData; break; }
                        case "COUNTRY": { iQSO.fldCountryWorked = fieldData; break; }
                        case "DXCC": { iQSO.fldCountryDXCC = fieldData; break; }
                        case "CNTY": { iQSO.fldCountyR = fieldData; break; }
                        case "MY_CNTY": { iQSO.fldCountyS = fieldData; break; }
                        case "FENVIDEX_COMPUTERNAME": { iQSO.fldComputerName = fieldData; break; }
                        case "CQZ": { iQSO.fldCQZone = fieldData; break; }
                        case "CLASS": { iQSO.fldClass = fieldData; break; }
                        case "FISTS": { iQSO.fldFists = fieldData; break; }
                        case "FREQ": { iQSO.fldFrequency = fieldData; break; }
                        case "FENVIDEX_FUTURE1": { iQSO.fldFuture1 = fieldData; break; }
                        case "FENVIDEX_FUTURE2": { iQSO.fldFuture2 = fieldData; break; }
                        case "GRIDSQUARE": { iQSO.fldGridR = fieldData; break; }
                        case "MY_GRIDSQUARE": { iQSO.fldGridS = fieldData; break; }
                        case "IARUZ": { iQSO.fldIARUZone = fieldData; break; }
                        case "FENVIDEX_INITIALS": { iQSO.fldInitials = fieldData; break; }
                        case "IOTA": { iQSO.fldIOTA = fieldData; break; }
                        case "ITUZ": { iQSO.fldITUZone = fieldData; break; }
                        case "LIGHT": { iQSO.fldLightHouse = fieldData; break; }
                        case "MODE": { iQSO.fldMode = fieldData; break; }
                        case "FENVIDEX_MODECONTEST": { iQSO.fldModeContest = fieldData; break; }
                        case "NAME": { iQSO.fldNameR = fieldData; break; }
                        case "MY_NAME": { iQSO.fldNameS = fieldData; break; }
                        case "OPERATOR": { iQSO.fldOperator = fieldData; break; }
                        case "OTHER": { iQSO.fldOther1 = fieldData; break; }
                        case "OTHER2": { iQSO.fldOther2 = fieldData; break; }
                        case "OTHER3": { iQSO.fldOther3 = fieldData; break; }
                        case "OTHER4": { iQSO.fldOther4 = fieldData; break; }
                        case "OTHER5": { iQSO.fldOther5 = fieldData; break; }
                        case "OTHER6": { iQSO.fldOther6 = fieldData; break; }
                        case "OTHER7": { iQSO.fldOther7 = fieldData; break; }
                        case "OTHER8": { iQSO.fldOther8 = fieldData; break; }
                        // If the number cannot be parsed, TryParse sets the points to 0.
                        case "FENVIDEX_POINTS": { double.TryParse(fieldData, out iQSO.fldPoints); break; }
                        case "TX_PWR": { iQSO.fldPower = fieldData; break; }
                        case "PRECEDENCE": { iQSO.fldPrecedence = fieldData; break; }
                        case "PFX": { iQSO.fldPrefix = fieldData; break; }
                        case "PROP_MODE": { iQSO.fldPropMode = fieldData; ; break; }
                        // Both tag names for a QSL "via" value go to the same field. When a record
                        // has both, the one later in the record wins.
                        case "QSLRCB": { iQSO.fldQSLConfByR = fieldData; break; }
                        case "QSL_RCVD_VIA": { iQSO.fldQSLConfByR = fieldData; break; }
                        case "QSLSCB": { iQSO.fldQSLConfByS = fieldData; break; }
                        case "QSL_SENT_VIA": { iQSO.fldQSLConfByS = fieldData; break; }
                        case "QSL_SENT": { iQSO.fldQSLS = fieldData; break; }
                        case "QSL_RCVD": { iQSO.fldQSLR = fieldData; break; }
                        case "QSO_DATE": { iQSO.fldDateStr = fieldData; break; }
                        case "TIME_ON": { iQSO.fldTimeOnStr = fieldData; break; }
                        case "TIME_OFF": { iQSO.fldTimeOffStr = fieldData; break; }
                        case "FENVIDEX_QTHGROUP": { iQSO.fldQTHGroup = fieldData; break; }
                        case "RST_SENT": { iQSO.fldRstS = fieldData; break; }
                        case "RST_RCVD": { iQSO.fldRstR= fieldData; break; }
                        case "SAT_NAME": { iQSO.fldSatName = fieldData; break; }
                        case "ARRL_SECT": { iQSO.fldSection = fieldData; break; }
                        case "FENVIDEX_SERIAL_NO_RCVD": { iQSO.fldSerialNoR = fieldData; break; }
                        case "FENVIDEX_SERIAL_NO_SENT": { iQSO.fldSerialNoS = fieldData; break; }
                        case "FENVIDEX_SPC": { iQSO.fldSPC = fieldData; break; }
                        case "FENVIDEX_SPCNUM": { iQSO.fldSPCNum = fieldData; break; }
                        case "STATE": { iQSO.fldState = fieldData; break; }
                        case "FENVIDEX_STATIONID": { iQSO.fldStation = fieldData; break; }
                        case "TEN_TEN": { iQSO.fldTenTen = fieldData; break; }
                        case "FENVIDEX_TRANSMITTERID": { iQSO.fldTransmitterID = fieldData; break; }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error importing callsign " + iQSO.fldCall + "\r\n\r\n" + ex.Message,
                                                "ADIF Import Error",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Loads comma-separated name/number pairs, taking the name from the first value and the
        /// number from the second. The count is reset first, so the table is replaced rather than
        /// extended. A line with fewer than two values, or more than 1000 lines, throws. The error
        /// is shown, and the entries loaded before it stay counted.
        /// </summary>
        public static void OpenADIFCntListFile(string filePath)
        {
            // The ADIFCnt List file contains number and country pairs that are used to figure the DXCC number from the Destination

            ADIFCounter = 0;

            try
            {
                List<string> FileLines = FileFunctions.ReadAsciiFile(filePath, true);

                foreach (string l in FileLines)
                {
                    List<string> f = StringFunctions.ParseCommaDelimitedData(l);

                    ADIFCountryName[ADIFCounter] = f[0];
                    ADIFCountryNumber[ADIFCounter] = f[1];

                    ADIFCounter++;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\nError processing ADIF file: " + filePath);
            }
        }

        // Country to number
        public static string DetermineADIFNumber(string CountryName)
        {
            for (int i = 0; i < ADIFCounter; i++)
            {
                if (ADIFCountryName[i] == CountryName) return ADIFCountryNumber[i];
            }

            return "";
        }

        // Number to Country
        public static string DetermineADIFCountryName(string ADIFNumber)
        {
            for (int i = 0; i < ADIFCounter; i++)
            {
                if (ADIFCountryNumber[i] == ADIFNumber) return ADIFCountryName[i];
            }

            return "";
        }

        /// <summary>
        /// Maps stored band numbers to ADIF band names. Centimetre bands are stored by their number
        /// alone, so "70" means 70CM. "6" becomes "6M", and "6CM" passes through unchanged. Any
        /// other value is returned upper-cased, and null returns null.
        /// </summary>
        public static string BandFormatForExport(string qBand)
        {
            if (qBand != null)
            {
                qBand = qBand.ToUpper();

                if (qBand == "160") return "160M";
                if (qBand == "80") return "80M";
                if (qBand == "60") return "60M";
                if (qBand == "40") return "40M";
                if (qBand == "30") return "30M";
                if (qBand == "20") return "20M";
                if (qBand == "17") return "17M";
                if (qBand == "15") return "15M";
                if (qBand == "12") return "12M";
                if (qBand == "10") return "10M";
                if (qBand == "6") return "6M";
                if (qBand == "4") return "4M";
                if (qBand == "2") return "2M";
                if (qBand == "1.25") return "1.25M";
                if (qBand == "70") return "70CM";
                if (qBand == "33") return "33CM";
                if (qBand == "23") return "23CM";
                if (qBand == "13") return "13CM";
                if (qBand == "9") return "9CM";
                if (qBand == "6CM") return "6CM";
                if (qBand == "3") return "3CM";
            }

            return qBand;
        }

        /// <summary>
        /// Reverse of BandFormatForExport; for example, "70CM" becomes "70". "6CM" becomes "6cm",
        /// which BandFormatForExport upper-cases and returns as "6CM", so the band survives the
        /// round trip. Values not listed, for example "2190M", are returned upper-cased.
        /// </summary>
        public static string BandFormatForImport(string qBand)
        {
            if (qBand != null)
            {
                qBand = qBand.ToUpper();

                if (qBand == "160M") return "160";
                if (qBand == "80M") return "80";
                if (qBand == "60M") return "60";
                if (qBand == "40M") return "40";
                if (qBand == "30M") return "30";
                if (qBand == "20M") return "20";
                if (qBand == "17M") return "17";
                if (qBand == "15M") return "15";
                if (qBand == "12M") return "12";
                if (qBand == "10M") return "10";
                if (qBand == "6M") return "6";
                if (qBand == "4M") return "4";
                if (qBand == "2M") return "2";
                if (qBand == "1.25M") return "1.25";
                if (qBand == "70CM") return "70";
                if (qBand == "33CM") return "33";
                if (qBand == "23CM") return "23";
                if (qBand == "13CM") return "13";
                if (qBand == "9CM") return "9";
                if (qBand == "6CM") return "6cm";
                if (qBand == "3CM") return "3";
            }

            return qBand;
        }

        /// <summary>
        /// Parses with DateTime.TryParse under the current culture and formats the result as
        /// yyyyMMdd. Null or an unparseable value gives "". The initial value of iDate is always
        /// replaced by TryParse.
        /// </summary>
        public static string ADIFDateFormat(string d)
        {
            if (d != null)
            {
                DateTime iDate = Convert.ToDateTime("1900/01/01");

                if (DateTime.TryParse(d, out iDate))
                {
                    return iDate.ToString("yyyyMMdd");
                }
                else
                {
                    return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Same approach as ADIFDateFormat but formats as HHmmss, so a value that includes seconds
        /// keeps them. Null or an unparseable value gives "".
        /// </summary>
        public static string ADIFTimeFormat(string t)
        {

            if (t != null)
            {
                DateTime iDate = Convert.ToDateTime("1900/01/01");
                if (DateTime.TryParse(t, out iDate))
                {
                    return iDate.ToString("HHmmss");
                }
                
            }
            else
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// Turns an 8-character yyyyMMdd value into yyyy/MM/dd. The result is returned only if it
        /// parses as a date; otherwise "" is returned. Values of any other length are returned
        /// unchanged, and null gives "".
        /// </summary>
        public static string RegularDateFormat(string d)
        {
            if (d != null)
            {
                if (d.Length == 8)
                {
                    d = d.Substring(0, 4) + "/" + d.Substring(4, 2) + "/" + d.Substring(6, 2);

                    DateTime iDate = Convert.ToDateTime("1900/01/01");
                    if (DateTime.TryParse(d, out iDate))
                    {
                        return d;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return d;
                }
            }
            return "";
        }

        /// <summary>
        /// Inserts colons into ADIF times: "1405" becomes "14:05", and "140530" becomes "14:05:30".
        /// A 4-character value is returned with its colon inserted even when it does not parse,
        /// because the new string has length 5 and reaches the final return. A 6-character value is
        /// returned whatever TryParse reports. Other lengths are returned unchanged.
        /// </summary>
        public static string RegularTimeFormat(string d)
        {
            if (d != null)
            {
                if (d.Length == 4)
                {
                    d = d.Substring(0, 2) + ":" + d.Substring(2, 2);

                    DateTime iDate = Convert.ToDateTime("12:00");

                    if (DateTime.TryParse(d, out iDate))
                    {
                        return d;
                    }
                }

                if (d.Length == 6)
                {
                    d = d.Substring(0, 2) + ":" + d.Substring(2, 2) + ":" + d.Substring(4, 2);
                    
                    DateTime iDate2 = Convert.ToDateTime("12:00:00");

                    DateTime.TryParse(d, out iDate2);

                    return d;                    
                }
                return d;
            }
            return "";
        }

        /// <summary>
        /// Completes an imported record before it is stored. The order matters: country, DXCC,
        /// state and exchange fields are derived from one another, so each step sees the results of
        /// the earlier ones.
        /// </summary>
        public static void FinalCheckBeforeAdding(ref VariablesQSORecord qso)
        {
            // Comments longer than 250 characters are cut to their first 250.
            if (qso.fldComments != null && qso.fldComments.Length > 250)
                qso.fldComments = qso.fldComments.Substring(0, 250);

            // When a DXCC number is present, the country name always comes from the table,
            // replacing any imported COUNTRY value. If the number is not in the table, the name
            // becomes "".
            if (qso.fldCountryDXCC != null && qso.fldCountryDXCC.Length > 0)
                qso.fldCountryWorked = DetermineADIFCountryName(qso.fldCountryDXCC);

            if (qso.fldBand != null && qso.fldBand.Length > 0)
            {
                qso.fldBand = BandFormatForImport(qso.fldBand);
            }

            if (qso.fldCall != null && qso.fldCall.Length > 0)
            {
                int iStart = 0;
                int iStop = 0;
                byte foundStart = 0;

                // Looks up the callsign's prefix. When a match is found (foundStart == 1), iStart
                // indexes the CountryList arrays used below.
                CountryList.CountryLookup(qso.fldCall, CountryList.countryPrefix, CountryList.countryCounter - 1,
                    ref iStart, ref iStop, ref foundStart);

                if (foundStart == 1)
                {
                    // Always use this lookup to fill these fields!  ADIF does not keep track of our minor differences 
                    // like Canada instead of Ontario.  Populate the most accurate data we can!

                    if (qso.fldContinent == null || qso.fldContinent.Length == 0) qso.fldContinent = CountryList.countryContinent[iStart];
                    if (qso.fldCountryWorked == null || qso.fldCountryWorked.Length == 0) qso.fldCountryWorked = CountryList.countryName[iStart];
                    if (qso.fldCQZone == null || qso.fldCQZone.Length == 0) qso.fldCQZone = CountryList.countryCQZone[iStart];
                    if (qso.fldITUZone == null || qso.fldITUZone.Length == 0) qso.fldITUZone = CountryList.countryITUZone[iStart];
                    
                }
            }

            // Try to remedy shortcomings in the record

            if (qso.fldCountryDXCC == null || qso.fldCountryDXCC.Length == 0)
            {
                // Fills DXCC from the country name, which may just have come from the callsign
                // lookup.
                if (qso.fldCountryWorked != null && qso.fldCountryWorked.Length > 0) qso.fldCountryDXCC = DetermineADIFNumber(qso.fldCountryWorked);
            }

            if (qso.fldCall != null && qso.fldCall.Length > 0)
            {
                if (qso.fldPrefix == null || qso.fldPrefix.Length == 0) qso.fldPrefix = CountryList.DeterminePrefix(qso.fldCall);
            }

            // An ARRL section is converted to a state. The result is cleared if
            // CheckIfStateOrProvince returns 0 for it.
            if (qso.fldState == null || qso.fldState.Length == 0)
            {
                if (qso.fldSection != null && qso.fldSection.Length > 0) qso.fldState = BandSectionStateLookup.StateFromSection(qso.fldSection);
                if (BandSectionStateLookup.CheckIfStateOrProvince(qso.fldState, false) == 0) qso.fldState = "";
            }

            if (qso.fldState == null || qso.fldState.Length == 0)
            {
                // Only SPC values of one to three characters are tried as a section.
                if (qso.fldSPC != null && qso.fldSPC.Length < 4 && qso.fldSPC.Length > 0)
                    qso.fldState = BandSectionStateLookup.StateFromSection(qso.fldSPC);
            }

            if (qso.fldState == null || qso.fldState.Length == 0)
            {
                if (qso.fldCountryWorked != null)
                {
                    if (qso.fldCountryWorked.ToUpper() == "ALASKA") qso.fldState = "AK";
                    if (qso.fldCountryWorked.ToUpper() == "HAWAII") qso.fldState = "HI";
                }
            }

            // An exchange value of one to three characters is read in one of two ways. If it is
            // not numeric, it is tried as a section for a still-empty state. If it is numeric, it
            // fills an empty received serial number, with leading zeros dropped; for example,
            // "057" becomes "57".
            if (qso.fldSPCNum != null && qso.fldSPCNum.Length < 4 && qso.fldSPCNum.Length > 0)
            {
                int tempNum = 0;
                if (!int.TryParse(qso.fldSPCNum, out tempNum))
                {
                    if (qso.fldState == null || qso.fldState.Length == 0)
                    {
                        if (qso.fldSPCNum != null && qso.fldSPCNum.Length < 4 && qso.fldSPCNum.Length > 0)
                            qso.fldState = BandSectionStateLookup.StateFromSection(qso.fldSPCNum);
                        if (BandSectionStateLookup.CheckIfStateOrProvince(qso.fldState, false) == 0) qso.fldState = "";
                    }
                }
                else
                {
                    if (qso.fldSerialNoR == null || qso.fldSerialNoR.Length == 0) qso.fldSerialNoR = tempNum.ToString();
                }
            }

            // When the exchange value is empty, it is filled from the first non-empty value in
            // this order of preference: received serial, section, state, country. Each later test
            // overwrites the earlier ones.
            if (qso.fldSPCNum == null || qso.fldSPCNum.Length == 0)
            {
                if (qso.fldCountryWorked != null && qso.fldCountryWorked.Length > 0) qso.fldSPCNum = qso.fldCountryWorked;
                if (qso.fldState != null && qso.fldState.Length > 0) qso.fldSPCNum = qso.fldState;
                if (qso.fldSection != null && qso.fldSection.Length > 0) qso.fldSPCNum = qso.fldSection;
                if (qso.fldSerialNoR != null && qso.fldSerialNoR.Length > 0) qso.fldSPCNum = qso.fldSerialNoR;
            }

            // The band is derived from the frequency only when no band was given.
            if (qso.fldBand == null || qso.fldBand.Length == 0)
            {
                if (qso.fldFrequency != null && qso.fldFrequency.Length > 0)
                    qso.fldBand = BandSectionStateLookup.BandFromFrequency(qso.fldFrequency);
            }

            if (qso.fldMode == null || qso.fldMode.Length == 0)
            {
                if (qso.fldModeContest != null && qso.fldModeContest.Length > 0)
                    qso.fldMode = qso.fldModeContest;
            }

            // The contest mode is derived through RigInterface.PH_CWorDig only when it is missing.
            // This runs after the mode itself may have been filled from the contest mode.
            if (qso.fldModeContest == null || qso.fldModeContest.Length == 0)
            {
                if (qso.fldMode != null && qso.fldMode.Length > 0)
                    qso.fldModeContest = RigInterface.PH_CWorDig(qso.fldMode);
            }

            // Validate the dates and format them correctly.
            if (qso.fldDateStr != null && qso.fldDateStr.Length > 0) qso.fldDateStr = RegularDateFormat(qso.fldDateStr);

            // Validate the times and format them correctly.
            if (qso.fldTimeOnStr != null && qso.fldTimeOnStr.Length > 0) qso.fldTimeOnStr = RegularTimeFormat(qso.fldTimeOnStr);
            if (qso.fldTimeOffStr != null && qso.fldTimeOffStr.Length > 0) qso.fldTimeOffStr = RegularTimeFormat(qso.fldTimeOffStr);

            // ADIF county values of the form "ST,name" are turned back into the stored county
            // form.
            if (qso.fldCountyR != null && qso.fldCountyR.Length > 0) qso.fldCountyR = ProcessCountyForImport(qso.fldCountyR);
            if (qso.fldCountyS != null && qso.fldCountyS.Length > 0) qso.fldCountyS = ProcessCountyForImport(qso.fldCountyS);

            // Single-digit zones are padded to two digits; for example, "5" becomes "05".
            if (qso.fldCQZone != null && qso.fldCQZone.Length == 1) qso.fldCQZone = "0" + qso.fldCQZone;
            if (qso.fldCQZone != null && qso.fldCQZone.Length == 1) qso.fldCQZone = "0" + qso.fldCQZone;
            if (qso.fldITUZone != null && qso.fldITUZone.Length == 1) qso.fldITUZone = "0" + qso.fldITUZone;

            qso.fldQSLR = QSLValue(qso.fldQSLR);
            qso.fldQSLS = QSLValue(qso.fldQSLS);

        }

        /// <summary>
        /// When the third character is a comma, the comma is removed and the rest is passed to
        /// CountyClass.ConvertABBRToCounty. For example, "ST,ABC" is passed as "STABC". Values of
        /// three characters or fewer, or without the comma, are returned unchanged.
        /// </summary>
        static string ProcessCountyForImport(string qCounty)
        {
            // If there's a comma after the state abbreviation, convert the abbreviation back to the county name.

            // AL06,Lee
            if (qCounty.Length > 3)
            {
                if (qCounty.Substring(2, 1) == ",")
                {
                    return CountyClass.ConvertABBRToCounty(qCounty.Substring(0, 2) + qCounty.Substring(3), false);
                }
                else
                {
                    return qCounty;
                }
            }
            else
            {
                return qCounty;
            }
        }
        /// <summary>
        /// Converts a county to its abbreviation with CountyClass.ConvertCountyToABBR, drops the
        /// first two characters when the result is longer than two, and puts qState and a comma in
        /// front. For example, "STABC" becomes "ST,ABC". This is the form that
        /// ProcessCountyForImport expects.
        /// </summary>
        public static string ProcessCountyForExport(string qState, string qCounty)
        {
            // AL06

            string s = CountyClass.ConvertCountyToABBR(qCounty, false);
            if (s.Length > 2)
            {
                s = s.Substring(2);
            }

            // ADIF for this seems to require the comma, otherwise the import might not find the right FIPS code.

            return qState + "," + s;
        }
    }
}
