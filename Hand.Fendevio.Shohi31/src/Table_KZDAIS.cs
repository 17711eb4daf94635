using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>Shows the fields of form KZDAIR.</summary>
    public class Table_KZDAIS : FormMDIBase
    {
        public Table_KZDAIS(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("KZDAIS"))
        {
        }
    }
}
