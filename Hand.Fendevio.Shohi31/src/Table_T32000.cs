using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_T32000 : FormMDIBase
    {
        public Table_T32000(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("T32000"))
        {
        }
    }
}
