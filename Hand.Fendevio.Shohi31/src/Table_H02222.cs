/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen H02222.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_H02222 : FormMDIBase
    {
        public Table_H02222(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("H02222"))
        {
        }
    }
}
