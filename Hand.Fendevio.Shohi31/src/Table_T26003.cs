using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_T26003 : FormMDIBase
    {
        public Table_T26003(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("T26003"))
        {
        }
    }
}
