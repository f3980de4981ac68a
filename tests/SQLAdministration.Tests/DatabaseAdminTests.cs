using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SQLAdministration;
using SQLHelper;
using Xunit;

namespace SQLAdministration.Tests
{
    // Database administration: create, drop (in its window), properties, attach, backup/restore and owner information,
    // through the program's own classes.
    [Collection("standin")]
    public class DatabaseAdminTests
    {
        StandIn fStandIn;

        /// <summary>
        /// Creates the folder that the test databases and the backup file use, at its local
        /// location, so that file checks through Local can find them.
        /// </summary>
        public DatabaseAdminTests(StandIn aStandIn)
        {
            fStandIn = aStandIn;
            Directory.CreateDirectory(fStandIn.Local(@"C:\DBAdmin"));
        }

        private ServerItem Instance()
        {
            return new ServerItem(fStandIn.Server, StandIn.User, StandIn.Password);
        }

        /// <summary>
        /// Searches child controls recursively and takes the first match; a missing name throws
        /// rather than returning null.
        /// </summary>
        private static T Ctl<T>(Form aForm, string aName) where T : Control
        {
            return (T)aForm.Controls.Find(aName, true)[0];
        }

        /// <summary>
        /// Reads a private instance field by reflection, for controls the form does not expose as
        /// public members.
        /// </summary>
        private static T Field<T>(object aObject, string aName)
        {
            return (T)aObject.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aObject);
        }

        private DatabaseD MakeD(DatabaseD.State aState)
        {
            DatabaseD lForm = new DatabaseD();
            lForm.Server = fStandIn.Server;
            lForm.Username = StandIn.User;
            lForm.Password = StandIn.Password;
            lForm.Editstate = aState;
            return lForm;
        }

        // - DatabaseD and DatabaseFrm show an error in MessageInfoF (modal): close it and fail with its messages;
        //   a question (a MessageBox, under Mono a modal Form too) is answered Yes
        private static void NoMessages(System.Action aAction)
        {
            string lShown = "";
            // A WinForms timer ticks on this thread's message loop, so it can still run while
            // aAction sits inside a modal dialog's loop.
            System.Windows.Forms.Timer lTimer = new System.Windows.Forms.Timer();
            lTimer.Interval = 200;
            lTimer.Tick += delegate
            {
                // Handles one dialog per tick: an error list is read and closed, and any other
                // modal form is answered Yes, which also closes it.
                foreach (Form c in Application.OpenForms)
                    if (c is MessageInfoF)
                    {
                        foreach (ListViewItem i in Ctl<ListView>(c, "MessageLV").Items)
                            lShown += i.SubItems[1].Text + "\n";
                        c.Close();
                        return;
                    }
                    else if (c.Modal)
                    {
                        c.DialogResult = DialogResult.Yes;
                        return;
                    }
            };
            lTimer.Start();
            try
            {
                aAction();
            }
            finally
            {
                // The timer stops before the assertion, so it cannot act on forms that a later
                // step opens.
                lTimer.Stop();
            }
            Assert.Equal("", lShown);
        }

        // - New database as DatabaseD makes it: data file unrestricted, log file restricted to 20 MB
        private void CreateDB(string aName)
        {
            DatabaseD lForm = MakeD(DatabaseD.State.Create);
            Ctl<TextBox>(lForm, "nametb").Text = aName;
            Ctl<TextBox>(lForm, "Datapath").Text = @"C:\DBAdmin\" + aName + "_data.mdf";
            Ctl<TextBox>(lForm, "LogPath").Text = @"C:\DBAdmin\" + aName + "_log.ldf";
            // With these sizes the test expects Databasestructure to report Datasize "3" and
            // Logsize "2".
            Ctl<NumericUpDown>(lForm, "datasizeud").Value = 3;
            Ctl<NumericUpDown>(lForm, "logsizeud").Value = 2;
            Ctl<RadioButton>(lForm, "datamfsufg").Checked = true;
            // The log maximum of 20 is read back later as Logmaxsize "20", and datamfsufg leaves
            // the data file at "-1".
            Ctl<NumericUpDown>(lForm, "logmfsrfgud").Value = 20;
            NoMessages(lForm.CreateDatabase);
        }

        private Databasestructure Files(string aName)
        {
            Databasestructure lDB = new Databasestructure();
            lDB.Server = Instance();
            lDB.Name = aName;
            lDB.GetDatabase();
            return lDB;
        }

        private void Exec(string aDatabase, string aSQL)
        {
            // The connection is disposed when the call ends; the command itself is not kept.
            using (SqlConnection lConn = DatabaseHelper.CreateConnection(fStandIn.Server, StandIn.User, StandIn.Password, aDatabase))
                DatabaseHelper.CreateCommand(lConn, aSQL).ExecuteNonQuery();
        }

        private object Scalar(string aDatabase, string aSQL)
        {
            using (SqlConnection lConn = DatabaseHelper.CreateConnection(fStandIn.Server, StandIn.User, StandIn.Password, aDatabase))
                return DatabaseHelper.CreateCommand(lConn, aSQL).ExecuteScalar();
        }

        [Fact]
        public void CreateFromDatabaseDValuesKeepsUnrestrictedAndRestrictedFilesAndDropDeletesThem()
        {
            CreateDB("DBA_Create");

            Databasestructure lDB = Files("DBA_Create");
            Assert.Equal(@"C:\DBAdmin\DBA_Create_data.mdf", lDB.Datafilename);
            Assert.Equal("DBA_Create_data", lDB.Dataname);
            Assert.Equal("3", lDB.Datasize);
            Assert.Equal("-1", lDB.Datamaxsize);
            Assert.Equal("DBA_Create_log", lDB.Logname);
            Assert.Equal("2", lDB.Logsize);
            Assert.Equal("20", lDB.Logmaxsize);
            Assert.True(File.Exists(fStandIn.Local(@"C:\DBAdmin\DBA_Create_data.mdf")));

            // - Drop in the Database administration window as MainForm opens it for the server; its list is reloaded
            //   from the servers file (saved with the stand-in), and selecting shows the owner information (pooled connections)
            DatabaseList lServerList = Program.FullServerList;
            // The current server list is saved to the servers file and replaced with an empty
            // DatabaseList, so the window has to load its list from that file. The finally block
            // restores the list and deletes the file.
            FileUtils.SaveServers(new List<ServerItem> { Instance() });
            Program.FullServerList = new DatabaseList();
            Form lMain = new Form();
            // DatabaseFrm is shown as an MDI child, so it needs a parent that is an MDI container.
            lMain.IsMdiContainer = true;
            try
            {
                lMain.Show();
                DatabaseFrm lForm = new DatabaseFrm();
                lForm.Server = fStandIn.Server;
                lForm.MdiParent = lMain;
                lForm.Show();
                ListView lList = Ctl<ListView>(lForm, "DBLV");
                foreach (ListViewItem c in lList.Items)
                    c.Selected = c.Text == "DBA_Create";
                // The drop confirmation is answered Yes by NoMessages. Afterwards the data file
                // must be gone and the reloaded list must still hold other databases, but not this
                // one.
                NoMessages(Field<ToolStripButton>(lForm, "Dropbtn").PerformClick);
                Assert.False(File.Exists(fStandIn.Local(@"C:\DBAdmin\DBA_Create_data.mdf")));
                Assert.NotEmpty(lList.Items);
                foreach (ListViewItem c in lList.Items)
                    Assert.NotEqual("DBA_Create", c.Text);
            }
            finally
            {
                lMain.Dispose();
                Program.FullServerList = lServerList;
                File.Delete(FileUtils.GetServerFileName());
            }
        }

        [Fact]
        public void PropertiesShowRealSizesAndSaveAChange()
        {
            CreateDB("DBA_Props");

            // Edit mode loads the saved settings, so the radio buttons and sizes show what
            // CreateDB wrote.
            DatabaseD lForm = MakeD(DatabaseD.State.Edit);
            lForm.Database = "DBA_Props";
            lForm.LoadInfo();
            Assert.True(Ctl<RadioButton>(lForm, "datamfsufg").Checked);
            Assert.False(Ctl<RadioButton>(lForm, "logmfsufg").Checked);
            Assert.Equal(20, Ctl<NumericUpDown>(lForm, "logmfsrfgud").Value);
            Assert.Equal(3, Ctl<NumericUpDown>(lForm, "datasizeud").Value);

            Ctl<NumericUpDown>(lForm, "datasizeud").Value = 8;
            // Checking logmfsufg lifts the log limit, so Logmaxsize is expected to read back as
            // "-1".
            Ctl<RadioButton>(lForm, "logmfsufg").Checked = true;
            NoMessages(lForm.UpdateDatabase);

            Databasestructure lDB = Files("DBA_Props");
            Assert.Equal("8", lDB.Datasize);
            Assert.Equal("-1", lDB.Datamaxsize);
            Assert.Equal("-1", lDB.Logmaxsize);
        }

        [Fact]
        public void AttachFromThePrimaryFile()
        {
            CreateDB("DBA_Attach");
            string lData = @"C:\DBAdmin\DBA_Attach_data.mdf";
            // Once detached, the database is no longer listed, but its files are still there for
            // the attach.
            DatabaseHelper.DetachDatabase(fStandIn.Server, StandIn.User, StandIn.Password, "DBA_Attach");
            Assert.DoesNotContain(Instance().Databases, d => d.Name == "DBA_Attach");

            // Only the primary data file counts as MDF; the log file does not.
            Assert.True(DatabaseHelper.FileIsMDF(lData, fStandIn.Server, StandIn.User, StandIn.Password));
            Assert.False(DatabaseHelper.FileIsMDF(@"C:\DBAdmin\DBA_Attach_log.ldf", fStandIn.Server, StandIn.User, StandIn.Password));

            DatabaseD lForm = MakeD(DatabaseD.State.Attach);
            lForm.AttachFile = lData;
            // In attach mode LoadInfo reads the database name and the log path from the primary
            // file alone.
            lForm.LoadInfo();
            Assert.Equal("DBA_Attach", lForm.Databasename);
            // - (Mono's Path gives the folder with '/', which Windows takes as well)
            Assert.Equal(@"C:\DBAdmin\DBA_Attach_log.ldf", Ctl<TextBox>(lForm, "LogPath").Text.Replace('/', '\\'), true);
            NoMessages(lForm.AttachDatabase);

            Assert.Contains(Instance().Databases, d => d.Name == "DBA_Attach");
            // The log's 20 MB limit survives the detach and attach.
            Assert.Equal("20", Files("DBA_Attach").Logmaxsize);
        }

        // - OnDone comes through the message loop of this thread (its forms installed one)
        private static bool Wait(ManualResetEvent aDone)
        {
            // Waits up to 600 steps of 50 ms, about 30 seconds, pumping messages between waits so
            // the callback can arrive.
            for (int i = 0; i < 600 && !aDone.WaitOne(50); i++)
                Application.DoEvents();
            return aDone.WaitOne(0);
        }

        [Fact]
        public void BackupThenRestoreBringsTheRowsBack()
        {
            CreateDB("DBA_Backup");
            Exec("DBA_Backup", "create table Items (Id int, Name varchar(20)) insert into Items values (1, 'one') insert into Items values (2, 'two')");
            // The apostrophe in the file name tests that backup and restore quote the path
            // correctly.
            string lFile = @"C:\DBAdmin\DBA_Backup's copy.bak";
            ServerItem lInstance = Instance();
            ManualResetEvent lDone = new ManualResetEvent(false);
            System.Exception lError = null;
            // The callback keeps the thread's error and sets the event; each test step resets the
            // event before it reuses it.
            QueryThread.OnDoneEvent lOnDone = delegate(int aResult, SqlDataReader aReader, QueryThread aThread, string aSQL)
            {
                lError = aThread.Error;
                lDone.Set();
            };

            // Execute only starts the work; completion and errors come through the callback.
            Assert.True(new DatabaseBackup(lInstance, lFile, "DBA_Backup", lOnDone, null).Execute());
            Assert.True(Wait(lDone));
            Assert.Null(lError);
            Assert.True(DatabaseHelper.FileExists(lFile, fStandIn.Server, StandIn.User, StandIn.Password));

            // After the restore, both rows must have their original names again. A count of 2
            // shows that the deleted row and the changed one both came back.
            Exec("DBA_Backup", "delete from Items where Id = 1 update Items set Name = 'changed'");
            lDone.Reset();
            Assert.True(new DatabaseRestore(lInstance, lFile, "DBA_Backup", lOnDone, null).Execute());
            Assert.True(Wait(lDone));
            Assert.Null(lError);
            Assert.Equal(2, System.Convert.ToInt32(Scalar("DBA_Backup", "select count(*) from Items where Name in ('one', 'two')")));

            // - A missing backup file is refused
            DatabaseRestore lMissing = new DatabaseRestore(lInstance, @"C:\DBAdmin\missing.bak", "DBA_Backup", lOnDone, null);
            // Execute refuses a backup file that does not exist and returns false.
            Assert.False(lMissing.Execute());
        }

        [Fact]
        public void OwnerInformationRoundTrip()
        {
            CreateDB("DBA_Owner");
            DatabaseHelper.CreateOwnerDesc(fStandIn.Server, StandIn.User, StandIn.Password, "DBA_Owner");
            DatabaseHelper.OwnerDesc lDesc = DatabaseHelper.GetOwnerDesc(fStandIn.Server, StandIn.User, StandIn.Password, "DBA_Owner");
            // A newly created owner record starts with an empty EjetAf.
            Assert.Equal("", lDesc.EjetAf);

            // The name with an apostrophe tests that quoting survives the save and the read.
            lDesc.EjetAf = "O'Brien";
            lDesc.Desc = "Sales data";
            lDesc.Oprettet = new System.DateTime(2024, 3, 5);
            lDesc.Opfolges = new System.DateTime(2025, 11, 30);
            DatabaseHelper.UpdateOwnerDesc(fStandIn.Server, StandIn.User, StandIn.Password, "DBA_Owner", lDesc);

            DatabaseHelper.OwnerDesc lRead = DatabaseHelper.GetOwnerDesc(fStandIn.Server, StandIn.User, StandIn.Password, "DBA_Owner");
            Assert.Equal("O'Brien", lRead.EjetAf);
            Assert.Equal("Sales data", lRead.Desc);
            Assert.Equal(new System.DateTime(2024, 3, 5), lRead.Oprettet);
            Assert.Equal(new System.DateTime(2025, 11, 30), lRead.Opfolges);

            DatabaseHelper.DropOwnerDesc(fStandIn.Server, StandIn.User, StandIn.Password, "DBA_Owner");
            // Once the owner information is dropped, reading it gives an empty EjetAf again.
            Assert.Equal("", DatabaseHelper.GetOwnerDesc(fStandIn.Server, StandIn.User, StandIn.Password, "DBA_Owner").EjetAf);
        }
    }
}
