using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>Shows the fields of form H05000.</summary>
    public class Table_H05001 : FormMDIBase
    {
        public Table_H05001(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("H05001"))
        {
        }
    }
}
