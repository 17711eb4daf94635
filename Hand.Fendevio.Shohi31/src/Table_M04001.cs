using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>The fields in pages of a tab control (as the main window's jump to a field selects them).</summary>
    public class Table_M04001 : FormMDIBase
    {
        public TabControl tabControl1;

        public Table_M04001(DataManager dataManager_)
        {
            tabControl1 = ScreenLayout.CreateTabs("M04001", PageOf);
            Controls.Add(tabControl1);
            ClientSize = new Size(560, 640);
            D = dataManager_;
        }

        /// <summary>The page of a field by the third part of its name: 1 to 3 the first, any other the second.</summary>
        internal static int PageOf(string part)
        {
            return part == "1" || part == "2" || part == "3" ? 0 : 1;
        }
    }
}
