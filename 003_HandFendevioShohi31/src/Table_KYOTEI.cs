using System.Drawing;
using System.Windows.Forms;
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

        /// <summary>
        /// Shapes the number cell (K01000_T_1_1_42): "0" (a corporation) gives the 13-digit corporate number,
        /// anything else the 41-column guidance text of an individual, up to 45 characters.
        /// </summary>
        public static void EditingCellInfo(Cell Cell_, string kubun_)
        {
            if (kubun_ == "0")
            {
                Cell_.Size = new Size(13, 1);
                Cell_.MaxInt = 13;
                Cell_.ImeMode = ImeMode.Off;
                Cell_.ValueType = Lambda.Controls.ValueType.文字列数値_Ｌ;
                Cell_.CommaOff = true;
                Cell_.StringNum = true;
                Cell_.HalfNum = true;
                Cell_.Alignment = ContentAlignment.BottomLeft;
            }
            else
            {
                Cell_.Size = new Size(41, 1);
                Cell_.MaxInt = 45;
                Cell_.ImeMode = ImeMode.Off;
                Cell_.ValueType = Lambda.Controls.ValueType.算用数字_Ｌ;
                Cell_.StringNum = false;
                Cell_.Alignment = ContentAlignment.MiddleLeft;
            }
        }
    }
}
