using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    // Shows a text (server information, a field's data) read-only.
    public partial class InfoDlg : Form
    {
        public InfoDlg()
        {
            InitializeComponent();
        }

        public string Info
        {
            get { return InfoTB.Text; }
            set { InfoTB.Text = value; InfoTB.Select(0, 0); }
        }
    }
}
