using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class DatabaseFrm : Form
    {
        public DatabaseFrm()
        {
            InitializeComponent();
        }
        public string Server { get; set; }
    }
}
