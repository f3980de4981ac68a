using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class PluginForm : Form
    {
        public PluginForm()
        {
            InitializeComponent();
        }
        public MainForm.MenuAction MenuChoice;
    }
}
