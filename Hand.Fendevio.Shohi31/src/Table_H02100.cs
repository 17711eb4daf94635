/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen H02100.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_H02100 : FormMDIBase
    {
        public Table_H02100(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("H02100"))
        {
        }
    }
}
