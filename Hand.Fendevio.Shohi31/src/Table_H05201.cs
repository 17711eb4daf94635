using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>Shows the fields of form H05200.</summary>
    public class Table_H05201 : FormMDIBase
    {
        public Table_H05201(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("H05201"))
        {
        }
    }
}
