using System.Collections.Generic;
using System.IO;
using SQLAdministration;
using SQLHelper;
using Xunit;

namespace SQLAdministration.Tests
{
    // The program's own stores and parsers: start parameters, servers file, session, user replace, undo, GO splitting, user settings.
    [Collection("files")]
    public class StoreTests
    {
        [Fact]
        public void ParamsParseAndCopyStringRoundTrip()
        {
            Params lParams = new Params(new string[] { "/SQL", "/S:host\\inst,1433", "-D=Sales", "/FullLoad" });
            Assert.True(lParams.ValueExists("sql"));
            Assert.Equal("host\\inst,1433", lParams.Value("S"));
            Assert.Equal("Sales", lParams.Value("D"));
            Assert.Equal("", lParams.Value("X"));

            Params lCopy = new Params();
            lCopy.FromCopyString(lParams.ToCopyString());
            Assert.True(lCopy.ValueExists("FullLoad"));
            Assert.Equal("host\\inst,1433", lCopy.Value("S"));
            Assert.Equal("Sales", lCopy.Value("D"));
        }

        [Fact]
        public void ServersFileSaveLoadFind()
        {
            File.Delete(FileUtils.GetServerFileName());
            Assert.Null(FileUtils.LoadServers(false));
            ServerItem lTrusted = new ServerItem("Main\\Inst", "Trusted", "");
            ServerItem lLogin = new ServerItem("127.0.0.1,1433", "sa", "p'w<1>");
            lLogin.FullAccess = false;
            FileUtils.SaveServers(new List<ServerItem> { lTrusted, lLogin });

            List<ServerItem> lList = FileUtils.LoadServers(false);
            Assert.Equal(2, lList.Count);
            ServerItem lFound = FileUtils.FindServer(lList, "127.0.0.1,1433");
            Assert.Equal("p'w<1>", lFound.Password);
            Assert.False(lFound.FullAccess);
            Assert.True(FileUtils.FindServer(lList, "main\\inst").FullAccess);
            Assert.Null(FileUtils.FindServer(lList, "other"));
            Assert.Null(FileUtils.FindServer(null, "other"));
            File.Delete(FileUtils.GetServerFileName());
        }

        [Fact]
        public void SessionAndUserReplaceStoresKeepTheirValues()
        {
            SessionSaverU.SetSessionSaverKey("Mainf.SessionSave", "SQLAdministration.SQLF|SQL\rSQLAdministration.ProgramabilityF|Programmability");
            SessionSaverU.SetSessionSaverKey("Tables.1.Server", "srv");
            Assert.Equal(new string[] { "SQLAdministration.SQLF|SQL", "SQLAdministration.ProgramabilityF|Programmability" },
                SessionSaverU.GetSessionSaverValue("Mainf.SessionSave").Split('\r'));
            Assert.Equal("srv", SessionSaverU.GetSessionSaverKey("Tables.1.Server").Value);
            Assert.Equal("", SessionSaverU.GetSessionSaverValue("missing"));

            UserReplaceU.SetReplaceKey(3, "sel", "select * from ");
            UserReplaceU.SetReplaceKey(4, "", "");
            Assert.Equal("select * from ", UserReplaceU.GetReplaceKey(3).To);
            Assert.Null(UserReplaceU.GetReplaceKey(4));
            Assert.Null(UserReplaceU.GetReplaceKey(5));
        }

        [Fact]
        public void UndoListUndoesAndRedoes()
        {
            UndoList lList = new UndoList();
            Assert.Equal("now", lList.Pop("now", 3).UndoStr);
            lList.Push("a", 1);
            lList.Push("ab", 2);
            UndoList.Undo lUndo = lList.Pop("abc", 3);
            Assert.Equal("ab", lUndo.UndoStr);
            Assert.Equal(2, lUndo.Selstart);
            Assert.Equal("a", lList.Pop("ab", 2).UndoStr);
            Assert.Equal("ab", lList.UnPop("a", 1).UndoStr);
            Assert.Equal("abc", lList.UnPop("ab", 2).UndoStr);
            Assert.Equal("abc", lList.UnPop("abc", 3).UndoStr);
            lList.Pop("abc", 3);
            lList.Push("x", 1);
            Assert.Equal("x", lList.UnPop("x", 1).UndoStr);
        }

        [Fact]
        public void SplitStringOnGoSplitsBatches()
        {
            Assert.Equal(new string[] { "select 1\r\n", "select 2\r\nfrom t\r\n" },
                DatabaseHelper.SplitStringOnGo("select 1\r\nGO\r\nselect 2\r\nfrom t\r\ngo\r\n"));
        }

        [Fact]
        public void UserSettingsSetSaveRead()
        {
            List<UserSettingsU.UserSetting> lList = UserSettingsU.GetUserSettingsList();
            UserSettingsU.SetUserSettingsKey(lList, "MinimizeOnClose", "Y");
            UserSettingsU.SetUserSettingsKey(lList, "minimizeonclose", "N");
            UserSettingsU.SaveUserSettingslist(lList);
            List<UserSettingsU.UserSetting> lRead = UserSettingsU.GetUserSettingsList();
            Assert.Equal("N", UserSettingsU.GetUserSettingsKey(lRead, "MINIMIZEONCLOSE").Value);
            Assert.Single(lRead.FindAll(s => s.Key.ToUpper() == "MINIMIZEONCLOSE"));
        }
    }
}
