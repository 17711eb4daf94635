/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen DKIHON.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_DKIHON : FormMDIBase
    {
        public Table_DKIHON(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("DKIHON"))
        {
        }
    }
}
