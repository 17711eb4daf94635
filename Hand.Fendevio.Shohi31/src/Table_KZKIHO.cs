using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Shohi31
{
    public class Table_KZKIHO : FormMDIBase
    {
        public Table_KZKIHO(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("KZKIHO"))
        {
        }

        /// <summary>The framework's messages (the main window's), beside the program's in MessageMan.</summary>
        public MessageManager MessageManagerLambda { get; set; }
    }
}
