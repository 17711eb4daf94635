/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen T10200.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_T10200 : FormMDIBase
    {
        public Table_T10200(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("T10200"))
        {
        }
    }
}
