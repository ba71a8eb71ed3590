using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    internal class CountryList
    {
        public static int countryCounter = 0;
        public static string[] countryPrefix = new string[2000];
        public static string[] countryName = new string[2000];
        public static string[] countryContinent = new string[2000];
        public static string[] countryCQZone = new string[2000];
        public static string[] countryITUZone = new string[2000];

        // arrlpre3.txt: prefix, country, continent, CQ zone, ITU zone; one prefix a line.
        public static void OpenCountryListFile(string filePath)
        {
            countryCounter = 0;
            try
            {
                foreach (string strLine in FileFunctions.ReadAsciiFile(filePath, true))
                {
                    List<string> words = StringFunctions.ParseCommaDelimitedData(strLine);
                    countryPrefix[countryCounter] = words[0];
                    countryName[countryCounter] = words[1];
                    countryContinent[countryCounter] = words[2];
                    countryCQZone[countryCounter] = words[3];
                    countryITUZone[countryCounter] = words[4];
                    countryCounter++;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\nError processing country file: " + filePath);
            }
        }

        // Finds the longest prefix in prefixes[0..lastIndex] that starts the call: foundStart 1, iStart its
        // index, iStop the last index of the lines of the same country that follow it.
        public static void CountryLookup(string call, string[] prefixes, int lastIndex, ref int iStart, ref int iStop, ref byte foundStart)
        {
            foundStart = 0;
            int longest = 0;
            for (int i = 0; i <= lastIndex; i++)
            {
                if (prefixes[i].Length > longest && call.StartsWith(prefixes[i], StringComparison.OrdinalIgnoreCase))
                {
                    longest = prefixes[i].Length;
                    iStart = i;
                    foundStart = 1;
                }
            }
            if (foundStart == 0) return;

            iStop = iStart;
            while (iStop < lastIndex && countryName[iStop + 1] == countryName[iStart]) iStop++;
        }

        // The WPX prefix: the call up to its last digit (N7ABC > N7, KH6XX > KH6, 2E0ABC > 2E0).
        public static string DeterminePrefix(string call)
        {
            int lastDigit = call.Length - 1;
            while (lastDigit >= 0 && !char.IsDigit(call[lastDigit])) lastDigit--;
            if (lastDigit < 0) return call.Substring(0, Math.Min(2, call.Length)) + "0";
            return call.Substring(0, lastDigit + 1);
        }
    }
}
