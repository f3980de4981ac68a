using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class SQLPathD : Form
    {
        public SQLPathD()
        {
            InitializeComponent();
        }
        public string Server { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool ShowFiles { get; set; }
        public bool Showfilepanel { get; set; }
        public string SelectedPath { get; set; }
        public string Filename { get; set; }
        public string FullFilename { get { return SelectedPath + "\\" + Filename; } }
        public void Initialize() { }
    }
}
