using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class UserSettingsD : Form
    {
        public UserSettingsD()
        {
            InitializeComponent();
        }

    }
}
