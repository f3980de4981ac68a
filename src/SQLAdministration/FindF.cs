using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    public partial class FindF : Form
    {
        public FindF()
        {
            InitializeComponent();
        }
        public delegate void OnSearchEvent(string aSearch, bool aIgnoreCase);
        public delegate void OnReplaceEvent(string aSearch, string aReplace, bool aIgnoreCase);
        public delegate void OnReplaceAllEvent(string aSearch, string aReplace, bool aIgnoreCase);
        public event OnSearchEvent OnSearch;
        public event OnReplaceEvent OnReplace;
        public event OnReplaceAllEvent OnReplaceAll;
        public bool ReplaceMode { get; set; }
    }
}
