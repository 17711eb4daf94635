using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>Its detail rows are the heirs of table H060001.</summary>
    public class Table_H06000 : FormMDIBase
    {
        public Table_H06000(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("H06000"))
        {
        }
    }
}
