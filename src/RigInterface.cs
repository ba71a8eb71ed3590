/*
 * Folds a radio mode, in any case, into CW, PH or DIG. Voice modes give PH, any unlisted mode such
 * as RTTY gives DIG, and null or empty gives "".
 */
namespace ZalleDor
{
    public static class RigInterface
    {
        // The contest mode (CW, PH or DIG) of a radio mode.
        public static string PH_CWorDig(string mode)
        {
            if (mode == null || mode.Length == 0) return "";

            switch (mode.ToUpper())
            {
                case "CW":
                    return "CW";
                case "SSB":
                case "USB":
                case "LSB":
                case "AM":
                case "FM":
                case "PH":
                    return "PH";
                default:
                    return "DIG";
            }
        }
    }
}
