/*
 * Keeps no search state of its own. Each button checks that a handler is attached and that the
 * search text is non-empty, then raises its event with the texts and the ignore-case choice. The
 * search itself is left to the subscriber. ReplaceMode shows or hides the replace controls
 * together and switches the title between Find and Replace.
 */
using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    // Find and replace in the SQL window's editor: the buttons raise the events the window handles.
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

        public bool ReplaceMode
        {
            // Reads ReplaceTB.Visible, which WinForms reports as false whenever the form itself is
            // hidden, whatever the setter last assigned.
            get { return ReplaceTB.Visible; }
            set
            {
                Replacelbl.Visible = value;
                ReplaceTB.Visible = value;
                Replacebtn.Visible = value;
                ReplaceAllbtn.Visible = value;
                Text = value ? "Replace" : "Find";
            }
        }

        private void Findbtn_Click(object sender, EventArgs e)
        {
            // With an empty search box, pressing Find raises nothing.
            if (OnSearch != null && SearchTB.Text.Length > 0)
                OnSearch(SearchTB.Text, IgnoreCaseChk.Checked);
        }

        private void Replacebtn_Click(object sender, EventArgs e)
        {
            if (OnReplace != null && SearchTB.Text.Length > 0)
                OnReplace(SearchTB.Text, ReplaceTB.Text, IgnoreCaseChk.Checked);
        }

        private void ReplaceAllbtn_Click(object sender, EventArgs e)
        {
            if (OnReplaceAll != null && SearchTB.Text.Length > 0)
                OnReplaceAll(SearchTB.Text, ReplaceTB.Text, IgnoreCaseChk.Checked);
        }
    }
}
