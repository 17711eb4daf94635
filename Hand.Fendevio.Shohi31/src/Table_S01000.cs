/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen S01000.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_S01000 : FormMDIBase
    {
        public Table_S01000(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("S01000"))
        {
        }
    }
}
