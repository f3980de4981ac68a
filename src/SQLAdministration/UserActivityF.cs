using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class UserActivityF : Form
    {
        public UserActivityF()
        {
            InitializeComponent();
        }
        public string Server { get; set; }
        public string Database { get; set; }
    }
}
