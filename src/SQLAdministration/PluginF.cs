/*
 * Rebuilds a tree on load and after each change. It has one node per Plugins subfolder whose path
 * contains ".Plugin", each DLL under its folder, and under each DLL the main-menu entries whose
 * MenuAction plug-in type came from that DLL's file. Removing and refreshing are handed to the
 * owner MainForm, and the tree is then rebuilt from disk and menus. The owner field must be set
 * before the form loads.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SQLAdministration
{
    // - Manage plugins: the folders Plugins\*.Plugin with their DLLs and the menu items these brought
    public partial class PluginF : Form
    {
        public MainForm owner;

        public PluginF()
        {
            InitializeComponent();
        }

        private void ShowPlugins()
        {
            PluginTV.Nodes.Clear();
            string lPluginPath = UserSettingsU.GetWorkingPath() + "\\Plugins";
            if (!Directory.Exists(lPluginPath))
                return;
            foreach (string d in Directory.GetDirectories(lPluginPath))
            {
                if (d.IndexOf(".Plugin") > 0)
                {
                    TreeNode lFolder = PluginTV.Nodes.Add(Path.GetFileName(d));
                    // The folder path kept in Tag is what RemovePlugin receives.
                    lFolder.Tag = d;
                    foreach (string f in Directory.GetFiles(d, "*.dll"))
                    {
                        TreeNode lDll = lFolder.Nodes.Add(Path.GetFileName(f));
                        // Gives the full path to compare with the loaded assembly's Location.
                        // String.Equals compares ordinally, so the letter case must match too.
                        string lFile = new FileInfo(f).FullName;
                        // - The menu items of the plugins loaded from this DLL, from the Plugins and External menus
                        foreach (ToolStripItem m in owner.MainMenuStrip.Items)
                        {
                            if (m is ToolStripMenuItem)
                                foreach (ToolStripItem i in (m as ToolStripMenuItem).DropDownItems)
                                {
                                    MainForm.MenuAction lAction = i.Tag as MainForm.MenuAction;
                                    // Only items whose Tag is a MenuAction belong to a plug-in;
                                    // other menu entries are skipped.
                                    if ((lAction != null) && lAction.Plugin.GetType().Assembly.Location.Equals(lFile))
                                        lDll.Nodes.Add(m.Text.Replace("&", "") + ": " + lAction.MenuItem.Caption);
                                }
                        }
                    }
                    lFolder.ExpandAll();
                }
            }
        }

        private void PluginF_Load(object sender, EventArgs e)
        {
            ShowPlugins();
        }

        private void Removebtn_Click(object sender, EventArgs e)
        {
            TreeNode lNode = PluginTV.SelectedNode;
            if (lNode == null)
                return;
            // A DLL or menu-item node is walked up to its folder node, so removal always acts on
            // the whole plug-in folder.
            while (lNode.Parent != null)
                lNode = lNode.Parent;
            owner.RemovePlugin(lNode.Tag as string);
            ShowPlugins();
        }

        private void Refreshbtn_Click(object sender, EventArgs e)
        {
            // The tree is rebuilt only after the owner has reloaded the plug-ins, so it shows the
            // new menu items.
            owner.RefreshPlugins();
            ShowPlugins();
        }
    }
}
