/*
 * Shows the ten pairs in a grid, with row i-1 holding index i. The grid is filled from
 * UserReplaceU.GetReplaceKey on load and written back one by one with SetReplaceKey on OK.
 */
using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    // Edits the ten user replace pairs of the SQL window (Ctrl+1 .. Ctrl+0 replace all From with To).
    public partial class UserReplaceD : Form
    {
        public UserReplaceD()
        {
            InitializeComponent();
        }

        private void UserReplaceD_Load(object sender, EventArgs e)
        {
            // i % 10 labels index 10 as Ctrl+0, so the rows read Ctrl+1 to Ctrl+9, then Ctrl+0.
            for (int i = 1; i <= 10; i++)
            {
                UserReplaceU.Replace lReplace = UserReplaceU.GetReplaceKey(i);
                if (lReplace == null)
                    ReplaceGV.Rows.Add("Ctrl+" + (i % 10).ToString(), "", "");
                else
                    ReplaceGV.Rows.Add("Ctrl+" + (i % 10).ToString(), lReplace.From, lReplace.To);
            }
        }

        private void OKbtn_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited so its text is saved; an empty cell
            // converts to an empty string.
            ReplaceGV.EndEdit();
            for (int i = 1; i <= 10; i++)
                UserReplaceU.SetReplaceKey(i, Convert.ToString(ReplaceGV.Rows[i - 1].Cells[1].Value), Convert.ToString(ReplaceGV.Rows[i - 1].Cells[2].Value));
        }
    }
}
