using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class TablesF : Form
    {
        public TablesF()
        {
            InitializeComponent();
        }
        public string Server { get; set; }
        public string Database { get; set; }
        public string Table { get; set; }
    }
}
