/*
 * Keeps user settings as key/value pairs in UserSettings.xml in the application's startup folder.
 * The file has a Settings root with Setting elements that carry a Key attribute and the value as
 * inner text. Callers load the whole list, read or change entries in memory with the get and set
 * helpers, and write it all back with SaveUserSettingslist. Key lookups ignore case.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing;
using System.ComponentModel;


namespace SQLAdministration
{
	class UserSettingsU
	{
		private static string fLocalUserSettingsFile = Application.StartupPath + "\\UserSettings.xml";

		public class UserSetting
		{
			private string _value = "";
			private string _Key = "";

			public string Key
			{
				get { return _Key; }
				set { _Key = value; }
			}
			
			public string Value
			{
				get { return _value; }
				set { _value = value; }
			}
		
			public UserSetting(string aKey,string aValue)
			{
				_value = aValue;
				_Key = aKey;
			}
			
		}

		public static string GetWorkingPath()
		{
			return Application.StartupPath;
		}

		private static string GetUserSettingsFileName()
		{
			return fLocalUserSettingsFile;
		}

		public static void EnsureUserSettingsFile()
		{
			string fn = GetUserSettingsFileName();

			if (!File.Exists(fn))
			{
				// The file doesn't exist, lets create it:
				XmlDocument doc = new XmlDocument();
				// Creates an empty Settings root so later loads find valid XML with no entries.
				doc.LoadXml("<Settings></Settings>");

				doc.Save(fn);
			}
		
		}

		public static List<UserSetting> GetUserSettingsList()
		{
			List<UserSetting> lst = new List<UserSetting>();
			
			EnsureUserSettingsFile();
			XmlDocument doc = new XmlDocument();
			doc.Load(GetUserSettingsFileName());

			XmlNodeList lstNodes = doc.SelectNodes("/Settings/Setting");

			foreach (XmlNode eNode in lstNodes)
			{
				string aKey = "";
				XmlAttributeCollection atts = eNode.Attributes;
				foreach (XmlAttribute att in atts)
				{
					// The attribute name is matched case-insensitively. A Setting without one gets
					// the key "".
					if (att.Name.ToUpper().Equals("KEY"))
						aKey = att.Value;
				}

				lst.Add(new UserSetting(aKey, eNode.InnerText));
			} 

			return lst;
		}

		/// <summary>
		/// Returns the first entry whose key matches ignoring case, or null when none does.
		/// </summary>
		public static UserSetting GetUserSettingsKey(List<UserSetting> lst, string aKey)
		{
			foreach (UserSetting us in lst)
			{
				if (us.Key.ToUpper().Equals(aKey.ToUpper()))
				{
					return us;
				}
			}
		
			return null;
		
		}

		/// <summary>
		/// Every entry with a matching key gets the new value, and the last match is returned. A
		/// new entry is appended only when none matched. The file is unchanged until the list is
		/// saved.
		/// </summary>
		public static UserSetting SetUserSettingsKey(List<UserSetting> lst, string aKey,string aValue)
		{
			UserSetting exitem = null;
			
			foreach (UserSetting us in lst)
			{
				if (us.Key.ToUpper().Equals(aKey.ToUpper()))
				{
					exitem = us;
					exitem.Value = aValue;
				}
			}

			if (exitem == null)
			{
				exitem = new UserSetting(aKey,aValue); 
				lst.Add(exitem);
			}

			return exitem;
		}

		/// <summary>
		/// Rebuilds the file from scratch, so entries missing from aList are dropped from disk.
		/// </summary>
		public static void SaveUserSettingslist(List<UserSetting> aList)
		{
			String fn = GetUserSettingsFileName();
			
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<Settings></Settings>");

			foreach (UserSetting us in aList)
			{
				XmlNode newNode = doc.CreateElement("Setting");
				XmlAttribute newKey = doc.CreateAttribute("Key");

				newKey.Value = us.Key.ToString();
				newNode.InnerText = us.Value ;

				newNode.Attributes.Append(newKey);

				doc.DocumentElement.AppendChild(newNode);
			}
			
			doc.Save(fn);
		}

		/// <summary>
		/// Replaces the settings file with a copy of anewfile. If anewfile does not exist, nothing
		/// happens.
		/// </summary>
		public static void ImportUserSettingsFile(string anewfile)
		{
			if (File.Exists(anewfile))
			{
				string fn = GetUserSettingsFileName();
				if (File.Exists(fn))
					File.Delete(fn);

				File.Copy(anewfile, fn);
			}
		}

		/// <summary>
		/// Overwrites anewfile with a copy of the current settings file.
		/// </summary>
		public static void ExportUserettingsFile(string anewfile)
		{
			if (File.Exists(anewfile))
				File.Delete(anewfile);

			File.Copy(GetUserSettingsFileName(), anewfile);
		}

        /// <summary>
        /// Parses using the standard Font type converter, for example "Arial, 9pt".
        /// </summary>
        public static Font FontFromString(string aFontStr)
        {
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));
            Font font = (Font)converter.ConvertFromString(aFontStr);

            return font;
        }
	}

}
