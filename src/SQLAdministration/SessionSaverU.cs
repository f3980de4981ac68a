/*
 * Keeps key/value pairs in Session.xml beside the program, as Setting elements under Settings,
 * with the key in a Key attribute and the value as text. Lookup and change use UserSettingsU's
 * list helpers. Nothing is cached: each read parses the whole file, and each set reads it, changes
 * one key and writes all of it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace SQLAdministration
{
    // The saved session: keys with their values, kept like the user settings.
    class SessionSaverU
    {
        private static string fSessionFile = Application.StartupPath + "\\Session.xml";

        private static List<UserSettingsU.UserSetting> GetSessionList()
        {
            List<UserSettingsU.UserSetting> lst = new List<UserSettingsU.UserSetting>();
            // With no file the list is empty, so a lookup gives null and GetSessionSaverValue
            // gives an empty string.
            if (File.Exists(fSessionFile))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fSessionFile);
                foreach (XmlNode eNode in doc.SelectNodes("/Settings/Setting"))
                    lst.Add(new UserSettingsU.UserSetting(eNode.Attributes["Key"].Value, eNode.InnerText));
            }
            return lst;
        }

        public static UserSettingsU.UserSetting GetSessionSaverKey(string aKey)
        {
            return UserSettingsU.GetUserSettingsKey(GetSessionList(), aKey);
        }

        public static string GetSessionSaverValue(string aKey)
        {
            UserSettingsU.UserSetting lItem = GetSessionSaverKey(aKey);
            return lItem == null ? "" : lItem.Value;
        }

        public static UserSettingsU.UserSetting SetSessionSaverKey(string aKey, string aValue)
        {
            List<UserSettingsU.UserSetting> lst = GetSessionList();
            UserSettingsU.UserSetting lItem = UserSettingsU.SetUserSettingsKey(lst, aKey, aValue);

            XmlDocument doc = new XmlDocument();
            // The document is rebuilt from the list alone, so the file holds exactly the list's
            // entries, in its order.
            doc.LoadXml("<Settings></Settings>");
            foreach (UserSettingsU.UserSetting us in lst)
            {
                XmlElement lNode = doc.CreateElement("Setting");
                lNode.SetAttribute("Key", us.Key);
                lNode.InnerText = us.Value;
                doc.DocumentElement.AppendChild(lNode);
            }
            // - Values hold '\r' separators: keep them as entities
            XmlWriterSettings lSettings = new XmlWriterSettings();
            lSettings.NewLineHandling = NewLineHandling.Entitize;
            using (XmlWriter w = XmlWriter.Create(fSessionFile, lSettings))
                doc.Save(w);
            return lItem;
        }
    }
}
