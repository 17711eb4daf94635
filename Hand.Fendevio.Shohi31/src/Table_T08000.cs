/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen T08000.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_T08000 : FormMDIBase
    {
        public Table_T08000(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("T08000"))
        {
        }
    }
}
