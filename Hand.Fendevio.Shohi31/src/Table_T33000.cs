using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_T33000 : FormMDIBase
    {
        public Table_T33000(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("T33000"))
        {
        }
    }
}
