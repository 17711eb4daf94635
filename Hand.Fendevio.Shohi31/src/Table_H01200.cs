/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen H01200.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_H01200 : FormMDIBase
    {
        public Table_H01200(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("H01200"))
        {
        }
    }
}
