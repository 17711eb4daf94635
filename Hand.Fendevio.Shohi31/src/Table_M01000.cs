/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen M01000.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_M01000 : FormMDIBase
    {
        public Table_M01000(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("M01000"))
        {
        }
    }
}
