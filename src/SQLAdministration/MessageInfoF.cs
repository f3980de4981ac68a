/*
 * Assigning infoMessages clears the list and adds one row per message, kind first and then text.
 * Carriage returns are removed and line feeds become spaces, so a multi-line error fits on one
 * row.
 */
using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    // Lists the messages (kind, text) of a MessageInfoClass.
    public partial class MessageInfoF : Form
    {
        public MessageInfoF()
        {
            InitializeComponent();
        }

        public MessageInfoClass infoMessages
        {
            set
            {
                MessageLV.Items.Clear();
                foreach (MessageInfoClass.MessageInfo c in value.Messages)
                    MessageLV.Items.Add(new ListViewItem(new string[] { c.Kind, c.Text.Replace("\r", "").Replace('\n', ' ') }));
            }
        }
    }
}
