using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>Its detail rows are those of table M003911.</summary>
    public class Table_M00391 : FormMDIBase
    {
        public Table_M00391(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("M00391"))
        {
        }
    }
}
