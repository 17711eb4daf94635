/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen DSOUFU.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_DSOUFU : FormMDIBase
    {
        public Table_DSOUFU(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("DSOUFU"))
        {
        }
    }
}
