/*
 * Maps contest sections to their state or province, tells US states from Canadian provinces, and
 * turns a frequency in MHz into a band name. Each lookup is a linear search of parallel arrays, so
 * an entry's position in one array must match its position in its partner array.
 */
using System;
using System.Globalization;

namespace ZalleDor
{
    internal class BandSectionStateLookup
    {
        static readonly string[] USStates = { "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL", "IN", "IA", "KS", "KY", "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC", "ND", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA", "WV", "WI", "WY" };
        static readonly string[] CanadianProvinces = { "AB", "BC", "MB", "NB", "NL", "NS", "NT", "NU", "ON", "PE", "QC", "SK", "YT" };

        // ARRL and RAC sections that are not themselves a state or province, and the state or province of each.
        static readonly string[] Sections = { "EMA", "WMA", "ENY", "NLI", "NNY", "WNY", "NNJ", "SNJ", "EPA", "WPA", "MDC", "NFL", "SFL", "WCF", "NTX", "STX", "WTX", "EB", "LAX", "ORG", "SB", "SCV", "SDG", "SF", "SJV", "SV", "PAC", "EWA", "WWA", "ONE", "ONN", "ONS", "GTA", "QUE", "PQ", "NWT", "TER", "NFLD", "PEI" };
        /// <summary>
        /// Entry i is the state of Sections[i], so each array holds 39 entries; for example WWA, at
        /// index 28, gives WA.
        /// </summary>
        static readonly string[] SectionStates = { "MA", "MA", "NY", "NY", "NY", "NY", "NJ", "NJ", "PA", "PA", "MD", "FL", "FL", "FL", "TX", "TX", "TX", "CA", "CA", "CA", "CA", "CA", "CA", "CA", "CA", "CA", "HI", "WA", "WA", "ON", "ON", "ON", "ON", "QC", "QC", "NT", "NT", "NL", "PE" };

        // Lower edge, upper edge (MHz) and band, as BandFormatForImport gives it.
        static readonly double[] BandLow = { 1.8, 3.5, 5.3, 7.0, 10.1, 14.0, 18.068, 21.0, 24.89, 28.0, 50, 70, 144, 222, 420, 902, 1240, 2300, 3300, 5650, 10000 };
        /// <summary>
        /// Band i runs from BandLow[i] to BandHigh[i], with both edges included.
        /// </summary>
        static readonly double[] BandHigh = { 2.0, 4.0, 5.45, 7.3, 10.15, 14.35, 18.168, 21.45, 24.99, 29.7, 54, 71, 148, 225, 450, 928, 1300, 2450, 3500, 5925, 10500 };
        static readonly string[] Bands = { "160", "80", "60", "40", "30", "20", "17", "15", "12", "10", "6", "4", "2", "1.25", "70", "33", "23", "13", "9", "6cm", "3" };

        public static string StateFromSection(string section)
        {
            // Upper-casing lets "wwa" match "WWA", and a section that is itself a state comes back
            // upper case.
            string s = section.ToUpper();
            int i = Array.IndexOf(Sections, s);
            if (i > -1) return SectionStates[i];
            // A section that is itself a state or province, such as "OH" or "ON", is returned as
            // it stands; anything else gives "".
            if (CheckIfStateOrProvince(s, false) != 0) return s;
            return "";
        }

        // 0: not a state or province; 1: a US state; 2: a Canadian province (0 too when StatesOnly).
        public static int CheckIfStateOrProvince(string s, bool StatesOnly)
        {
            // The match is exact and case-sensitive, so "oh" gives 0 when called directly.
            if (Array.IndexOf(USStates, s) > -1) return 1;
            if (!StatesOnly && Array.IndexOf(CanadianProvinces, s) > -1) return 2;
            return 0;
        }

        public static string BandFromFrequency(string frequency)
        {
            double MHz;
            // The invariant culture reads "14.025" with a dot whatever the machine's locale, and
            // text that does not parse gives "".
            if (!double.TryParse(frequency, NumberStyles.Float, CultureInfo.InvariantCulture, out MHz)) return "";

            for (int i = 0; i < Bands.Length; i++)
            {
                // The first range that holds the value wins: 14.025 falls in 14.0–14.35 and gives
                // "20", while 14.5 matches no range and gives "".
                if (MHz >= BandLow[i] && MHz <= BandHigh[i]) return Bands[i];
            }
            return "";
        }
    }
}
