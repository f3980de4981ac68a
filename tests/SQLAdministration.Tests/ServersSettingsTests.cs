/*
 * These tests drive the Servers window, MainForm's session menu items, the settings dialog and
 * AutoUpdate through their private fields and handlers, reached by reflection. They check what
 * each of these writes to the servers file and the user settings, or, for sessions, which windows
 * come back. The "files" collection keeps them in one group with the other tests that use these
 * files. Each test deletes or resets the files it changes: the servers file, a temporary settings
 * file and an update folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SQLAdministration;
using Xunit;

namespace SQLAdministration.Tests
{
    // Servers window, sessions, settings dialog and the update check, through the program's own code.
    [Collection("files")]
    public class ServersSettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. It sets
        /// Program.NotiFyServer and Program.FullServerList only when they are null, so values left
        /// by earlier tests stay in place.
        /// </summary>
        public ServersSettingsTests()
        {
            if (Program.NotiFyServer == null)
                Program.NotiFyServer = new Subject();
            if (Program.FullServerList == null)
                Program.FullServerList = new DatabaseList();
        }

        /// <summary>
        /// Reads a private instance field, such as a form's control, by name. GetField returns null
        /// for an unknown name, so a misspelt name fails here with a NullReferenceException.
        /// </summary>
        private static T Field<T>(object aForm, string aName)
        {
            return (T)aForm.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aForm);
        }

        /// <summary>
        /// Invokes a private event handler with a null sender and EventArgs.Empty, the two
        /// arguments a Click handler takes.
        /// </summary>
        private static void Call(object aForm, string aName)
        {
            aForm.GetType().GetMethod(aName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aForm, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void ServersFAddsChangesAndRemovesInTheServersFile()
        {
            // Starts with no servers file, so the counts below begin from zero.
            File.Delete(FileUtils.GetServerFileName());
            using (ServersF lForm = new ServersF())
            {
                lForm.Show();
                Field<TextBox>(lForm, "ServerTB").Text = "127.0.0.1,1";
                Field<TextBox>(lForm, "UserTB").Text = "sa";
                Field<TextBox>(lForm, "PasswordTB").Text = "pw";
                Call(lForm, "SaveBtn_Click");
                // After NewBtn, the next save adds a second server instead of changing the first,
                // as the count of 2 shows.
                Call(lForm, "NewBtn_Click");
                Field<TextBox>(lForm, "ServerTB").Text = "NoSuchHost\\Inst";
                Field<TextBox>(lForm, "UserTB").Text = "Trusted";
                Field<CheckBox>(lForm, "FullAccessCB").Checked = false;
                Call(lForm, "SaveBtn_Click");

                // LoadServers reads back what the form saved, with both entries.
                List<ServerItem> lList = FileUtils.LoadServers(false);
                Assert.Equal(2, lList.Count);
                Assert.Equal("pw", FileUtils.FindServer(lList, "127.0.0.1,1").Password);
                // The password reads back as "pw", but the file does not contain it as the quoted
                // text "pw".
                Assert.DoesNotContain("\"pw\"", File.ReadAllText(FileUtils.GetServerFileName()));
                // A lower-case lookup finds the server that was typed as "NoSuchHost\\Inst".
                Assert.Equal("Trusted", FileUtils.FindServer(lList, "nosuchhost\\inst").Username);
                Assert.False(FileUtils.FindServer(lList, "nosuchhost\\inst").FullAccess);

                // - The selected server is changed, not added again
                ListView lServers = Field<ListView>(lForm, "ServersLV");
                lServers.Items[0].Selected = true;
                Field<TextBox>(lForm, "UserTB").Text = "admin";
                Call(lForm, "SaveBtn_Click");
                lList = FileUtils.LoadServers(false);
                Assert.Equal(2, lList.Count);
                Assert.Equal("admin", FileUtils.FindServer(lList, "127.0.0.1,1").Username);

                lServers.Items[1].Selected = true;
                Call(lForm, "RemoveBtn_Click");
                lList = FileUtils.LoadServers(false);
                Assert.Single(lList);
                Assert.Null(FileUtils.FindServer(lList, "nosuchhost\\inst"));
            }
            File.Delete(FileUtils.GetServerFileName());
        }

        [Fact]
        public void SessionSaveThenLoadBringsBackTwoWindows()
        {
            // With no servers file, ServersF opens with an empty list.
            File.Delete(FileUtils.GetServerFileName());
            using (MainForm lMain = new MainForm())
            {
                ServersF lServers = new ServersF();
                lServers.MdiParent = lMain;
                lServers.Text = "Servers";
                lServers.Show();
                ExtServersF lExt = new ExtServersF();
                lExt.MdiParent = lMain;
                lExt.Text = "Servers (extended)";
                lExt.Show();

                // Save writes the open MDI children to the session. Load then rebuilds them as new
                // instances, in the same order and with their titles, and the two old windows are
                // not kept beside them, as the count of 2 shows.
                Call(lMain, "saveToolStripMenuItem_Click");
                Call(lMain, "loadToolStripMenuItem_Click");

                Form[] lChildren = lMain.MdiChildren;
                Assert.Equal(2, lChildren.Length);
                Assert.IsType<ServersF>(lChildren[0]);
                Assert.NotSame(lServers, lChildren[0]);
                Assert.Equal("Servers", lChildren[0].Text);
                Assert.IsType<ExtServersF>(lChildren[1]);
                Assert.Equal("Servers (extended)", lChildren[1].Text);
            }
        }

        [Fact]
        public void SettingsAreSavedAndAnImportedFileIsShown()
        {
            // A unique temporary file, so the import reads only what this test writes.
            string lFile = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(lFile, "<Settings></Settings>");
            // After an empty settings file is imported, the dialog shows syntax highlighting
            // checked, so a missing key leaves that box on.
            UserSettingsU.ImportUserSettingsFile(lFile);
            using (UserSettingsD lDialog = new UserSettingsD())
            {
                Assert.True(Field<CheckBox>(lDialog, "SQLUseSyntaxHighLightCB").Checked);
                Field<CheckBox>(lDialog, "MinimizeOnCloseCB").Checked = true;
                Field<TextBox>(lDialog, "TimeOutTB").Text = "5";
                Field<TextBox>(lDialog, "UpdateLocationTB").Text = "/tmp/updates";
                // OK writes the dialog's values to the settings list, which is read back below as
                // "Y"/"N" flags and plain strings.
                Call(lDialog, "OKBtn_Click");
            }
            List<UserSettingsU.UserSetting> lList = UserSettingsU.GetUserSettingsList();
            Assert.Equal("Y", UserSettingsU.GetUserSettingsKey(lList, "MinimizeOnClose").Value);
            // SaveSessionOnClose was never touched, but the dialog still saved it as "N". Font has
            // no key at all.
            Assert.Equal("N", UserSettingsU.GetUserSettingsKey(lList, "SaveSessionOnClose").Value);
            Assert.Equal("Y", UserSettingsU.GetUserSettingsKey(lList, "SQLUseSyntaxHighLight").Value);
            Assert.Equal("5", UserSettingsU.GetUserSettingsKey(lList, "ServerConnectionTimeOut").Value);
            Assert.Equal("/tmp/updates", UserSettingsU.GetUserSettingsKey(lList, "UpdateLocation").Value);
            Assert.Null(UserSettingsU.GetUserSettingsKey(lList, "Font"));

            // Keys are given once as "key" and once as "Key", and the values as "y" and "N". The
            // assertions show that both are applied.
            File.WriteAllText(lFile, "<Settings><Setting key=\"SaveSessionOnClose\">y</Setting><Setting Key=\"SQLUseSyntaxHighLight\">N</Setting></Settings>");
            UserSettingsU.ImportUserSettingsFile(lFile);
            using (UserSettingsD lDialog = new UserSettingsD())
            {
                Assert.True(Field<CheckBox>(lDialog, "SaveSessionOnCloseCB").Checked);
                // MinimizeOnClose, saved as "Y" above, is off after this import, so an import
                // replaces the earlier settings rather than merging with them. With no time-out
                // key, the dialog shows "2".
                Assert.False(Field<CheckBox>(lDialog, "MinimizeOnCloseCB").Checked);
                Assert.False(Field<CheckBox>(lDialog, "SQLUseSyntaxHighLightCB").Checked);
                Assert.Equal("2", Field<TextBox>(lDialog, "TimeOutTB").Text);
            }
            // Re-imports an empty file so later tests start from the same settings.
            File.WriteAllText(lFile, "<Settings></Settings>");
            UserSettingsU.ImportUserSettingsFile(lFile);
            File.Delete(lFile);
        }

        [Fact]
        public void UpdateIsOfferedAndCopiedOnlyForANewerVersion()
        {
            // An update folder holding setup.sh and an info.xml, which AutoUpdate reads as the
            // version on offer.
            string lFolder = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(lFolder);
            File.WriteAllText(Path.Combine(lFolder, "setup.sh"), "#!/bin/sh\n");
            // The template's {0} takes the version written to info.xml.
            string lInfo = "<Info><Version>{0}</Version><ReleaseDate>2026-01-01</ReleaseDate><FileName>setup.sh</FileName><FileSize>10</FileSize></Info>";
            try
            {
                // The same version as the running assembly is not offered.
                File.WriteAllText(Path.Combine(lFolder, "info.xml"), string.Format(lInfo, AssemblyInfo.AssemblyVersion));
                Assert.False(Tools.AutoUpdate.IsNewVersionAvailable(AssemblyInfo.AssemblyVersion, lFolder, true, AssemblyInfo.AssemblyTitle));
                // The assertion expects this version not to count as newer.
                File.WriteAllText(Path.Combine(lFolder, "info.xml"), string.Format(lInfo, "1.0.11.9"));
                Assert.False(Tools.AutoUpdate.IsNewVersionAvailable(AssemblyInfo.AssemblyVersion, lFolder, true, AssemblyInfo.AssemblyTitle));

                // A newer version is offered. Execute then copies the setup file, and
                // GetUpdateFile returns a path that contains the new version and exists.
                File.WriteAllText(Path.Combine(lFolder, "info.xml"), string.Format(lInfo, "1.0.13.0"));
                Assert.True(Tools.AutoUpdate.IsNewVersionAvailable(AssemblyInfo.AssemblyVersion, lFolder, true, AssemblyInfo.AssemblyTitle));
                Tools.AutoUpdate.Execute(AssemblyInfo.AssemblyVersion, lFolder, true, AssemblyInfo.AssemblyTitle);
                string lCopy = Tools.AutoUpdate.GetUpdateFile(lFolder, AssemblyInfo.AssemblyTitle);
                Assert.Contains("1.0.13.0", lCopy);
                Assert.True(File.Exists(lCopy));
                // - No update location: no update file
                Assert.Equal("", Tools.AutoUpdate.GetUpdateFile(lFolder + "-missing", AssemblyInfo.AssemblyTitle));
            }
            finally
            {
                // Removes the update folder even if an assertion fails.
                Directory.Delete(lFolder, true);
            }
        }
    }
}
