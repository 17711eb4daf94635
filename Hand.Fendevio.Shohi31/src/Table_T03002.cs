/*
 * Gives FormMDIBase the DataManager and the field layout ScreenLayout builds for screen T03002.
 */
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_T03002 : FormMDIBase
    {
        public Table_T03002(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("T03002"))
        {
        }
    }
}
