/*
 * Lets the user pick a folder or file from a tree filled through SQLHelper.DatabaseHelper calls
 * made with the stored server and credentials. The setters must be called before Initialize, which
 * clears the tree and adds one top node per disk and one per share. Each folder node starts with a
 * blank placeholder child so it shows an expand sign, and its real children are fetched only when
 * it is first expanded. The selection is kept in fSelectedNode and read back through SelectedPath,
 * Filename and FullFilename.
 */
using System;
using System.Windows.Forms;

namespace SQLAdministration
{
    // Browses the database server's own disks and shares (server side paths).
    public partial class SQLPathD : Form
    {
        private string fServer = "";
        private string fUsername = "";
        private string fPassword = "";
        private bool fShowFiles = false;
        private TreeNode fSelectedNode = null;

        public SQLPathD()
        {
            InitializeComponent();
        }

        public string Server
        {
            set { fServer = value; }
        }

        public string Username
        {
            set { fUsername = value; }
        }

        public string Password
        {
            set { fPassword = value; }
        }

        public bool ShowFiles
        {
            set { fShowFiles = value; }
        }

        public bool Showfilepanel
        {
            set { filepanel.Visible = value; }
        }

        // - The selected folder (the folder of a selected file)
        public string SelectedPath
        {
            get
            {
                TreeNode lNode = fSelectedNode;
                // Nodes named "F" are files, so their parent folder node supplies the path; with
                // nothing selected the result is an empty string.
                if (lNode != null && lNode.Name.Equals("F"))
                    lNode = lNode.Parent;
                return lNode == null ? "" : (string)lNode.Tag;
            }
        }

        // - The name in the file box: a selected file gives its full path, a typed name may be bare
        public string Filename
        {
            get { return Filenametb.Text; }
        }

        public string FullFilename
        {
            // A name without a backslash is joined to the selected folder, e.g. folder C:\Data and
            // name a.bak give C:\Data\a.bak; a name holding a backslash is taken as a full path.
            get { return Filename.IndexOf('\\') < 0 ? SelectedPath + "\\" + Filename : Filename; }
        }

        public void Initialize()
        {
            DirTV.Nodes.Clear();
            fSelectedNode = null;
            foreach (SQLHelper.DiskInformation c in SQLHelper.DatabaseHelper.GetDisks(fServer, fUsername, fPassword))
                AddFolder(DirTV.Nodes, c.FullName + (c.FreeMB >= 0 ? " (" + c.FreeMB.ToString() + " MB free)" : ""), c.FullName);
            foreach (SQLHelper.DiskInformation c in SQLHelper.DatabaseHelper.GetShares(fServer, fUsername, fPassword))
                AddFolder(DirTV.Nodes, c.Caption, c.FullName);
        }

        private void AddFolder(TreeNodeCollection aNodes, string aText, string aPath)
        {
            TreeNode lNode = aNodes.Add(aText);
            lNode.Name = "D";
            // The trailing backslash is trimmed so paths can be built by appending "\" + name
            // without doubling it, e.g. C:\ is stored as C:.
            lNode.Tag = aPath.TrimEnd('\\');
            // A placeholder child with a null Tag marks the folder as not yet loaded for
            // DirTV_BeforeExpand.
            lNode.Nodes.Add("");
        }

        private void DirTV_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Only a folder whose sole child is the placeholder is loaded, so each folder is
            // listed from the server once.
            if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    e.Node.Nodes.Clear();
                    string lPath = (string)e.Node.Tag;
                    foreach (SQLHelper.DatabaseHelper.DirElement c in SQLHelper.DatabaseHelper.GetDir(lPath + "\\", fServer, fUsername, fPassword))
                    {
                        if (!c.File)
                            AddFolder(e.Node.Nodes, c.SubDir, lPath + "\\" + c.SubDir);
                        else if (fShowFiles)
                        {
                            TreeNode lNode = e.Node.Nodes.Add(c.SubDir);
                            lNode.Name = "F";
                            lNode.Tag = lPath + "\\" + c.SubDir;
                        }
                    }
                }
                finally
                {
                    // Runs in finally so the cursor is restored even when GetDir throws.
                    Cursor = Cursors.Default;
                }
            }
        }

        private void DirTV_AfterSelect(object sender, TreeViewEventArgs e)
        {
            fSelectedNode = e.Node;
            // Selecting a folder leaves the file box unchanged; selecting a file puts its full
            // path there.
            if (e.Node.Name.Equals("F"))
                Filenametb.Text = (string)e.Node.Tag;
        }
    }
}
