/*
 * Fills its controls from UserSettingsU.GetUserSettingsList, with yes/no options stored as "Y" or
 * "N". On OK it writes them into a freshly read list and saves that list, so keys this dialog does
 * not show are kept. Import replaces the settings through UserSettingsU and then refills the
 * controls. The user SQL file is imported and exported through ProgSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SQLAdministration
{
    // The user's settings (UserSettings.xml), and import/export of that file and of the user SQL file.
    public partial class UserSettingsD : Form
    {
        public UserSettingsD()
        {
            InitializeComponent();
            LoadSettings();
        }

        private string GetValue(List<UserSettingsU.UserSetting> aList, string aKey, string aDefault)
        {
            UserSettingsU.UserSetting lItem = UserSettingsU.GetUserSettingsKey(aList, aKey);
            // The default applies only when the key is missing. A key stored with an empty value
            // gives an empty string, so an empty ServerConnectionTimeOut leaves the box empty
            // instead of showing 2.
            return lItem == null ? aDefault : lItem.Value;
        }

        private void LoadSettings()
        {
            List<UserSettingsU.UserSetting> lList = UserSettingsU.GetUserSettingsList();
            // ToUpper makes "y" count as yes, and any other value, such as "1", counts as no. Only
            // syntax highlighting defaults to on.
            AllowOnlyOneCopyCB.Checked = GetValue(lList, "AllowOnlyOneCopy", "N").ToUpper().Equals("Y");
            AlwaysShowServerlistCB.Checked = GetValue(lList, "AlwaysShowServerlist", "N").ToUpper().Equals("Y");
            SaveSessionOnCloseCB.Checked = GetValue(lList, "SaveSessionOnClose", "N").ToUpper().Equals("Y");
            MinimizeOnCloseCB.Checked = GetValue(lList, "MinimizeOnClose", "N").ToUpper().Equals("Y");
            SQLUseSyntaxHighLightCB.Checked = GetValue(lList, "SQLUseSyntaxHighLight", "Y").ToUpper().Equals("Y");
            TimeOutTB.Text = GetValue(lList, "ServerConnectionTimeOut", "2");
            UpdateLocationTB.Text = GetValue(lList, "UpdateLocation", "");
            FontTB.Text = GetValue(lList, "Font", "");
        }

        private string YesNo(bool aValue)
        {
            return aValue ? "Y" : "N";
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            // The list is read again rather than started empty, so keys this dialog does not edit
            // survive the save.
            List<UserSettingsU.UserSetting> lList = UserSettingsU.GetUserSettingsList();
            UserSettingsU.SetUserSettingsKey(lList, "AllowOnlyOneCopy", YesNo(AllowOnlyOneCopyCB.Checked));
            UserSettingsU.SetUserSettingsKey(lList, "AlwaysShowServerlist", YesNo(AlwaysShowServerlistCB.Checked));
            UserSettingsU.SetUserSettingsKey(lList, "SaveSessionOnClose", YesNo(SaveSessionOnCloseCB.Checked));
            UserSettingsU.SetUserSettingsKey(lList, "MinimizeOnClose", YesNo(MinimizeOnCloseCB.Checked));
            UserSettingsU.SetUserSettingsKey(lList, "SQLUseSyntaxHighLight", YesNo(SQLUseSyntaxHighLightCB.Checked));
            // The timeout is stored as typed text, and nothing here checks that it is a number.
            UserSettingsU.SetUserSettingsKey(lList, "ServerConnectionTimeOut", TimeOutTB.Text.Trim());
            UserSettingsU.SetUserSettingsKey(lList, "UpdateLocation", UpdateLocationTB.Text.Trim());
            // An empty font box leaves any stored Font as it is, so a font cannot be removed from
            // here.
            if (FontTB.Text.Length > 0)
                UserSettingsU.SetUserSettingsKey(lList, "Font", FontTB.Text);
            UserSettingsU.SaveUserSettingslist(lList);
            // Setting DialogResult closes the form when it is shown modally; closing it any other
            // way saves nothing.
            DialogResult = DialogResult.OK;
        }

        private void FontBtn_Click(object sender, EventArgs e)
        {
            if (FontTB.Text.Length > 0)
                fontDialog1.Font = UserSettingsU.FontFromString(FontTB.Text);
            if (fontDialog1.ShowDialog() == DialogResult.OK)
                FontTB.Text = TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(fontDialog1.Font);
        }

        private void ImportBtn_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "UserSettings.xml";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                UserSettingsU.ImportUserSettingsFile(openFileDialog1.FileName);
                // Refilling the controls shows the imported values, and pressing OK later writes
                // the controls back over the file.
                LoadSettings();
            }
        }

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "UserSettings.xml";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                UserSettingsU.ExportUserettingsFile(saveFileDialog1.FileName);
        }

        private void ImportSQLBtn_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "usersql.xml";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                ProgSettings.ImportUserSQL(openFileDialog1.FileName);
        }

        private void ExportSQLBtn_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "usersql.xml";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                ProgSettings.ExportUserSQL(saveFileDialog1.FileName);
        }
    }
}
