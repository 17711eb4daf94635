/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen M03001.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_M03001 : FormMDIBase
    {
        public Table_M03001(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("M03001"))
        {
        }
    }
}
