/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen S03000.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_S03000 : FormMDIBase
    {
        public Table_S03000(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("S03000"))
        {
        }
    }
}
