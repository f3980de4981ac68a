using System;
using System.IO;
using System.Net;
using System.Xml;

namespace Tools
{
    ///<summary>
    /// A class that defines information about the update
    ///</summary>
    public class Info
    {
        /// <summary>
        /// The version number of the update
        /// </summary>
        public string Version;
        /// <summary>
        /// The release date of the update
        /// </summary>
        public string ReleaseDate;
        /// <summary>
        /// The file name of the update (relative to the UpdateLocation path)
        /// </summary>
        public string FileName;
        /// <summary>
        /// The size of the update
        /// </summary>
        public int FileSize;
    }

    ///<summary>
    /// Class to update the application from a web site or a network share
    ///</summary>
    public static class AutoUpdate
    {
        ///<summary>
        /// Defines where to get the update file from
        ///</summary>
        private enum UpdateType { None, Web, Network }

        /// <summary>
        /// The name of the xml file that has the info about the update
        /// </summary>
        private const string infoXml = "info.xml";
        /// <summary>
        /// The folder name that holds information about the automatic update
        /// </summary>
        private const string autoUpdate = "AutoUpdate";

        /// <summary>
        /// Reads the XML document from the web site that has information about the update
        /// </summary>
        /// <param name="url">The location of the XML document</param>
        /// <returns>An <see cref="XmlDocument"/> object with the update information that was read from the web</returns>
        private static XmlDocument GetInfoDocumentWeb(string url)
        {
            // Any network or HTTP failure while opening the document surfaces as a WebException to
            // the caller.
            using (WebClient Client = new WebClient())
            {
                using (Stream XmlReaderStream = Client.OpenRead(url + '/' + infoXml))
                {
                    XmlDocument Document = new XmlDocument();
                    // A null resolver keeps Load from fetching external DTDs or entities that the
                    // document refers to.
                    Document.XmlResolver = null;
                    Document.Load(XmlReaderStream);
                    return Document;
                }
            }
        }

        /// <summary>
        /// Reads the XML document from the file system that has information about the update
        /// </summary>
        /// <param name="path">The path to the XML document</param>
        /// <returns>An <see cref="XmlDocument"/> object with the update information that was read from the file system</returns>
        private static XmlDocument GetInfoDocumentFile(string path)
        {
            using (FileStream XmlReaderStream = new FileStream(path + '\\' + infoXml, FileMode.Open, FileAccess.Read))
            {
                XmlDocument Document = new XmlDocument();
                // As with the web document, external DTDs and entities are not resolved.
                Document.XmlResolver = null;
                Document.Load(XmlReaderStream);
                return Document;
            }
        }

        /// <summary>
        /// Gets the information about the update from the XML document
        /// </summary>
        /// <param name="document">The XML document that has information about the update</param>
        /// <returns>An <see cref="Info"/> object that contains information about the udpate</returns>
        private static Info GetInfo(XmlDocument document)
        {
            // A missing element leaves its field at null or 0. A FileSize that is not an integer
            // throws FormatException or OverflowException.
            Info UpdateInfo = new Info();

            XmlNode node = document.SelectSingleNode("/Info/Version");
            if (node != null) UpdateInfo.Version = node.InnerText;
            node = document.SelectSingleNode("/Info/ReleaseDate");
            if (node != null) UpdateInfo.ReleaseDate = node.InnerText;
            node = document.SelectSingleNode("/Info/FileName");
            if (node != null) UpdateInfo.FileName = node.InnerText;
            node = document.SelectSingleNode("/Info/FileSize");
            if (node != null) UpdateInfo.FileSize = Convert.ToInt32(node.InnerText);

            return UpdateInfo;
        }

        /// <summary>
        /// Checks the update information if there is a new version of the application avaliable
        /// </summary>
        /// <param name="currentVersion">The current version of the application</param>
        /// <param name="info">An <see cref="Info"/> object that has information about the application update</param>
        /// <returns>Returns true if there is a new version av aliable, false if not.</returns>
        private static bool IsNewVersionAvailable(string currentVersion, Info info)
        {
            // Versions compare numerically per component, so "1.10" is newer than "1.9". A missing
            // component counts as lower, so "1.2" is older than "1.2.0". A null or malformed
            // version throws.
            Version Current = new Version(currentVersion);
            Version New = new Version(info.Version);
            return Current < New;
        }

        /// <summary>
        /// The name the update gets in the download folder: the file name alone, so that it stays in that folder
        /// </summary>
        /// <param name="info">An <see cref="Info"/> object that has information about the application update</param>
        private static string LocalFileName(Info info)
        {
            // Backslashes become slashes so that GetFileName drops any folder part on every
            // platform. For example, "sub\setup.msi" or "../setup.msi" gives "setup.msi", which
            // keeps the file inside the download folder.
            return Path.GetFileName(info.FileName.Replace('\\', '/'));
        }

        /// <summary>
        /// Downloads the application files from the webservice on the local computer
        /// </summary>
        /// <param name="updatePath"></param>
        /// <param name="downloadPath"></param>
        /// <param name="info"></param>
        private static int DownloadFileWeb(string updatePath, string downloadPath, Info info)
        {
            // The remote URL keeps FileName with its folders, while the local copy gets the bare
            // name from LocalFileName.
            string url = updatePath + '/' + info.FileName;
            string fullFilename = downloadPath + '\\' + LocalFileName(info);

            int iRead = 0;

            WebRequest webRequest = WebRequest.Create(url);
            if (webRequest != null)
            {
                using (WebResponse webResponse = webRequest.GetResponse())
                {
                    if (webResponse != null)
                    {
                        using (Stream fileReader = webResponse.GetResponseStream())
                        {
                            // File.Create overwrites a file of the same name.
                            using (Stream fileWriter = File.Create(fullFilename))
                            {
                                byte[] dataArray = new byte[1024];
                                int dataSize;
                                do
                                {
                                    // Read may return fewer than 1024 bytes, so only dataSize
                                    // bytes are written. A final read of 0 ends the loop after an
                                    // empty write, and the total returned is the number of bytes
                                    // written.
                                    dataSize = fileReader.Read(dataArray, 0, dataArray.Length);
                                    fileWriter.Write(dataArray, 0, dataSize);
                                    iRead += dataSize;
                                } while (dataSize > 0);
                            }
                        }
                    }
                }
            }
            return iRead;
        }

        /// <summary>
        /// Downloads the application files from a file system on the local computer
        /// </summary>
        /// <param name="updatePath"></param>
        /// <param name="downloadPath"></param>
        /// <param name="info"></param>
        private static int DownloadFileNetwork(string updatePath, string downloadPath, Info info)
        {
            // This is the same split as the web download: the source may include subfolders, but
            // the target is the bare file name. An existing target is overwritten.
            string sourceFile = updatePath + '\\' + info.FileName;
            string targetFile = downloadPath + '\\' + LocalFileName(info);

            File.Copy(sourceFile, targetFile, true);

            FileInfo iFileInfo = new FileInfo(targetFile);

            return (int)iFileInfo.Length;
        }

        /// <summary>
        /// Tests if there is a new version of the program available
        /// </summary>
        /// <param name="currentVersion">The current version of the program</param>
        /// <param name="updatePath">The path to update, this can be web or a network share</param>
        /// <param name="silent">Not used</param>
        /// <param name="applicationName">The name of the application</param>
        /// <returns></returns>
        public static bool IsNewVersionAvailable(string currentVersion, string updatePath, bool silent, string applicationName)
        {
            // Every failure gives false, including an unreachable source, bad XML, or a missing or
            // malformed Version. So false does not tell "no update" apart from "check failed".
            try
            {
                // Find out how to get the update information (web, network or none at all)
                UpdateType updateType = UpdateType.None;
                Info info = null;

                // If the location path has a web path
                if (Uri.IsWellFormedUriString(updatePath, UriKind.Absolute))
                {
                    // An absolute, well-formed URI takes the web path; anything else is tried as a
                    // directory.
                    updateType = UpdateType.Web;
                    XmlDocument document = GetInfoDocumentWeb(updatePath);
                    info = GetInfo(document);
                }
                    // If the location path has a network path
                else if (Directory.Exists(updatePath))
                {
                    updateType = UpdateType.Network;
                    XmlDocument document = GetInfoDocumentFile(updatePath);
                    info = GetInfo(document);
                }

                // Check if there was any source from where to get the update information
                if (updateType == UpdateType.None || info == null) return false;

                // Check if there is a new update to the files
                return IsNewVersionAvailable(currentVersion, info);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the application update file
        /// </summary>
        /// <param name="updatePath"></param>
        /// <param name="applicationName"></param>
        /// <returns></returns>
        public static string GetUpdateFile(string updatePath, string applicationName)
        {
            // Unlike IsNewVersionAvailable, nothing is caught here, so read and parse errors reach
            // the caller.
            Info info = null;

            // If the location path has a web path
            if (Uri.IsWellFormedUriString(updatePath, UriKind.Absolute))
            {
                XmlDocument document = GetInfoDocumentWeb(updatePath);
                info = GetInfo(document);
            }
                // If the location path has a network path
            else if (Directory.Exists(updatePath))
            {
                XmlDocument document = GetInfoDocumentFile(updatePath);
                info = GetInfo(document);
            }
            // The result is empty when updatePath is neither a URI nor an existing directory.
            if (info == null) return "";
            // This is the folder Execute downloads into, plus the bare file name. For example,
            // temp "C:\Temp\", application "App", version "2.1" and FileName "pkg\App.msi" give
            // "C:\Temp\App\AutoUpdate\2.1\App.msi". The file is not checked to exist.
            return Path.GetTempPath() + applicationName + @"\" + autoUpdate + @"\" + info.Version + @"\" + LocalFileName(info);

        }



        /// <summary>
        /// Updates the application files
        /// </summary>
        /// <param name="currentVersion">The current version of the application</param>
        /// <param name="updatePath">The path to where the update is located</param>
        /// <param name="silent">Not used</param>
        /// <param name="applicationName">The name of the application being updates</param>
        public static void Execute(string currentVersion, string updatePath, bool silent, string applicationName)
        {
            // Every failure, including finding no source, is rethrown with updatePath in the
            // message and the original exception as the inner one.
            try
            {
                // Find out how to get the update information (web, network or none at all)
                UpdateType updateType = UpdateType.None;
                Info info = null;

                // If the location path has a web path
                if (Uri.IsWellFormedUriString(updatePath, UriKind.Absolute))
                {
                    updateType = UpdateType.Web;
                    XmlDocument document = GetInfoDocumentWeb(updatePath);
                    info = GetInfo(document);
                }
                    // If the location path has a network path
                else if (Directory.Exists(updatePath))
                {
                    updateType = UpdateType.Network;
                    XmlDocument document = GetInfoDocumentFile(updatePath);
                    info = GetInfo(document);
                }

                // Check if there was any source from where to get the update information
                if (updateType == UpdateType.None || info == null) throw new Exception("ToDo");

                // Check if there is a new update to the files
                if (IsNewVersionAvailable(currentVersion, info))
                {
                    // Create the update folder location and delete any files in it
                    string downloadPath = Path.GetTempPath() + applicationName + @"\" + autoUpdate + @"\" + info.Version;
                    // This runs only when a newer version exists. Removing the version folder
                    // first drops leftovers of an earlier attempt at the same version; Delete
                    // throws if a file in it is open.
                    if (Directory.Exists(downloadPath)) Directory.Delete(downloadPath, true);
                    Directory.CreateDirectory(downloadPath);

                    // Download and do any update work
                    switch (updateType)
                    {
                        case UpdateType.Web:
                            DownloadFileWeb(updatePath, downloadPath, info); break;
                        case UpdateType.Network:
                            DownloadFileNetwork(updatePath, downloadPath, info); break;
                        default: throw new Exception("ToDo");
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("Update from " + updatePath + " failed: " + e.Message, e);
            }
        }
    }
}
