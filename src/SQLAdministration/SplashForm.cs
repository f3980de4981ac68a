using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    // Shown at the start with the status until the main window has come up.
    public partial class SplashForm : Form
    {
        public SplashForm()
        {
            InitializeComponent();
            Titlelabel.Text = AssemblyInfo.AssemblyTitle + " " + AssemblyInfo.AssemblyVersion;
        }

        public void ShowStatus(string aStatus)
        {
            Statuslabel.Text = aStatus;
            Statuslabel.Refresh();
        }
    }
}
