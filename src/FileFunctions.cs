/*
 * Reads a text file as Latin-1, so every byte maps to one character, and returns its lines,
 * optionally without blank or whitespace-only ones.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZalleDor
{
    public static class FileFunctions
    {
        public static List<string> ReadAsciiFile(string filePath, bool RemoveBlankLines)
        {
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(filePath, Encoding.GetEncoding("ISO-8859-1")))
            {
                if (RemoveBlankLines && line.Trim().Length == 0) continue;
                lines.Add(line);
            }
            return lines;
        }
    }
}
