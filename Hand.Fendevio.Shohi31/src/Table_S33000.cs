/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen S33000.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_S33000 : FormMDIBase
    {
        public Table_S33000(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("S33000"))
        {
        }
    }
}
