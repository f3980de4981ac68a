/*
 * Stores the pairs in UserReplace.xml beside the program as Replace elements under Settings, each
 * with Index, From and To attributes. Every call loads the file anew, starting from an empty
 * Settings document when the file is missing. Every set saves the whole document at once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace SQLAdministration
{
    // The ten user replace pairs of the SQL window (Ctrl+1 .. Ctrl+0).
    class UserReplaceU
    {
        private static string fReplaceFile = Application.StartupPath + "\\UserReplace.xml";

        public class Replace
        {
            public string From = "";
            public string To = "";

            public Replace(string aFrom, string aTo)
            {
                From = aFrom;
                To = aTo;
            }
        }

        private static XmlDocument LoadFile()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(fReplaceFile))
                doc.Load(fReplaceFile);
            else
                doc.LoadXml("<Settings></Settings>");
            return doc;
        }

        // - The pair with index 1..10, null when it isn't defined
        public static Replace GetReplaceKey(int aIndex)
        {
            XmlNode lNode = LoadFile().SelectSingleNode("/Settings/Replace[@Index='" + aIndex.ToString() + "']");
            // An empty From counts as undefined, so clearing From switches the key off while its
            // element stays in the file.
            if (lNode == null || lNode.Attributes["From"].Value.Length == 0)
                return null;
            return new Replace(lNode.Attributes["From"].Value, lNode.Attributes["To"].Value);
        }

        public static void SetReplaceKey(int aIndex, string aFrom, string aTo)
        {
            XmlDocument doc = LoadFile();
            XmlElement lNode = doc.SelectSingleNode("/Settings/Replace[@Index='" + aIndex.ToString() + "']") as XmlElement;
            // The first set of an index creates its element and later sets overwrite its
            // attributes, so this method never gives one index two elements.
            if (lNode == null)
            {
                lNode = doc.CreateElement("Replace");
                lNode.SetAttribute("Index", aIndex.ToString());
                doc.DocumentElement.AppendChild(lNode);
            }
            lNode.SetAttribute("From", aFrom);
            lNode.SetAttribute("To", aTo);
            // Each call writes the file, so the dialog's OK loads and saves it ten times.
            doc.Save(fReplaceFile);
        }
    }
}
