/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen M02000.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_M02000 : FormMDIBase
    {
        public Table_M02000(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("M02000"))
        {
        }
    }
}
