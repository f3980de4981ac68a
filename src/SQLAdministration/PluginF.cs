using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class PluginF : Form
    {
        public PluginF()
        {
            InitializeComponent();
        }
        public MainForm owner;
    }
}
