/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen M09000.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_M09000 : FormMDIBase
    {
        public Table_M09000(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("M09000"))
        {
        }
    }
}
