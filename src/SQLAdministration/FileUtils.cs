/*
 * Reads and writes the servers XML file in the working path. The file has a Servers root with one
 * Server element per server, carrying Name, User, ProtectedPassword and FullAccess attributes.
 * Passwords are saved through ProtectedData with CurrentUser scope and Base64 encoded, so only the
 * same Windows user reads them back. On reading, a plain Password attribute is accepted when no
 * protected one is present. FindServer looks up an entry by case-insensitive name, and PingServer
 * tests the host part of a server name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace SQLAdministration
{
    // The servers file: the servers the program administers, with their login (the password protected for the Windows user).
    class FileUtils
    {
        /// <summary>
        /// A path under the common application data folder; it differs from the one
        /// GetServerFileName returns.
        /// </summary>
        public static string fOldserverFile = Application.CommonAppDataPath + "\\SQLAdmin\\Servers.xml";

        public static string GetServerFileName()
        {
            return UserSettingsU.GetWorkingPath() + "\\Servers.xml";
        }

        // - Read the servers file; without it the list is null (no servers configured) unless aEmptyIfMissing
        public static List<ServerItem> LoadServers(bool aEmptyIfMissing)
        {
            string fn = GetServerFileName();
            if (!File.Exists(fn))
                return aEmptyIfMissing ? new List<ServerItem>() : null;

            List<ServerItem> lList = new List<ServerItem>();
            XmlDocument doc = new XmlDocument();
            doc.Load(fn);
            foreach (XmlNode eNode in doc.SelectNodes("/Servers/Server"))
            {
                ServerItem lItem = new ServerItem(Attribute(eNode, "Name"), Attribute(eNode, "User"), Password(eNode));
                // Only "N", in any case, turns access off; a missing attribute reads as "" and so
                // means full access.
                lItem.FullAccess = !Attribute(eNode, "FullAccess").ToUpper().Equals("N");
                lList.Add(lItem);
            }
            return lList;
        }

        private static string Attribute(XmlNode aNode, string aName)
        {
            XmlAttribute lAtt = aNode.Attributes[aName];
            // A missing attribute gives "" rather than null, so callers can call ToUpper and
            // Length directly.
            return lAtt == null ? "" : lAtt.Value;
        }

        // - A servers file from before holds the password in plain text; one protected for another user gives none
        private static string Password(XmlNode aNode)
        {
            string lProtected = Attribute(aNode, "ProtectedPassword");
            if (lProtected.Length == 0)
                return Attribute(aNode, "Password");
            try
            {
                // Null entropy and CurrentUser scope must match SaveServers, or saved passwords
                // can no longer be read.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(lProtected), null, DataProtectionScope.CurrentUser));
            }
            catch (CryptographicException)
            {
                // A failed decryption loads the server with an empty password instead of failing
                // the whole file.
                return "";
            }
        }

        public static void SaveServers(List<ServerItem> aList)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Servers></Servers>");
            foreach (ServerItem c in aList)
            {
                XmlElement lNode = doc.CreateElement("Server");
                lNode.SetAttribute("Name", c.Server);
                lNode.SetAttribute("User", c.Username);
                // Every save writes the protected form, so a file read with a plain Password
                // attribute is converted on its next save.
                lNode.SetAttribute("ProtectedPassword", Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(c.Password), null, DataProtectionScope.CurrentUser)));
                lNode.SetAttribute("FullAccess", c.FullAccess ? "Y" : "N");
                doc.DocumentElement.AppendChild(lNode);
            }
            // The whole file is rewritten with just the entries in aList.
            doc.Save(GetServerFileName());
        }

        public static ServerItem FindServer(List<ServerItem> aList, string aServer)
        {
            if (aList != null)
                foreach (ServerItem c in aList)
                    if (c.Server.ToUpper().Equals(aServer.ToUpper()))
                        return c;
            return null;
        }

        // - Does the host of a server name ("host", "host\instance", "host,port") answer a ping?
        public static bool PingServer(string aServer)
        {
            // For example, "host\inst" and "host,1433" both become "host".
            string lHost = aServer.Split('\\', ',')[0].Trim();
            // "." and "(local)" mean this machine and cannot be pinged by name, so they become the
            // loopback address.
            if (lHost.Equals(".") || lHost.ToUpper().Equals("(LOCAL)"))
                lHost = "127.0.0.1";
            try
            {
                using (Ping lPing = new Ping())
                {
                    // The ping waits 1000 ms; a timeout or an exception, for example an unknown
                    // host name, gives false.
                    return lPing.Send(lHost, 1000).Status == IPStatus.Success;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
