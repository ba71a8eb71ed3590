using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Compile-time settings for this contest build. A const value is copied into every place that
    /// uses it, so changing one means rebuilding whatever reads it.
    /// </summary>
    public static class Constants
    {
        public const string ProgramName = "FENVIDEX's 7QP QSO Party Contest Log";
        public const string SplashProgramName = "7QP QSO Party Contest Log";
        public const string ProgramADIFName = "FENVIDEX's 7QP QSO Party Contest Log";

        public const string CabrilloContestName = "7QP";

        public const string Copyright = "1997 - 2014";   //Don't include (c) here.

        public const string Directory = "7QP-QSO-Party";   //Where to store the logs in My Documents
        public const string StateParty = "";
        public const bool InState = true;
        public const bool CountyLineAllowed = true;   //allow more than 1 contest point if in a different county than previously logged

        public const int SectionCount = 64;  //Used for Cabrillo and AverageCallHistoryTime division, in case there are different numbers of sections, countys, or states
        public const int DupeCriteria = 3; //needed for the .out file  3 = call, band, mode, and county.
        public const int MultiplierCriteriaCounties = 0; //needed for the .out file   0 = Counties, 1 = Sections, 2 = DX Multpliers, 3 = None.  
        public const int MultiplierCriteriaSections = 1; //needed for the .out file   0 = Counties, 1 = Sections, 2 = DX Multpliers, 3 = None.  
        public const int MultiplierCriteriaDX = 1; //needed for the .out file   0 = Counties, 1 = Sections, 2 = DX Multpliers, 3 = None.  
        public const bool OnlyCount10ForDXMultiplier = true;
        public const bool CountHostingStateAsMultiplier = true;
        public const double PointsPerCWQSO = 3;  //needed for the .out file. 
        public const double PointsPerDIGQSO = 4;  //needed for the .out file. 
        public const double PointsPerPHQSO = 2;  //needed for the .out file. 

        public const bool SPCNumToSerialforADIF = true;
        public const bool SerialNumberSentNeeded = false;

        public const bool LogDigitalAsCW = false;         //If true, Mode and Contest will be saved as CW, but this will keep a designation for report purposes.
        public const bool DefaultUserFillFieldsDeterminedByCallOptionOnOrOff = false;  //If false, user controlled.  Default to off.

        public const string CountryListFileName = "arrlpre3.txt";
        public const string CountyFileName = "7QPCounties.txt";

        public const bool RecordRSTDefault = true;  //should the program be automatically recording and logging the RST?  Otherwise, it will default to whatever sent was there.

        public const double RegistrationFee = 8.99;  //Registration form amount
        public const double PasswordMultiplier = 133;
        public const double PasswordMultiplier2 = 50;
        public const string PasswordRegisteredValue = "8.6";
        public const string PasswordNotRegisteredValue = "2112";
        /// <summary>
        /// The leading spaces are the only gap between the version and the link in FullTitle,
        /// because FullTitle adds no separator before URL.
        /// </summary>
        public const string URL = "                                                                                  www.contestlog.example";
        public const string RegistrationLink = "http://www.contestlog.example";
        public const string HelpLink = "http://www.contestlog.example/help";

        /// <summary>
        /// This is rebuilt on every read, so it always reflects the current value of
        /// ProgramVersion.
        /// </summary>
        public static string FullTitle   //The full title, consisting of program name, program version, and URL.
        {
            get
            {
                return ProgramName + " " + ProgramVersion + URL;
            }
        }

        /// <summary>
        /// This is a static field rather than a const because Application.ProductVersion is only
        /// known at run time.
        /// </summary>
        public static string ProgramVersion = Application.ProductVersion;

        /// <summary>
        /// The backslashes are escaped. The shared folder sits one level below the top-level folder
        /// named just above it.
        /// </summary>
        public const string DirectoryToplevel = "Telvalin\\FENVIDEX Software";
        public const string DirectoryShared = "Telvalin\\FENVIDEX Software\\Shared";
        public const string SettingsFileName = "Settings.xml";
        public const string ProgramDataFileName = "Garchrt.xml";
        public const string RigInterfaceSettingsFileName = "RigSettings.xml";
        public const string NetworkDisplaySettingsFileName = "NetworkDisplaySettings.xml";
        public const string DXSpottingSettingsFileName = "DXSpottingSettings.xml";
        public const string CommonSettingsFileName = "CommonSettings.xml";

        public const string ADIFCntFileName = "ADIFCnt.txt";
        public const string DefaultLogFileName = "LogData.mdb";

        public const string CWSettingsFileName = "CWSettings.xml";
        public const string WinkeySettingsFileName = "WinkeySettings.xml";
        public const string PHSettingsFileName = "PHSettings.xml";
        public const string BandPlanFileName = "BandPlan.txt";

        public const string Form1Listview1ColumnWidthFileName = "MainListColumnWidth.xml";
        public const string Form1Listview1ColumnOrderFileName = "MainListColumnOrder.xml";

        public const string ColorsAndFontsFileName = "ColorAndFontSettings.xml";
    }
}
