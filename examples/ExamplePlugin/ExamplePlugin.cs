/*
 * A minimal plug-in. Initialize builds two menu items. One is form-integrated (function 0) and
 * lists the servers in a docked ListBox. The other is external (function 1) and reports the server
 * count in a message box. The server list set through ServerList is read only when a menu function
 * runs, so it reflects the list the host assigned last.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SQLAdminPluginInterface;

namespace ExamplePlugin
{
    // - A plug-in: a public class implementing ISQLAdminPlugin. The program creates it, hands it its folder,
    //   the server list and itself as host, calls Initialize and adds its menu items to the Plugins menu
    //   (itFormIntegrated: GetUserControl is shown in a window) or the External menu (itExternal: ExecuteMenuFunction)
    public class ExamplePlugin : ISQLAdminPlugin
    {
        private string fWorkingPath = "";
        private List<ISQLAdminServer> fServers = new List<ISQLAdminServer>();
        private ISQLAdminPluginHost fHost = null;
        private List<ISQLAdminMenuItem> fMenuItems = new List<ISQLAdminMenuItem>();

        public string WorkingPath { set { fWorkingPath = value; } }
        public List<ISQLAdminServer> ServerList { set { fServers = value; } }
        public ISQLAdminPluginHost Host { set { fHost = value; } }

        public void Initialize()
        {
            // These function indexes are what ExecuteMenuFunction and GetUserControl receive. The
            // list is never cleared, so calling Initialize twice adds both items again.
            fMenuItems.Add(new ExampleMenuItem("Example server list", SQLAdminInterfaceType.itFormIntegrated, 0));
            fMenuItems.Add(new ExampleMenuItem("Example server count", SQLAdminInterfaceType.itExternal, 1));
        }

        public int MenuItemCount { get { return fMenuItems.Count; } }

        public ISQLAdminMenuItem MenuItem(int index)
        {
            // There is no bounds check. An index outside 0..MenuItemCount-1 makes the list throw
            // ArgumentOutOfRangeException.
            return fMenuItems[index];
        }

        public void ExecuteMenuFunction(int functionIndex)
        {
            // Only function 1 does anything. Any other index, including 0 (the form-integrated
            // item), returns without effect.
            if (functionIndex == 1)
                MessageBox.Show("Servers: " + fServers.Count.ToString(), "Example plug-in");
        }

        public UserControl GetUserControl(int functionIndex)
        {
            // The function index is ignored. Every call builds a new control that lists each
            // server as "Server (Username)", e.g. "db01 (sa)".
            UserControl lControl = new UserControl();
            ListBox lList = new ListBox();
            // With Dock Fill the list box takes the whole area of the control and follows its
            // size.
            lList.Dock = DockStyle.Fill;
            foreach (ISQLAdminServer c in fServers)
                lList.Items.Add(c.Server + " (" + c.Username + ")");
            lControl.Controls.Add(lList);
            return lControl;
        }
    }

    public class ExampleMenuItem : ISQLAdminMenuItem
    {
        private string fCaption;
        private SQLAdminInterfaceType fType;
        private int fIndex;

        public ExampleMenuItem(string aCaption, SQLAdminInterfaceType aType, int aIndex)
        {
            fCaption = aCaption;
            fType = aType;
            fIndex = aIndex;
        }

        public string Caption { get { return fCaption; } }
        public SQLAdminInterfaceType InterfaceType { get { return fType; } }
        public int FunctionIndex { get { return fIndex; } }
        public Image GetIcon() { return null; }
    }
}
