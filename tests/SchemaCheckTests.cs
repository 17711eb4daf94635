/*
 * Tests SchemaIkkatsuCheck, the input check, against the map that
 * SchemaUtility.GetSchemaCheckClass loads for the data set's edition. NewData gives a data set
 * with calculation attached. NewCheck wires the check's callbacks, which decide the required
 * forms, answer conditional items and supply the rows to check. FillBasicInformation completes
 * what the K01000 map demands. Each test runs Execute and reads the returned SchemaErrorClass
 * list. The last test shows errors in UCSchemaError and follows a double click back to a form.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.SchemaCheck;
using Hand.Fendevio.Shohi31;
using Xunit;

namespace Shohi31.Tests
{
    /// <summary>The input check (schema check): its map and its own rules.</summary>
    public class SchemaCheckTests
    {
        private static DataManager NewData()
        {
            var dm = new DataManager();
            // Attach makes this data set recalculate on change, as it does in the running program.
            CalculateMain.Attach(dm);
            return dm;
        }

        /// <summary>The check as FormMain sets it up, with the given forms required and K items not required.</summary>
        private static SchemaIkkatsuCheck NewCheck(DataManager dm, params string[] required)
        {
            // The tree's nodes are keyed by form ID and kind, and the test expects the error's
            // form name to match the node text "基本情報".
            var tree = new TreeView();
            tree.Nodes.Add("K01000_KIHON", "基本情報");
            tree.Nodes.Add("S01000_SINKOKU", "消費税申告書");
            var check = new SchemaIkkatsuCheck(SchemaUtility.GetSchemaCheckClass(dm), dm, tree);
            // A form is checked only when this handler returns true, so only the IDs passed in
            // required are checked.
            check.TyohyoKobetuCheck += (string id, string kubun, ref STargets t) => required.Contains(id);
            // Returning false marks every conditional item as not required.
            check.RowKobetuCheck += (string id, DataRow row, string fields, ref STargets t, bool ikkatu) => false;
            // Every table whose name contains the form ID is returned, keyed by its name, with its
            // rows ordered by VIEWIDX. For example, "M00381" picks up the table "M003811".
            check.GetSeqRows += id => dm.T.Tables.Cast<DataTable>().Where(t => t.TableName.Contains(id))
                .ToDictionary(t => t.TableName, t => t.Select("", "VIEWIDX"));
            // Each row is handed back under its own table name only.
            check.GetDatas += (id, row) => new Dictionary<string, DataRow> { { row.Table.TableName, row } };
            return check;
        }

        private static void FillBasicInformation(DataManager dm)
        {
            // These values fill every field that K01000's map requires, so each test can blank
            // just one of them to provoke a single error.
            dm["X_SHINKOKUKBNkubunCD"].S = "1";
            dm["K01000_T_1_1_12"].S = "山田太郎";
            dm["X_NOZEISHAADR"].S = "東京都千代田区";
            dm["X_ZEIMUSHOzeimushoNM"].S = "麹町";
            // Each of the six parts of the taxable period gets "1", which is enough to count as
            // filled.
            foreach (string part in new[] { "FROMyy", "FROMmm", "FROMdd", "TOyy", "TOmm", "TOdd" })
            {
                dm["X_KAZEIKIKAN" + part].S = "1";
            }
        }

        [Fact]
        public void MapLoadsForThisEditionAndNoneForAnother()
        {
            var dm = NewData();
            SchemaClass schema = SchemaUtility.GetSchemaCheckClass(dm);
            Assert.Equal("31", schema.Edition);
            // Tab 0 collects all errors, and the others follow the kinds of form. Index 2 is the
            // one the double-click test reads.
            Assert.Equal(new[] { "すべて", "基本情報", "申告書", "届出書", "電子申告" }, schema.ErrorTabPages.Select(t => t.Text));
            SchemaForm kihon = schema.Forms.Single(f => f.ID == "K01000");
            Assert.Equal("KIHON", kihon.Kubun);
            // K01000's map holds two Kobetu items on X_DAIHYOADR, which is why that field is asked
            // about twice in the conditional-items test.
            Assert.Equal(2, kihon.Items.Count(i => i.Key == "X_DAIHYOADR" && i.Kind == SchemaItemKind.Kobetu));

            // The map follows X_Ban: "31" loads it and "27" gives null, so callers have to handle
            // a null schema.
            dm["X_Ban"].S = "31";
            Assert.NotNull(SchemaUtility.GetSchemaCheckClass(dm));
            dm["X_Ban"].S = "27";
            Assert.Null(SchemaUtility.GetSchemaCheckClass(dm));
        }

        [Fact]
        public void MissingRequiredFieldIsOneErrorUntilFilled()
        {
            var dm = NewData();
            FillBasicInformation(dm);
            dm["X_NOZEISHAADR"].S = "";
            // raised captures the list given to AfterExecute, so the test can compare it with what
            // Execute returns.
            SchemaErrorClass[] raised = null;
            var check = NewCheck(dm, "K01000");
            check.AfterExecute += (recalc, list) => raised = list;

            // One blank required field gives exactly one error, and Assert.Same shows that
            // AfterExecute receives the same object that Execute returns.
            SchemaErrorClass error = Assert.Single(check.Execute(true));
            Assert.Same(error, Assert.Single(raised));
            Assert.Equal("K01000", error.ID);
            Assert.Equal("KIHON", error.Kubun);
            Assert.Equal("基本情報", error.TyohyoName);
            Assert.Equal("X_NOZEISHAADR", error.FieldNo);
            Assert.Equal("納税地", error.Caption);
            // A field outside any detail row reports ViewIdx 0.
            Assert.Equal(0, error.ViewIdx);
            Assert.Equal(SchemaIkkatsuCheck.MessageRequired, error.Message);

            dm["X_NOZEISHAADR"].S = "東京都千代田区";
            // Once the field is filled the next run is empty, so Execute keeps no errors from an
            // earlier run.
            Assert.Empty(check.Execute(true));
        }

        [Fact]
        public void FormThatIsNotRequiredIsNotChecked()
        {
            var dm = NewData();
            var asked = new List<string>();
            // No form is required here, so RowKobetuCheck is never called, even though it would
            // make every item required.
            var check = NewCheck(dm);
            check.RowKobetuCheck += (string id, DataRow row, string fields, ref STargets t, bool ikkatu) =>
            {
                asked.Add(id);
                return true;
            };
            Assert.Empty(check.Execute(false));
            Assert.Empty(asked);
        }

        [Fact]
        public void ConditionalItemsAreAskedInMapOrderAndRequiredOnlyWhenTheProgramSaysSo()
        {
            var dm = NewData();
            FillBasicInformation(dm);
            var asked = new List<string>();
            // A null tree is accepted here, and the form name is not checked in this test.
            var check = new SchemaIkkatsuCheck(SchemaUtility.GetSchemaCheckClass(dm), dm, null);
            check.TyohyoKobetuCheck += (string id, string kubun, ref STargets t) => id == "K01000";
            // A field list starting with ";" names a group of fields asked about together.
            // Answering true only for the group that begins with X_TYUKANKIKANFROM makes just that
            // group required.
            check.RowKobetuCheck += (string id, DataRow row, string fields, ref STargets t, bool ikkatu) =>
            {
                asked.Add(fields);
                return fields.StartsWith(";X_TYUKANKIKANFROM");
            };

            // A fully empty group is one error, reported on its first field under the group's
            // caption.
            SchemaErrorClass error = Assert.Single(check.Execute(false));
            Assert.Equal("X_TYUKANKIKANFROMyy", error.FieldNo);
            Assert.Equal("中間申告の計算期間（自）", error.Caption);
            // Single-field questions come in map order, once for each item in the map, so each of
            // the two fields appears twice.
            Assert.Equal(new[] { "X_DAIHYOADR", "K01000_T_1_1_9", "X_DAIHYOADR", "K01000_T_1_1_9" },
                asked.Where(f => !f.StartsWith(";")));

            // Filling only one part of the group turns the error into MessagePartial.
            dm["X_TYUKANKIKANFROMyy"].S = "1";
            Assert.Equal(SchemaIkkatsuCheck.MessagePartial, Assert.Single(check.Execute(false)).Message);
        }

        [Fact]
        public void AmountOverItsDigitLimitIsAnError()
        {
            var dm = NewData();
            var check = NewCheck(dm, "S01000");
            // 15 digits pass and 16 fail with a message naming the 15-digit limit. Text that is
            // not a number gets MessageNotNumber.
            dm["S01000_T_1_1_1"].S = "999999999999999";
            Assert.Empty(check.Execute(false));

            dm["S01000_T_1_1_1"].S = "1000000000000000";
            SchemaErrorClass error = Assert.Single(check.Execute(false));
            Assert.Equal("S01000_T_1_1_1", error.FieldNo);
            Assert.Equal("15桁を超えています。", error.Message);

            dm["S01000_T_1_1_1"].S = "12a";
            Assert.Equal(SchemaIkkatsuCheck.MessageNotNumber, Assert.Single(check.Execute(false)).Message);
        }

        [Fact]
        public void DetailRowErrorNamesItsRow()
        {
            var dm = NewData();
            // M00381's detail rows live in table M003811. The first row keeps its defaults, and
            // only the second holds a 16-digit C1.
            DataTable rows = dm.T.Tables["M003811"];
            rows.Rows.Add(rows.NewRow());
            DataRow second = rows.NewRow();
            second["VIEWIDX"] = 1;
            second["C1"] = 1234567890123456M;
            rows.Rows.Add(second);

            SchemaErrorClass error = Assert.Single(NewCheck(dm, "M00381").Execute(false));
            Assert.Equal("M00381", error.ID);
            Assert.Equal("C1", error.FieldNo);
            // The reported ViewIdx is the row's VIEWIDX plus one, so VIEWIDX 1 is reported as 2,
            // and the default first row raises nothing.
            Assert.Equal(2, error.ViewIdx);
        }

        [Fact]
        public void DoubleClickOnAnErrorOpensItsFormAtTheField()
        {
            var dm = NewData();
            SchemaClass schema = SchemaUtility.GetSchemaCheckClass(dm);
            using (var form = new Form())
            {
                var list = new UCSchemaError { Dock = DockStyle.Fill };
                form.Controls.Add(list);
                form.Show();
                // The tab pages are set before the errors, so each error lands in the grid of its
                // kind's page.
                list.SetTabPageSetting(schema.ErrorTabPages.ToArray());
                list.SetErrorList(new[]
                {
                    new SchemaErrorClass("K01000", "KIHON", "基本情報", "X_NOZEISHAADR", "納税地", 0, SchemaIkkatsuCheck.MessageRequired),
                    new SchemaErrorClass("M00381", "SINKOKU", "付表", "C1", "C1", 2, "15桁を超えています。"),
                });
                var opened = new List<string>();
                list.TyohyoOpen += (id, kubun, text, fieldNo, viewidx) => opened.Add(string.Join("|", id, kubun, text, fieldNo, viewidx));

                // The SINKOKU page's text gains the error count, "(1)" here, and its first control
                // is its grid.
                DataGridView sinkoku = (DataGridView)schema.ErrorTabPages[2].TabPage.Controls[0];
                Assert.Equal("申告書 (1)", schema.ErrorTabPages[2].Text);
                // OnCellDoubleClick is non-public, so reflection raises it as a double click on
                // row 0 would.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(sinkoku, new object[] { new DataGridViewCellEventArgs(0, 0) });
                // TyohyoOpen receives the clicked error's ID, kind, form name, field and ViewIdx.
                // The KIHON error sits on another page and opens nothing.
                Assert.Equal(new[] { "M00381|SINKOKU|付表|C1|2" }, opened);
            }
        }
    }
}
