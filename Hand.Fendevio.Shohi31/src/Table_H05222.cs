/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen H05222.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_H05222 : FormMDIBase
    {
        public Table_H05222(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("H05222"))
        {
        }
    }
}
