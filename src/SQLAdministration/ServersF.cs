using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class ServersF : Form
    {
        public ServersF()
        {
            InitializeComponent();
        }

    }
}
