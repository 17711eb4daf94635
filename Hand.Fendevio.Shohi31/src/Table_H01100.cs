/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen H01100.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_H01100 : FormMDIBase
    {
        public Table_H01100(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("H01100"))
        {
        }
    }
}
