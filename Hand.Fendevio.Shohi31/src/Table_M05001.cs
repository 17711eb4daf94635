using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>The fields in pages of a tab control (as the main window's jump to a field selects them).</summary>
    public class Table_M05001 : FormMDIBase
    {
        public TabControl tabControl1;

        public Table_M05001(DataManager dataManager_)
        {
            tabControl1 = ScreenLayout.CreateTabs("M05001", Table_M04001.PageOf);
            Controls.Add(tabControl1);
            ClientSize = new Size(560, 640);
            D = dataManager_;
        }
    }
}
