using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Shohi31
{
    /// <summary>The basic information of an interim return by the prior period's actual: the fields KYOTEI's calculation reads and writes.</summary>
    public class Table_KYOTEI : FormMDIBase
    {
        public Table_KYOTEI(DataManager dataManager_)
            : base(dataManager_, ScreenLayout.Create("KYOTEI"))
        {
        }

        /// <summary>Shapes the number cell (K01000_T_1_1_42) as the basic-information screen does.</summary>
        public static void EditingCellInfo(Cell Cell_, string kubun_)
        {
            Table_K01000.EditingCellInfo(Cell_, kubun_);
        }
    }
}
