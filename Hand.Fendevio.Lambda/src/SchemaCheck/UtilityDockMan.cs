using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>The schema-check pane of the main window's dock manager: the pane holding the error list.</summary>
    public static class UtilityDockMan
    {
        /// <summary>Shows or closes the pane of the error list (nothing when no pane holds one).</summary>
        public static void SchemaCheckPaneForceOpenClose(UltraDockManager dockManager, bool open)
        {
            DockableControlPane pane = GetSchemaCheckPane(dockManager);
            if (pane == null)
            {
                return;
            }
            if (open)
            {
                pane.Show();
            }
            else
            {
                pane.Close();
            }
        }

        /// <summary>The docked area the error list's pane is in, or null.</summary>
        public static DockAreaPane GetSchemaCheckDockAreaPane(UltraDockManager dockManager)
        {
            DockableControlPane pane = GetSchemaCheckPane(dockManager);
            return pane != null ? pane.DockAreaPane : null;
        }

        private static DockableControlPane GetSchemaCheckPane(UltraDockManager dockManager)
        {
            foreach (DockableControlPane pane in dockManager.ControlPanes)
            {
                if (HoldsErrorList(pane.Control))
                {
                    return pane;
                }
            }
            return null;
        }

        private static bool HoldsErrorList(Control control)
        {
            if (control is UCSchemaError)
            {
                return true;
            }
            foreach (Control child in control.Controls)
            {
                if (HoldsErrorList(child))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
