/*
 * Finds every case-insensitive match of a pattern in the input and returns the matched texts as an
 * array, or null when nothing matches.
 */
using System;
using System.Text.RegularExpressions;

namespace SQLAdministration
{
    class StringClass
    {
        public static string[] MatchRegEx(string aInput, string aRegEx)
        {
            string result = "";

            Regex MyRegEx = new Regex(aRegEx, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            for (Match M = MyRegEx.Match(aInput); M.Success; M = M.NextMatch())
            {
                int myIndex = M.Index;
                int myLength = M.Length;
                // Matches are joined with '|' and split again, so a match containing '|' comes
                // back as several pieces, e.g. pattern a\|b on "a|b" gives "a" and "b".
                if (result.Length > 0)
                    result += "|" + aInput.Substring(myIndex, myLength);
                else
                    result = aInput.Substring(myIndex, myLength);
            }

            if (result.Length > 0)
            {
                string[] StringList = result.Split('|');
                return StringList;
            }
            return null;
        }

    }
}
