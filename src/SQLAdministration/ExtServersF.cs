using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class ExtServersF : Form
    {
        public ExtServersF()
        {
            InitializeComponent();
        }

    }
}
