using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    // - MDI window holding the UserControl of a form-integrated plugin menu item (MainForm.vmnu_Click docks it in)
    public partial class PluginForm : Form
    {
        private MainForm.MenuAction fMenuChoice = null;

        public PluginForm()
        {
            InitializeComponent();
        }

        public MainForm.MenuAction MenuChoice
        {
            get { return fMenuChoice; }
            set { fMenuChoice = value; }
        }
    }
}
