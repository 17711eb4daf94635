/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen H04200.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_H04200 : FormMDIBase
    {
        public Table_H04200(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("H04200"))
        {
        }
    }
}
