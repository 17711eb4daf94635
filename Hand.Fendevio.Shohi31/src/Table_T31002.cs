using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_T31002 : FormMDIBase
    {
        public Table_T31002(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("T31002"))
        {
        }
    }
}
