using System.Collections.Generic;

namespace ZalleDor
{
    public static class StringFunctions
    {
        // Splits a line at its commas; a field in double quotes may hold commas, and loses its quotes.
        public static List<string> ParseCommaDelimitedData(string line)
        {
            List<string> fields = new List<string>();
            string field = "";
            bool inQuotes = false;

            foreach (char c in line)
            {
                if (c == '"')
                {
                    inQuotes = !inQuotes;
                }
                else if (c == ',' && !inQuotes)
                {
                    fields.Add(field);
                    field = "";
                }
                else
                {
                    field += c;
                }
            }
            fields.Add(field);
            return fields;
        }
    }
}
