using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class UserReplaceD : Form
    {
        public UserReplaceD()
        {
            InitializeComponent();
        }

    }
}
