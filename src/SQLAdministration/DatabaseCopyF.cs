using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class DatabaseCopyF : Form
    {
        public DatabaseCopyF()
        {
            InitializeComponent();
        }

    }
}
