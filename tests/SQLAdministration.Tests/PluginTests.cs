/*
 * Tests plug-in loading through MainForm, using the built example plug-in DLL copied into a
 * Plugins folder under the application start path. NewMainForm makes sure Program.NotiFyServer
 * exists, writes a one-server list straight into DatabaseList's private fServers field, deletes
 * and recreates the Plugins folder with the example, and then builds the main window. Tests call
 * RefreshPlugins and read private menu fields, or drive the Manage plug-ins form through its
 * private click handlers by reflection. Dispose restores the saved server list and deletes the
 * Plugins folder, so each test starts from a folder holding only the example.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SQLAdminPluginInterface;
using Xunit;

namespace SQLAdministration.Tests
{
    // Plug-ins through MainForm's own code: the example plug-in (examples/ExamplePlugin, built by tests/run.sh) in Plugins\Example.Plugin
    [Collection("files")]
    public class PluginTests : System.IDisposable
    {
        private static readonly string fPlugins = Path.Combine(Application.StartupPath, "Plugins");
        private static readonly string fFolder = Path.Combine(fPlugins, "Example.Plugin");
        /// <summary>
        /// Captured when the instance is built, before NewMainForm replaces the list, and restored
        /// in Dispose.
        /// </summary>
        private DatabaseList fServerList = Program.FullServerList;

        // - A main window (not shown) whose server list holds one server, with the example copied into a fresh Plugins folder
        private static MainForm NewMainForm()
        {
            // Created only when missing, so an existing Subject is kept.
            if (Program.NotiFyServer == null)
                Program.NotiFyServer = new Subject();
            Program.FullServerList = new DatabaseList();
            // Writing the private list directly gives exactly one server without reading the
            // servers file.
            typeof(DatabaseList).GetField("fServers", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(Program.FullServerList, new List<ServerItem> { new ServerItem("127.0.0.1,1433", "sa", "pw") });
            // Deleted first so that a copy or an Example.Deleted folder left by another test adds
            // no menu items.
            if (Directory.Exists(fPlugins))
                Directory.Delete(fPlugins, true);
            CopyExample();
            return new MainForm();
        }

        public void Dispose()
        {
            Program.FullServerList = fServerList;
            if (Directory.Exists(fPlugins))
                Directory.Delete(fPlugins, true);
        }

        private static void CopyExample()
        {
            Directory.CreateDirectory(fFolder);
            // File.Copy does not overwrite, so the target folder must not already hold the DLL;
            // NewMainForm deletes it first, and the Remove test re-copies only after the folder
            // has been renamed away.
            File.Copy(Path.Combine(Application.StartupPath, "../../examples/ExamplePlugin/bin/Debug/net48/ExamplePlugin.dll"),
                Path.Combine(fFolder, "ExamplePlugin.dll"));
        }

        private static ToolStripMenuItem Menu(MainForm aForm, string aName)
        {
            return (ToolStripMenuItem)typeof(MainForm).GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aForm);
        }

        private static string[] Captions(ToolStripMenuItem aMenu)
        {
            return aMenu.DropDownItems.Cast<ToolStripItem>().Select(c => c.Text).ToArray();
        }

        private static void Click(PluginF aForm, string aHandler)
        {
            // Handlers get null for both sender and event arguments.
            typeof(PluginF).GetMethod(aHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aForm, new object[] { null, null });
        }

        [Fact]
        public void LoadingPluginFolderPutsItsItemsInTheRightMenus()
        {
            using (MainForm lForm = NewMainForm())
            {
                lForm.RefreshPlugins();
                // The form-integrated item goes under the Plugins menu and the other one under
                // External; both menus become available once they have items.
                Assert.Equal(new[] { "Example server list" }, Captions(Menu(lForm, "pluginsToolStripMenuItem")));
                Assert.Equal(new[] { "Example server count" }, Captions(Menu(lForm, "externalToolStripMenuItem")));
                Assert.True(Menu(lForm, "pluginsToolStripMenuItem").Available);
                Assert.True(Menu(lForm, "externalToolStripMenuItem").Available);
            }
        }

        [Fact]
        public void FormIntegratedItemOpensPluginFormWithTheControlListingTheServers()
        {
            using (MainForm lForm = NewMainForm())
            {
                lForm.RefreshPlugins();
                Menu(lForm, "pluginsToolStripMenuItem").DropDownItems[0].PerformClick();
                // Single also checks that exactly one plug-in window was opened.
                PluginForm lPluginForm = lForm.MdiChildren.OfType<PluginForm>().Single();
                Assert.Equal("Example server list", lPluginForm.Text);
                Assert.Equal(SQLAdminInterfaceType.itFormIntegrated, lPluginForm.MenuChoice.MenuItem.InterfaceType);
                // The plug-in's list box is the first control inside the form's first control and
                // shows each server as its name followed by the user in parentheses.
                ListBox lList = (ListBox)lPluginForm.Controls[0].Controls[0];
                Assert.Equal(new object[] { "127.0.0.1,1433 (sa)" }, lList.Items.Cast<object>().ToArray());
            }

            // - With no servers configured (no servers file) the plug-in is handed none, and no error is shown
            bool lShown = false;
            Timer lTimer = new Timer();
            lTimer.Interval = 200;
            // Any modal form that appears during RefreshPlugins is taken to be an error message:
            // it is recorded and closed so the test does not block.
            lTimer.Tick += delegate
            {
                foreach (Form c in Application.OpenForms)
                    if (c.Modal)
                    {
                        lShown = true;
                        c.Close();
                        return;
                    }
            };
            using (MainForm lForm = NewMainForm())
            {
                File.Delete(FileUtils.GetServerFileName());
                // With the servers file deleted and the private list nulled, the main window has
                // no servers to hand to the plug-in.
                typeof(DatabaseList).GetField("fServers", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Program.FullServerList, null);
                lTimer.Start();
                lForm.RefreshPlugins();
                lTimer.Stop();
                Assert.False(lShown);
                Menu(lForm, "pluginsToolStripMenuItem").DropDownItems[0].PerformClick();
                Assert.Empty(((ListBox)lForm.MdiChildren.OfType<PluginForm>().Single().Controls[0].Controls[0]).Items);
            }
        }

        [Fact]
        public void ManagePluginsListsItAndRemoveTakesItOutOfTheMenusUntilRefresh()
        {
            using (MainForm lForm = NewMainForm())
            {
                PluginF lManage = new PluginF();
                // owner links the Manage form to this main window, so its Remove and Refresh
                // handlers rebuild that window's menus.
                lManage.owner = lForm;
                Click(lManage, "Refreshbtn_Click");
                TreeView lTree = (TreeView)typeof(PluginF).GetField("PluginTV", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lManage);
                // The tree has one folder node holding one DLL node, whose child nodes list each
                // menu item as "menu: caption".
                TreeNode lDll = lTree.Nodes.Cast<TreeNode>().Single().Nodes.Cast<TreeNode>().Single();
                Assert.Equal("Example.Plugin", lDll.Parent.Text);
                Assert.Equal("ExamplePlugin.dll", lDll.Text);
                Assert.Equal(new[] { "Plugins: Example server list", "External: Example server count" },
                    lDll.Nodes.Cast<TreeNode>().Select(c => c.Text).ToArray());

                // Selecting one menu node is enough: Remove takes out the whole plug-in, renames
                // its folder to Example.Deleted, empties the tree and both menus, and hides
                // External.
                lTree.SelectedNode = lDll.Nodes[1];
                Click(lManage, "Removebtn_Click");
                Assert.Empty(lTree.Nodes);
                Assert.True(Directory.Exists(Path.Combine(fPlugins, "Example.Deleted")));
                Assert.False(Directory.Exists(fFolder));
                Assert.Empty(Captions(Menu(lForm, "pluginsToolStripMenuItem")));
                Assert.Empty(Captions(Menu(lForm, "externalToolStripMenuItem")));
                Assert.False(Menu(lForm, "externalToolStripMenuItem").Available);

                // With the DLL copied back into its folder, Refresh lists it again and restores
                // its External item.
                CopyExample();
                Click(lManage, "Refreshbtn_Click");
                Assert.Single(lTree.Nodes);
                Assert.Equal(new[] { "Example server count" }, Captions(Menu(lForm, "externalToolStripMenuItem")));
            }
        }
    }
}
