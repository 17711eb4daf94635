/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen M01001.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_M01001 : FormMDIBase
    {
        public Table_M01001(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("M01001"))
        {
        }
    }
}
