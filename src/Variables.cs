/*
 * Shared static strings, each starting empty; the main form keeps call, band and mode current.
 */
namespace ZalleDor
{
    public static class Variables
    {
        public static string userCall = "";
        public static string currentBand = "";
        public static string currentMode = "";
        public static string LastStateQSOCountyListDownloadDate = "";
    }
}
