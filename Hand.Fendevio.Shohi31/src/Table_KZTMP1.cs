using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>The fields in pages of a tab control (as the main window's jump to a field selects them).</summary>
    public class Table_KZTMP1 : FormMDIBase
    {
        public TabControl tabControl1;

        public Table_KZTMP1(DataManager dataManager_)
        {
            tabControl1 = ScreenLayout.CreateTabs("KZTMP1", PageOf);
            Controls.Add(tabControl1);
            ClientSize = new Size(560, 640);
            D = dataManager_;
        }

        /// <summary>The page of a field by the third part of its name: 1 and 2 the first, 3 the second, 4 and 5 the third, 6 and 7 the fourth.</summary>
        internal static int PageOf(string part)
        {
            switch (part)
            {
                case "3":
                    return 1;
                case "4":
                case "5":
                    return 2;
                case "6":
                case "7":
                    return 3;
                default:
                    return 0;
            }
        }
    }
}
