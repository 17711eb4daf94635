/*
 * Shows the input check's errors as a list with one grid per tab, each filtered by that tab's
 * kubun, and lets the user open the form at an error's field by double-clicking its row. All grids
 * bind to one shared DataTable through their own DataViews, so SetErrorList refills every grid at
 * once and ShowCounts puts the counts on the tabs and the label. SetTabPageSetting must run before
 * GridSettingLoad, GridSettingSave, SetTooltipEnable or a double-click, since those reach each
 * grid as the first control of its tab page. The column widths are saved and loaded as tab
 * position, column name and width, one line per visible column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinTabControl;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// The error list of the input check: a grid per tab of the schema map; a double-click on an error asks
    /// the program to open the form at the field (TyohyoOpen).
    /// </summary>
    public class UCSchemaError : UserControl
    {
        /// <summary>
        /// The arguments come from the hidden columns ID, KUBUN and FIELDNO, the TYOHYO column and
        /// the int VIEWIDX of the clicked row.
        /// </summary>
        public delegate void InvokeTyohyoOpen(string ID_, string kubun_, string text_, string fieldNo_, int viewidx_);

        /// <summary>
        /// The row passed in is filled up to MESSAGE but not yet added to the table.
        /// </summary>
        public delegate string InvokeSetCellValue(string columnName_, string ID_, DataRow row_);

        public delegate void InvokeSchemaErrorDockClose();

        public delegate void InvokeBeforeRecheck();

        /// <summary>The grid columns: name, header, width (0: hidden).</summary>
        private static readonly object[][] Columns =
        {
            new object[] { "ID", "", 0 },
            new object[] { "KUBUN", "", 0 },
            new object[] { "FIELDNO", "", 0 },
            new object[] { "VIEWIDX", "", 0 },
            new object[] { "TYOHYO", "帳票", 160 },
            new object[] { "CAPTION", "項目", 200 },
            new object[] { "ROW", "行", 40 },
            new object[] { "MESSAGE", "エラー内容", 240 },
            new object[] { "MEMO", "メモ", 160 },
        };

        /// <summary>
        /// One table feeds all grids; VIEWIDX is typed int so the double-click can cast it, and
        /// every other column holds strings.
        /// </summary>
        private readonly DataTable errors = new DataTable("SchemaError");
        private readonly UltraTabControl tabControl = new UltraTabControl();
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Label countLabel = new Label();
        /// <summary>
        /// Keeps each tab's text from the first time it was seen, so ShowCounts rebuilds the label
        /// from it instead of appending a count to a count.
        /// </summary>
        private readonly Dictionary<UltraTab, string> tabTexts = new Dictionary<UltraTab, string>();

        public UCSchemaError()
        {
            foreach (object[] column in Columns)
            {
                errors.Columns.Add((string)column[0], (string)column[0] == "VIEWIDX" ? typeof(int) : typeof(string));
            }

            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = false };
            Button recheck = new Button { Name = "buttonRecheck", Text = "再チェック", AutoSize = true };
            recheck.Click += (s, e) => Recheck();
            Button close = new Button { Name = "buttonClose", Text = "閉じる", AutoSize = true };
            close.Click += (s, e) => SchemaErrorDockClose?.Invoke();
            countLabel.AutoSize = true;
            countLabel.Margin = new Padding(8, 8, 3, 3);
            toolTip.SetToolTip(recheck, "入力チェックをやり直します");
            toolTip.SetToolTip(close, "エラー一覧を閉じます");
            bar.Controls.AddRange(new Control[] { recheck, close, countLabel });

            tabControl.Dock = DockStyle.Fill;
            // The tab control is added before the bar so the bar's top dock is laid out first and
            // Fill takes the space left below it.
            Controls.Add(tabControl);
            Controls.Add(bar);
        }

        public event InvokeTyohyoOpen TyohyoOpen;

        /// <summary>Gives the text of a column the program fills itself (the memo) for an error row.</summary>
        public event InvokeSetCellValue SetCellValue;

        /// <summary>Raised by the close button: the program closes the pane.</summary>
        public event InvokeSchemaErrorDockClose SchemaErrorDockClose;

        /// <summary>Raised before a recheck (the program ends the edit of the current cell).</summary>
        public event InvokeBeforeRecheck onBeforeRecheck;

        public MessageManager MessageMan { get; set; }

        public SchemaIkkatsuCheck IkkatsuCheck { get; set; }

        /// <summary>Where the column widths are kept.</summary>
        public static string SettingFile
        {
            get { return Path.Combine(ConfigManager.Folder, "SchemaErrorGrid.txt"); }
        }

        /// <summary>Forgets the saved column widths.</summary>
        public static void SettingReset()
        {
            if (File.Exists(SettingFile))
            {
                File.Delete(SettingFile);
            }
        }

        /// <summary>Shows the tabs (each gets a grid of its errors) with the default column widths.</summary>
        public void SetTabPageSetting(UltraTab[] pages)
        {
            // A tab passed again keeps the page and grid it got before; only a tab without a page
            // gets a new grid.
            tabControl.Tabs.Clear();
            foreach (UltraTab tab in pages)
            {
                if (tab.TabPage == null)
                {
                    tab.TabPage = new UltraTabPageControl();
                    tab.TabPage.Controls.Add(CreateGrid(tab));
                }
                if (!tabTexts.ContainsKey(tab))
                {
                    tabTexts.Add(tab, tab.Text);
                }
                foreach (DataGridViewColumn column in Grid(tab).Columns)
                {
                    // Hidden columns have a default width of 0, so they fall back to the column's
                    // MinimumWidth.
                    column.Width = Math.Max(DefaultWidth(column.Name), column.MinimumWidth);
                }
                tabControl.Tabs.Add(tab);
            }
            // Tabs remembered from earlier calls stay in tabTexts, so their texts are also
            // updated.
            ShowCounts();
        }

        public void GridSettingLoad()
        {
            // Without a saved file the default widths set by SetTabPageSetting stay.
            if (!File.Exists(SettingFile))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(SettingFile))
            {
                string[] cols = line.Split('\t');
                int index;
                int width;
                // Each line must be "tab index, column name, width" separated by tabs; for example
                // "1\tMESSAGE\t300" widens the second tab's MESSAGE column to 300, and a line with
                // another shape or an index past the last tab is skipped.
                if (cols.Length == 3 && int.TryParse(cols[0], out index) && index < tabControl.Tabs.Count
                    && int.TryParse(cols[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out width))
                {
                    DataGridViewColumn column = Grid(tabControl.Tabs[index]).Columns[cols[1]];
                    // A name the grid lacks gives null, and hidden columns keep their width.
                    if (column != null && column.Visible)
                    {
                        column.Width = width;
                    }
                }
            }
        }

        public void GridSettingSave()
        {
            List<string> lines = new List<string>();
            for (int i = 0; i < tabControl.Tabs.Count; i++)
            {
                foreach (DataGridViewColumn column in Grid(tabControl.Tabs[i]).Columns)
                {
                    if (column.Visible)
                    {
                        // The width is written with the invariant culture and read back the same
                        // way; the index is the tab's position, so a saved file only fits the same
                        // tab order.
                        lines.Add(i + "\t" + column.Name + "\t" + column.Width.ToString(CultureInfo.InvariantCulture));
                    }
                }
            }
            // The settings folder is created first so the write does not fail on a first run.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingFile));
            File.WriteAllLines(SettingFile, lines.ToArray());
        }

        /// <summary>Lists the errors (each tab shows those of its kubun).</summary>
        public void SetErrorList(SchemaErrorClass[] list)
        {
            // Clearing the shared table empties every grid before the new errors are added.
            errors.Clear();
            foreach (SchemaErrorClass error in list)
            {
                DataRow row = errors.NewRow();
                row["ID"] = error.ID;
                row["KUBUN"] = error.Kubun;
                row["FIELDNO"] = error.FieldNo;
                row["VIEWIDX"] = error.ViewIdx;
                row["TYOHYO"] = error.TyohyoName;
                row["CAPTION"] = error.Caption;
                // A VIEWIDX of 0 or less leaves the row column blank, while VIEWIDX itself still
                // keeps the number for the double-click.
                row["ROW"] = error.ViewIdx > 0 ? error.ViewIdx.ToString(CultureInfo.InvariantCulture) : "";
                row["MESSAGE"] = error.Message;
                // Without a handler the memo stays empty.
                row["MEMO"] = SetCellValue != null ? SetCellValue("MEMO", error.ID, row) : "";
                errors.Rows.Add(row);
            }
            ShowCounts();
        }

        public void SetTooltipEnable(bool enable)
        {
            // The tool tips of the buttons and those of the grid cells are switched together.
            toolTip.Active = enable;
            foreach (UltraTab tab in tabControl.Tabs)
            {
                Grid(tab).ShowCellToolTips = enable;
            }
        }

        /// <summary>Runs the check again (after onBeforeRecheck); an error of the check is shown as M00.</summary>
        public void Recheck()
        {
            // The handler runs even when no check is set, so the pending cell edit is ended either
            // way.
            onBeforeRecheck?.Invoke();
            if (IkkatsuCheck == null)
            {
                return;
            }
            try
            {
                IkkatsuCheck.Execute(true);
            }
            catch (Exception ex)
            {
                if (MessageMan == null)
                {
                    // With no message manager the check's exception reaches the caller.
                    throw;
                }
                // M00 gets the short message and the full exception text.
                MessageMan.MessageShow("M00", new[] { ex.Message, ex.ToString() });
            }
        }

        private DataGridView CreateGrid(UltraTab tab)
        {
            // AutoGenerateColumns is off, so only the columns from Columns show, each bound by
            // DataPropertyName to the same-named table column.
            DataGridView grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AutoGenerateColumns = false,
                BackgroundColor = SystemColors.Window,
            };
            foreach (object[] column in Columns)
            {
                grid.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = (string)column[0],
                    DataPropertyName = (string)column[0],
                    HeaderText = (string)column[1],
                    Visible = (int)column[2] > 0,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                });
            }
            // A tab that is not a SchemaErrorTab, or has no kubun, shows every error.
            string kubun = (tab as SchemaErrorTab)?.Kubun;
            DataView view = new DataView(errors);
            if (kubun != null)
            {
                // Single quotes are doubled for the filter syntax: a kubun of A'B becomes KUBUN =
                // 'A''B'.
                view.RowFilter = "KUBUN = '" + kubun.Replace("'", "''") + "'";
            }
            grid.DataSource = view;
            grid.CellDoubleClick += GridCellDoubleClick;
            return grid;
        }

        private void GridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // A double-click on the header row gives a row index of -1 and is ignored.
            if (e.RowIndex < 0 || TyohyoOpen == null)
            {
                return;
            }
            DataRowView row = (DataRowView)grid.Rows[e.RowIndex].DataBoundItem;
            // The row is read through its DataRowView, so it stays the right error whatever the
            // grid's filter.
            TyohyoOpen((string)row["ID"], (string)row["KUBUN"], (string)row["TYOHYO"], (string)row["FIELDNO"], (int)row["VIEWIDX"]);
        }

        private static DataGridView Grid(UltraTab tab)
        {
            // The grid must be the page's first control, as CreateGrid leaves it.
            return (DataGridView)tab.TabPage.Controls[0];
        }

        private static int DefaultWidth(string name)
        {
            foreach (object[] column in Columns)
            {
                if ((string)column[0] == name)
                {
                    return (int)column[2];
                }
            }
            // An unknown column name gets 0, which SetTabPageSetting raises to the minimum width.
            return 0;
        }

        private void ShowCounts()
        {
            foreach (KeyValuePair<UltraTab, string> tab in tabTexts)
            {
                string kubun = (tab.Key as SchemaErrorTab)?.Kubun;
                // Counts only the rows of the tab's kubun, with the same quoting as the grid
                // filter; a tab without one counts them all.
                int count = kubun == null ? errors.Rows.Count : errors.Select("KUBUN = '" + kubun.Replace("'", "''") + "'").Length;
                // For example a tab first seen as 帳票 with three errors reads 帳票 (3), and with none
                // it is plain 帳票 again.
                tab.Key.Text = count > 0 ? tab.Value + " (" + count + ")" : tab.Value;
            }
            // The label always gives the total over all tabs.
            countLabel.Text = "エラー " + errors.Rows.Count + " 件";
        }
    }
}
