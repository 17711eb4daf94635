/*
 * Rebuilds the basic-information grid's Row from resources embedded in the Shohi31 assembly,
 * reading them key by key the way its designer code does. It then checks the cells' layout and
 * entry rules and enters values through the row's editor to see those rules reach the DataManager.
 */
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Shohi31;
using Xunit;

namespace Shohi31.Tests
{
    /// <summary>The basic-information screen's grid, as its designer code reads it from Table_K01000.resx.</summary>
    public class ScreenResourceTests
    {
        [Fact]
        public void BasicInformationGridLoadsFromItsResources()
        {
            // The first key of each list has no suffix and the later ones append their index, so
            // the cells run from "row1.Cells" through "row1.Cells66".
            var resources = new ResourceManager("Hand.Fendevio.Shohi31.Table_K01000", typeof(CalculateMain).Assembly);
            using (var row = new Row())
            {
                for (int i = 0; i < 67; i++) row.Cells.Add((Cell)resources.GetObject("row1.Cells" + (i == 0 ? "" : i.ToString())));
                for (int i = 0; i < 73; i++) row.FixedCells.Add((FixedCell)resources.GetObject("row1.FixedCells" + (i == 0 ? "" : i.ToString())));
                row.MinusCancelFNoList = (ArrayList)resources.GetObject("row1.MinusCancelFNoList");

                // Each of the 67 cells binds its own field name.
                Assert.Equal(67, row.Cells.Select(c => c.FieldName).Distinct().Count());
                Assert.Equal("事業者No", row.FixedCells[0].Text);
                Assert.Equal(new Point(1, 0), row.FixedCells[0].Location);

                // Field 42 is 13 columns wide, takes up to 13 half-width digits, and holds them as
                // a left-aligned string with no commas.
                Cell number = row.Cells.Single(c => c.FieldName == "K01000_T_1_1_42");
                Assert.Equal(new Size(13, 1), number.Size);
                Assert.Equal(13, number.MaxInt);
                Assert.Equal(Hand.Fendevio.Lambda.Controls.ValueType.文字列数値_Ｌ, number.ValueType);
                Assert.True(number.StringNum && number.HalfNum && number.CommaOff);
                Assert.Equal(ContentAlignment.BottomLeft, number.Alignment);

                // Field 14 is shown by the radio group, whose buttons stand for the values "0"
                // through "3".
                Cell kind = row.Cells.Single(c => c.FieldName == "K01000_T_1_1_14");
                Assert.Equal("laRadioGroup1", kind.ControlName);
                Assert.Equal(new[] { "0", "1", "2", "3" }, kind.Items);
                Cell months = row.Cells.Single(c => c.FieldName == "K01000_T_1_1_35");
                // Field 35 is calculated and cannot be typed into.
                Assert.True(months.IsCalc && !months.IsInput);

                var dm = new DataManager();
                // With the DataManager bound, EndEdit writes the editor's text into the field.
                row.DataManager = dm;
                row.MoveFieldNo("K01000_T_1_1_25");
                var box = (TextBox)row.Editor;
                // A negative entry leaves field 25 empty, while the positive amount below is
                // stored as typed.
                box.Text = "-5";
                row.EndEdit();
                Assert.Equal("", dm["K01000_T_1_1_25"].S);
                box.Text = "48000000";
                row.EndEdit();
                Assert.Equal("48000000", dm["K01000_T_1_1_25"].S);
            }
        }
    }
}
