/*
 * Builds a fixed-size dialog in code on each call: a prompt, a text box prefilled with the current
 * value, and OK/Cancel buttons wired as accept and cancel. The ref value is replaced only when OK
 * is pressed with valid input. A string is taken exactly as typed. An integer field reshows the
 * dialog until the text parses or the user cancels. Returns true only when a value was accepted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SQLAdministration
{
    // Asks the user for one value (a number or a text) in a small modal dialog.
    public class InputQuery
    {
        public enum FieldDataType
        {
            dtString,
            dtInteger
        }

        public static bool Execute(string aCaption, string aPrompt, FieldDataType aType, ref object aValue)
        {
            using (Form lForm = new Form())
            {
                Label lPrompt = new Label();
                TextBox lEdit = new TextBox();
                Button lOK = new Button();
                Button lCancel = new Button();
                lForm.Text = aCaption;
                lForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                lForm.StartPosition = FormStartPosition.CenterParent;
                lForm.MinimizeBox = false;
                lForm.MaximizeBox = false;
                lForm.ClientSize = new Size(300, 90);
                lPrompt.SetBounds(10, 8, 280, 18);
                lPrompt.Text = aPrompt;
                lEdit.SetBounds(10, 28, 280, 20);
                // Convert.ToString turns a null value into an empty text box.
                lEdit.Text = Convert.ToString(aValue);
                lOK.SetBounds(130, 58, 75, 23);
                lOK.Text = "OK";
                lOK.DialogResult = DialogResult.OK;
                lCancel.SetBounds(215, 58, 75, 23);
                lCancel.Text = "Cancel";
                lCancel.DialogResult = DialogResult.Cancel;
                lForm.Controls.AddRange(new Control[] { lPrompt, lEdit, lOK, lCancel });
                lForm.AcceptButton = lOK;
                lForm.CancelButton = lCancel;
                // A modal form closed by a DialogResult button is hidden, not disposed, so
                // ShowDialog can run again on the same form. The using block disposes it when the
                // method exits.
                while (lForm.ShowDialog() == DialogResult.OK)
                {
                    if (aType == FieldDataType.dtString)
                    {
                        aValue = lEdit.Text;
                        return true;
                    }
                    int lNumber;
                    // Example: "42" is accepted as 42, while "4.2" or an empty text shows the
                    // message and the loop asks again.
                    if (int.TryParse(lEdit.Text, out lNumber))
                    {
                        aValue = lNumber;
                        return true;
                    }
                    MessageBox.Show("Please enter a number", aCaption);
                }
            }
            return false;
        }
    }
}
