/*
 * Opens the program's screens on small data sets and drives them as a user would: move to a field,
 * set the editor box's text and end the edit, then read both the DataManager and the boxes. Data
 * runs one full calculation and only then sets AllCalculate, so each later entry recalculates.
 * Open shows the form and handles pending messages before the test reads it. The Forms collection
 * keeps these tests from running in parallel with others in that collection. WatchedScreen covers
 * the hooks FormMDIBase calls around an entry, and ChoiceScreen covers controls bound to fields by
 * name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Controls;
using Hand.Fendevio.Shohi31;
using Xunit;

namespace Shohi31.Tests
{
    /// <summary>The screens: a form's fields shown, entered and recalculated.</summary>
    [Collection("Forms")]
    public class ScreenTests
    {
        /// <summary>A data set as the program holds it: calculated once, recalculating on every change.</summary>
        private static DataManager Data(Action<DataManager> inputs)
        {
            var dm = new DataManager();
            // Inputs go in before the first pass, so the derived fields already reflect them when
            // the screen opens.
            inputs(dm);
            CalculateMain.AllExecute(dm, EventArgs.Empty);
            // AllCalculate is set after the first pass, so from here every edit through the screen
            // recalculates.
            dm.AllCalculate = true;
            return dm;
        }

        private static T Open<T>(T screen) where T : FormMDIBase
        {
            screen.Show();
            // DoEvents lets the messages queued by Show run before the test touches the controls.
            Application.DoEvents();
            return screen;
        }

        internal static TextBox Box(FormMDIBase screen, string fno, int row = 0)
        {
            // MoveFieldNo puts the row's editor on the field, so the box returned is the editor as
            // it stands at that field.
            screen.MoveFieldNo(fno, row);
            return (TextBox)screen.Row.Editor;
        }

        /// <summary>Types the text into the field's cell and leaves it.</summary>
        internal static void Type(FormMDIBase screen, string fno, string text, int row = 0)
        {
            Box(screen, fno, row).Text = text;
            // EndEdit commits the box's text to the field, which starts the recalculation.
            screen.Row.EndEdit();
        }

        [Fact]
        public void PlainFormRecalculatesWhatItShows()
        {
            DataManager dm = Data(d => { });
            using (Table_T06000 screen = Open(new Table_T06000(dm)))
            {
                // The form has seven cells, and field 5 is read-only for entry.
                Assert.Equal(7, screen.Row.Cells.Count);
                Assert.True(Box(screen, "T06000_T_1_1_5").ReadOnly);

                Type(screen, "T06000_T_1_1_22", "令和");
                // The era goes in before the amount so the amount is calculated against it. The
                // amount is stored without its comma, shown with one, and fields 5 and 1 come out
                // at 5.
                Type(screen, "T06000_T_1_1_2", "1,234");

                Assert.Equal("1234", dm["T06000_T_1_1_2"].S);
                Assert.Equal("1,234", Box(screen, "T06000_T_1_1_2").Text);
                Assert.Equal("5", Box(screen, "T06000_T_1_1_5").Text);
                Assert.Equal("5", Box(screen, "T06000_T_1_1_1").Text);
            }
        }

        [Fact]
        public void CalculationLocksAndReopensFields()
        {
            DataManager dm = Data(d => d["T24000_T_1_1_72"].C = 30);
            using (Table_T24000 screen = Open(new Table_T24000(dm)))
            {
                // Field 72 starts open even though the data set holds 30 in it.
                Assert.False(Box(screen, "T24000_T_1_1_72").ReadOnly);

                // A 1 in field 71 locks field 72 and sets it to 0, and text typed into the locked
                // box is not stored.
                Type(screen, "T24000_T_1_1_71", "1");
                TextBox locked = Box(screen, "T24000_T_1_1_72");
                Assert.True(locked.ReadOnly);
                Assert.Equal("0", locked.Text);
                locked.Text = "50";
                screen.Row.EndEdit();
                Assert.Equal(0M, dm["T24000_T_1_1_72"].C);

                // A 0 in field 71 opens field 72 again.
                Type(screen, "T24000_T_1_1_71", "0");
                Assert.False(Box(screen, "T24000_T_1_1_72").ReadOnly);
            }
        }

        [Fact]
        public void HiddenFieldIsNotShownAndProtectedOneIsLocked()
        {
            // Each screen gets its own data set. Field M01000_T_2_1_3 is hidden by default, and
            // with K01000_T_1_1_27 at 1 it is shown but read-only.
            using (Table_M01000 screen = Open(new Table_M01000(Data(d => { }))))
            {
                Assert.False(Box(screen, "M01000_T_2_1_3").Visible);
            }
            using (Table_M01000 screen = Open(new Table_M01000(Data(d => d["K01000_T_1_1_27"].C = 1))))
            {
                TextBox box = Box(screen, "M01000_T_2_1_3");
                Assert.True(box.Visible);
                Assert.True(box.ReadOnly);
            }
        }

        [Fact]
        public void ValueTypedOverACalculatedOneIsKept()
        {
            DataManager dm = Data(d => d["X_SHINKOKUKBNkubunCD"].C = 27);
            using (Table_KYOTEI screen = Open(new Table_KYOTEI(dm)))
            {
                // Typing over the calculated field 9 marks it UpdatedByUser, so the recalculation
                // started by field 10 keeps the 7 while field 11 becomes 3.
                Type(screen, "K01000_T_3_1_9", "7");
                Type(screen, "K01000_T_3_1_10", "7000000");

                Assert.Equal(FieldAttribute.UpdatedByUser, dm["K01000_T_3_1_9"].A);
                Assert.Equal("7", Box(screen, "K01000_T_3_1_9").Text);
                Assert.Equal("3", Box(screen, "K01000_T_3_1_11").Text);
            }
        }

        [Fact]
        public void DetailRowFormRecalculatesTheRowAndTheTotals()
        {
            DataManager dm = Data(d => { });
            using (Table_M00381 screen = Open(new Table_M00381(dm)))
            {
                // Entries land in the first row of M003811. The test expects C5 to become 25, C6
                // and C7 to show 2,500 and 7,363, and the total field T_2_1_6 to show the row's
                // 2,500.
                Type(screen, "M00381_D_1_C1", "10800");
                Type(screen, "M00381_D_1_C3", "120");
                Type(screen, "M00381_D_1_C4", "30");

                DataRow row = dm.T.Tables["M003811"].Rows[0];
                Assert.Same(row, screen.GetActiveRow());
                Assert.Equal(25M, row["C5"]);
                Assert.Equal("2,500", Box(screen, "M00381_D_1_C6").Text);
                Assert.Equal("7,363", Box(screen, "M00381_D_1_C7").Text);
                Assert.Equal("2,500", Box(screen, "M00381_T_2_1_6").Text);

                // Typing over C5 sets the row's A_C5 column, held as a byte, to UpdatedByUser, and
                // the 40 survives the recalculation.
                Type(screen, "M00381_D_1_C5", "40");
                Assert.Equal((byte)FieldAttribute.UpdatedByUser, row["A_C5"]);
                Assert.Equal(40M, row["C5"]);
            }
        }

        [Fact]
        public void DetailRowsRunOverPages()
        {
            DataManager dm = Data(d => { });
            DataTable heirs = dm.T.Tables["H060001"];
            // Five rows with VIEWIDX 1 to 5 fill more than one page, since the screen shows four
            // rows per page.
            for (int i = 1; i <= 5; i++)
            {
                DataRow row = heirs.NewRow();
                row["VIEWIDX"] = i;
                row["C3"] = "相続人" + i;
                heirs.Rows.Add(row);
            }
            using (Table_H06000 screen = Open(new Table_H06000(dm)))
            {
                var rows = (Rows)screen.Row;
                Assert.Equal(4, rows.DataRows.Length);
                Assert.True(screen.GetIsPageChange());

                // Moving to row index 4, the fifth heir, turns to the next page, where that heir
                // is row 0 and the only row.
                screen.MoveFieldNo("H06000_D_1_C3", 4);
                Assert.Equal("相続人5", Box(screen, "H06000_D_1_C3", 0).Text);
                Assert.Single(rows.DataRows);

                // PrevPageChange(3) returns to the first page with row 3 active, and an entry
                // there writes to the row with VIEWIDX 4. The test expects C38 of that row to read
                // as an empty string after the entry.
                rows.PrevPageChange(3);
                Assert.Equal(3, screen.GetActiveRowIndex());
                Type(screen, "H06000_D_1_C3", "山田花子", 3);
                Assert.Equal("山田花子", heirs.Select("VIEWIDX = 4")[0]["C3"]);
                Assert.Equal("", heirs.Select("VIEWIDX = 4")[0]["C38"]);
            }
        }

        [Fact]
        public void EmptyDetailTableGetsARowToEnter()
        {
            DataManager dm = Data(d => { });
            using (Table_M00391 screen = Open(new Table_M00391(dm)))
            {
                // The detail table starts empty, so the entry creates its first row.
                Type(screen, "M00391_D_1_C1", "2");
                Assert.Equal(1, dm.T.Tables["M003911"].Rows.Count);
                Assert.Equal(2M, dm.T.Tables["M003911"].Rows[0]["C1"]);
            }
        }

        [Fact]
        public void MoveFieldNoSelectsTheFieldOnItsPage()
        {
            using (Table_KZTMP1 screen = Open(new Table_KZTMP1(Data(d => { }))))
            {
                Assert.Equal(0, screen.tabControl1.SelectedIndex);

                // The field sits on the second tab, so moving to it selects tab 1 and places the
                // editor on that page.
                screen.MoveFieldNo("KZTMP1_T_3_1_29");

                Assert.Equal("KZTMP1_T_3_1_29", screen.GetActiveFldNo());
                Assert.Equal(1, screen.tabControl1.SelectedIndex);
                Assert.Same(screen.Row.Editor, screen.tabControl1.SelectedTab.Controls[0].Controls[0]);
            }
        }

        /// <summary>A screen that records what FormMDIBase tells it around an entry, and drops entries of "999".</summary>
        private class WatchedScreen : Table_T06000
        {
            /// <summary>
            /// Seen accumulates a trace of every hook call, separated by semicolons.
            /// </summary>
            public string Seen = "";

            public WatchedScreen(DataManager dm)
                : base(dm)
            {
            }

            public override void FormMDIBase_BeforeCalculate(CalcEventArgs e)
            {
                // BeforeCalculate sees the stored value and the new one before anything is
                // written. Setting Handled for "999" drops that entry.
                Seen += "before " + e.FNo + " " + D[e.FNo].S + "->" + e.Value + ";";
                e.Handled = e.Value == "999";
            }

            public override void FormMDIBase_CalculatedCell(string fno_)
            {
                // CalculatedCell runs after the recalculation, so the trace shows field 1's new
                // value.
                Seen += "calculated " + fno_ + " " + D["T06000_T_1_1_1"].S + ";";
            }
        }

        [Fact]
        public void EntryGoesThroughBeforeCalculateAndCalculatedCell()
        {
            DataManager dm = Data(d => d["T06000_T_1_1_2"].S = "7");
            using (WatchedScreen screen = Open(new WatchedScreen(dm)))
            {
                Type(screen, "T06000_T_1_1_2", "999");
                // The dropped "999" leaves both the field and the box at 7.
                Assert.Equal("7", dm["T06000_T_1_1_2"].S);
                Assert.Equal("7", Box(screen, "T06000_T_1_1_2").Text);

                Type(screen, "T06000_T_1_1_2", "0");
                // Only the accepted entry reaches CalculatedCell, where field 1 has been
                // recalculated to 0.
                Assert.Equal("before T06000_T_1_1_2 7->999;before T06000_T_1_1_2 7->0;calculated T06000_T_1_1_2 0;", screen.Seen);
            }
        }

        [Fact]
        public void CellRulesShapeWhatIsTyped()
        {
            DataManager dm = Data(d => { });
            using (Table_KYOTEI screen = Open(new Table_KYOTEI(dm)))
            {
                Cell number = screen.Row.Cells.Find(c => c.FieldName == "K01000_T_1_1_42");
                // EditingCellInfo changes the cell's rules, and ReDraw applies them to the screen
                // before typing.
                Table_KYOTEI.EditingCellInfo(number, "0");
                screen.ReDraw();

                // Full-width digits become half-width and are cut at 13 digits. An entry with a
                // letter is rejected and the previous value stays, and the box spans 13 columns.
                Type(screen, "K01000_T_1_1_42", "１２３４５６７８９０１２３４５");
                Assert.Equal("1234567890123", dm["K01000_T_1_1_42"].S);
                Type(screen, "K01000_T_1_1_42", "12345A");
                Assert.Equal("1234567890123", dm["K01000_T_1_1_42"].S);
                Assert.Equal(13 * Row.ColumnWidth, Box(screen, "K01000_T_1_1_42").Width);

                // Listing a field in MinusCancelFNoList makes a negative entry clear it.
                screen.Row.MinusCancelFNoList = new System.Collections.ArrayList { "K01000_T_3_1_10" };
                Type(screen, "K01000_T_3_1_10", "-5");
                Assert.Equal("", dm["K01000_T_3_1_10"].S);
            }
        }

        [Fact]
        public void ScreenTellsTheMainWindowWhatTheCellAllows()
        {
            DataManager dm = Data(d => { });
            using (Table_M00381 screen = Open(new Table_M00381(dm)))
            {
                // Each flag starts opposite to the value expected, so the asserts show that the
                // events really fired.
                bool rows = false, edit = true, save = true;
                screen.ChangeRowEditState += a => rows = a;
                screen.ChangeCellEditState += a => edit = a;
                screen.ChangeSaveState += a => save = a;

                // On the total field T_2_1_6, row editing is allowed but cell editing is not.
                screen.MoveFieldNo("M00381_T_2_1_6");
                screen.StateChange();
                Assert.True(rows);
                Assert.False(edit);
                // Modified is cleared so that the save state reported after the entry comes from
                // that entry.
                dm.Modified = false;
                Type(screen, "M00381_T_2_1_8", "5");
                Assert.True(edit);
                Assert.True(save);
            }
        }

        /// <summary>A screen whose field K01000_T_1_1_27 is shown by radio buttons and K01000_T_1_1_39 by a check box, as Table_K01000 binds them.</summary>
        private class ChoiceScreen : FormMDIBase
        {
            /// <summary>
            /// The control's Name matches the cell's ControlName, which is what binds the control
            /// to its field.
            /// </summary>
            public readonly laRadioGroup Group = new laRadioGroup { Name = "laRadioGroup1", IsDBFirstSetting = true };
            public readonly laCheckBox Check = new laCheckBox { Name = "laCheckBox1" };

            public ChoiceScreen(DataManager dm)
            {
                // Each button is added both as a child control and to the RadioButton list. Their
                // order pairs with the cell's Items, so the first button means "1" and the second
                // means "0".
                foreach (string text in new[] { "有", "無" })
                {
                    var button = new laRadioButton { Text = text };
                    Group.Controls.Add(button);
                    Group.RadioButton.Add(button);
                }
                Controls.Add(Group);
                Controls.Add(Check);
                var row = new Row();
                row.Cells.Add(new Cell { FieldName = "K01000_T_1_1_27", ControlName = "laRadioGroup1", Items = new[] { "1", "0" } });
                row.Cells.Add(new Cell { FieldName = "K01000_T_1_1_39", ControlName = "laCheckBox1" });
                Controls.Add(row);
                // D is set only after the controls and the row are in place.
                D = dm;
            }
        }

        [Fact]
        public void ChoiceControlsNamedByTheCellWriteTheField()
        {
            DataManager dm = Data(d => d["K01000_T_1_1_27"].S = "0");
            using (ChoiceScreen screen = Open(new ChoiceScreen(dm)))
            {
                // A stored "0" checks the second button. Checking the first button writes "1", and
                // checking the box writes "1" too.
                Assert.True(screen.Group.RadioButton[1].Checked);

                screen.Group.RadioButton[0].Checked = true;
                screen.Check.Checked = true;

                Assert.Equal("1", dm["K01000_T_1_1_27"].S);
                Assert.Equal("1", dm["K01000_T_1_1_39"].S);
            }
        }

        [Fact]
        public void MemoIsKeptInTheDataSet()
        {
            // A plain DataManager with no calculation attached is enough here.
            var dm = new DataManager();
            using (var screen = Open(new Table_MEMO(dm)))
            {
                // Text with a line break is stored whole, and the box for the memo field is
                // multiline.
                Type(screen, Table_MEMO.FieldName, "一行目" + Environment.NewLine + "二行目");
                Assert.Equal("一行目" + Environment.NewLine + "二行目", dm[Table_MEMO.FieldName].S);
                Assert.True(Box(screen, Table_MEMO.FieldName).Multiline);
            }
        }
    }
}
