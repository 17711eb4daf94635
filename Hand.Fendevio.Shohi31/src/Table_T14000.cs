/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen T14000.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_T14000 : FormMDIBase
    {
        public Table_T14000(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("T14000"))
        {
        }
    }
}
