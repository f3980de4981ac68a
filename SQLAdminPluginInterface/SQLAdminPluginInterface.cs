/*
 * Defines the contract between the administration program and its plug-ins. The host hands a
 * plug-in its working folder, the server list and itself through write-only properties. The
 * plug-in then reports its menu items by count and index. Each item carries a function index that
 * the host passes back to ExecuteMenuFunction or GetUserControl, depending on the item's interface
 * type.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SQLAdminPluginInterface
{
    // - How a menu item of a plug-in is shown: in the Plugins menu as an MDI window, or run by the plug-in itself
    public enum SQLAdminInterfaceType
    {
        itExternal,
        itFormIntegrated
    }

    public interface ISQLAdminServer
    {
        string Server { get; set; }
        string Username { get; set; }
        string Password { get; set; }
        bool FullAccess { get; set; }
        void LoadDatabases(bool afullload);
    }

    public interface ISQLAdminPluginHost
    {
        bool ForcedClose { get; set; }
        void RefreshPlugins();
        void RemovePlugin(string aPlugin);
    }

    public interface ISQLAdminMenuItem
    {
        string Caption { get; }
        SQLAdminInterfaceType InterfaceType { get; }
        /// <summary>
        /// This is the number passed back to ExecuteMenuFunction or GetUserControl when the item is
        /// chosen. The interface does not tie it to the item's position in the menu list.
        /// </summary>
        int FunctionIndex { get; }
        Image GetIcon();
    }

    public interface ISQLAdminPlugin
    {
        string WorkingPath { set; }
        List<ISQLAdminServer> ServerList { set; }
        ISQLAdminPluginHost Host { set; }
        void Initialize();
        int MenuItemCount { get; }
        ISQLAdminMenuItem MenuItem(int index);
        void ExecuteMenuFunction(int functionIndex);
        UserControl GetUserControl(int functionIndex);
    }
}
