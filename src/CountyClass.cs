namespace ZalleDor
{
    internal class CountyClass
    {
        // The list's abbreviation of a county given as the log keeps it (ORMUL) or by name (Multnomah).
        public static string ConvertCountyToABBR(string county, bool IgnoreCase)
        {
            for (int i = 0; i < CountyList.countyCounter; i++)
            {
                if (Same(CountyList.CStateCountyCombind[i], county, IgnoreCase) || Same(CountyList.CCounty[i], county, IgnoreCase))
                    return CountyList.CCountyAbbr[i];
            }
            return county;
        }

        // The county as the log keeps it, for the list's abbreviation.
        public static string ConvertABBRToCounty(string abbr, bool IgnoreCase)
        {
            for (int i = 0; i < CountyList.countyCounter; i++)
            {
                if (Same(CountyList.CCountyAbbr[i], abbr, IgnoreCase)) return CountyList.CStateCountyCombind[i];
            }
            return abbr;
        }

        static bool Same(string a, string b, bool IgnoreCase)
        {
            return string.Compare(a, b, IgnoreCase) == 0;
        }
    }
}
