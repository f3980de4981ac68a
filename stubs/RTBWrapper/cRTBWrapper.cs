// Stand-in for the third-party RTBWrapper library (RichTextBox syntax colouring), which no registry serves.
// Only the members the SQL window calls: bind, rtfSyntax.add and colorDocument.
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RTBWrapper
{
    public class cRTBWrapper
    {
        public class cSyntax
        {
            internal List<KeyValuePair<Regex, Color>> fRules = new List<KeyValuePair<Regex, Color>>();

            // - A keyword (whole word) or a regular expression, coloured with an ARGB colour
            public void add(string aPattern, bool aIsRegex, bool aIgnoreCase, int aColor)
            {
                string lPattern = aIsRegex ? aPattern : @"\b" + Regex.Escape(aPattern) + @"\b";
                RegexOptions lOptions = RegexOptions.Multiline | (aIgnoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
                fRules.Add(new KeyValuePair<Regex, Color>(new Regex(lPattern, lOptions), Color.FromArgb(aColor)));
            }
        }

        public cSyntax rtfSyntax = new cSyntax();
        private RichTextBox fBox;

        public void bind(RichTextBox aBox)
        {
            fBox = aBox;
        }

        public void colorDocument()
        {
            if (fBox == null)
                return;
            int lStart = fBox.SelectionStart;
            int lLength = fBox.SelectionLength;
            string lText = fBox.Text;
            fBox.SelectAll();
            fBox.SelectionColor = fBox.ForeColor;
            foreach (KeyValuePair<Regex, Color> c in rtfSyntax.fRules)
                foreach (Match m in c.Key.Matches(lText))
                {
                    fBox.Select(m.Index, m.Length);
                    fBox.SelectionColor = c.Value;
                }
            fBox.Select(lStart, lLength);
        }
    }
}
