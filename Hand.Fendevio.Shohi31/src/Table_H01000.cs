/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen H01000.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_H01000 : FormMDIBase
    {
        public Table_H01000(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("H01000"))
        {
        }
    }
}
