using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class DBCleanup : Form
    {
        public DBCleanup()
        {
            InitializeComponent();
        }
        public string Server { get; set; }
    }
}
