/*
 * Lists print layouts by kind in grid tabs and prints the ticked rows on plain paper, form image
 * and values together. The constructor builds every control through InitializeBase; OnLoad runs
 * BeforeLoadFormSetting, then fills the printer list with the default printer selected.
 * SetHandGridView fills a grid with one row per allowed layout. The selection buttons tick rows
 * through SelectRows, and the print button runs OnPrintOut. OnPrintOut saves the settings, asks
 * the caution for each ticked row, and calls PrintOut once per copy. PrintOut builds a
 * HandDocument from LoadPrintClass's draw classes and sends it straight to the chosen printer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda.Controls;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// Prints forms on plain paper, form image and values together. Each tab lists the layouts of one kind that IsID
    /// allows; a ticked 印刷 box prints the handed-in copy (in colour, or black where the row's カラー is off), a ticked
    /// 控用 box a black copy marked 控用, on the printer and in the number of copies chosen. A ticked row whose form
    /// prints individual numbers asks the main window's caution first; いいえ leaves the row out.
    /// </summary>
    public class HandPrintHakushiDialog : Form
    {
        /// <summary>The tabs of tabPrintList, in order.</summary>
        public enum TAB
        {
            /// <summary>
            /// A value's position is its tab index: InitializeBase casts the index to TAB and shows
            /// the name as the tab's text, so the seven names must stay in page order.
            /// </summary>
            KIHON,
            SHINKOKU,
            TODOKE,
            FUHYO,
            MEISAI,
            DENSHI,
            SONOTA,
        }

        /// <summary>Grid columns: the colour flag, form number, title, print box, print id, 控用 box.</summary>
        protected const int ColumnColor = 0, ColumnStyle = 1, ColumnName = 2, ColumnPrint = 3, ColumnID = 4, ColumnHikae = 5;

        /// <summary>The print data the layouts are read from.</summary>
        protected string PRINTDATADLL = "";

        /// <summary>
        /// Holds the tooltip manager; Dispose releases it.
        /// </summary>
        protected IContainer components;
        protected UltraToolTipManager ultraToolTipManagerBase;
        protected UltraTabControl tabPrint;
        protected UltraTabPageControl tabPagePrint;
        protected UltraTabPageControl HeaderFooter;
        protected Panel panel2;
        protected Panel panel3;
        protected Panel panel4;
        protected Panel panelPrinter;
        /// <summary>
        /// SelectRows works on the grid of this control's selected tab only.
        /// </summary>
        protected UltraTabControl tabPrintList;
        protected UltraTabPageControl tabPage1, tabPage2, tabPage3, tabPage4, tabPage5, tabPage6, tabPage7;
        /// <summary>
        /// Only four grids exist, on the first, second, third and sixth tabs; the other tabs have
        /// no grid and are hidden.
        /// </summary>
        protected HandDataGridView handDataGridView1, handDataGridView2, handDataGridView3, handDataGridView6;
        protected ComboBox comboBoxPrinters;
        protected Button buttonAdjust;
        protected UltraGroupBox groupBoxCopies;
        protected NumericUpDown numericCopies;
        /// <summary>
        /// The six bottom buttons all come from the Button helper and sit in one row in panel2.
        /// </summary>
        protected Button buttonHelp, buttonTeishutsuSelect, buttonHikaeSelect, buttonAllSelect, buttonPrintOut, buttonClose;

        public HandPrintHakushiDialog()
        {
            // Runs in the base constructor, so every control already exists when a subclass
            // constructor body runs.
            InitializeBase();
        }

        /// <summary>
        /// SelectRows does nothing while this is null; LoadPrintClass passes it to the print class.
        /// </summary>
        public DataManager DataManager { get; set; }

        /// <summary>
        /// While null, no caution is asked and every ticked row prints.
        /// </summary>
        public FormMainBase FormMainBase { get; set; }

        /// <summary>Whether the layout id is listed on the tab of kind form_.</summary>
        protected virtual bool IsID(string ID_, string form_)
        {
            // By default every layout of the kind is listed.
            return true;
        }

        /// <summary>Writes the print settings shown back into the data set (before printing).</summary>
        protected virtual void SaveInjiSettei()
        {
        }

        /// <summary>Called on loading, before the lists are built: a dialog sets its size and controls here.</summary>
        protected virtual void BeforeLoadFormSetting()
        {
        }

        /// <summary>
        /// PrintOut uses the result's ID for the position offset and its DrawClasses as the
        /// document's pages.
        /// </summary>
        protected virtual PrintClass LoadPrintClass(string ID_)
        {
            return PrintUtility.CreatePrintClass(PRINTDATADLL, ID_, DataManager);
        }

        /// <summary>Prints every ticked row of the shown tabs; returns the number of documents printed (-1 for none when a caution was declined).</summary>
        protected virtual int OnPrintOut()
        {
            // Runs first so that the print classes built below read the settings currently shown.
            SaveInjiSettei();
            int count = 0;
            bool declined = false;
            // Only grids on a tab page whose tab is visible count, so a tab hidden by a subclass
            // keeps its ticked rows from printing.
            foreach (HandDataGridView grid in Grids().Where(g => g.Parent is UltraTabPageControl && ((UltraTabPageControl)g.Parent).Tab != null && ((UltraTabPageControl)g.Parent).Tab.Visible))
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    string id = row.Cells[ColumnID].Value as string;
                    string name = Convert.ToString(row.Cells[ColumnName].Value);
                    // true.Equals treats a null or non-bool cell value as unticked.
                    bool color = true.Equals(row.Cells[ColumnColor].Value);
                    // A ticked 控用 box counts only while its column is visible and its cell is
                    // usable; a ticked but disabled cell is ignored.
                    bool print = true.Equals(row.Cells[ColumnPrint].Value), hikae = IsUsable(grid, row) && true.Equals(row.Cells[ColumnHikae].Value);
                    // One caution per row even when both copies are ticked; declining skips both
                    // copies of that row.
                    if ((print || hikae) && FormMainBase != null && !FormMainBase.MessageShowCautionPrintPreview(id, name, -1, false, true))
                    {
                        declined = true;
                        continue;
                    }
                    if (print)
                    {
                        // Flags for a colour row are 1; for a row with カラー off they are 1 | 4 = 5,
                        // the black form image.
                        PrintOut(id, name, DrawClass.提出用 | (color ? 0 : DrawClass.白黒));
                        count++;
                    }
                    if (hikae)
                    {
                        // The 控用 copy is always black: 2 | 4 = 6.
                        PrintOut(id, name, DrawClass.控用 | DrawClass.白黒);
                        count++;
                    }
                }
            }
            // -1 only when nothing printed and at least one row was declined; one printed and one
            // declined returns 1.
            return count == 0 && declined ? -1 : count;
        }

        /// <summary>Fills the grid with the layouts of the kind that IsID allows.</summary>
        protected void SetHandGridView(HandDataGridView grid, string kind)
        {
            // Columns are cleared too, so a second call rebuilds the grid from nothing.
            grid.Rows.Clear();
            grid.Columns.Clear();
            // The column order must match the Column constants, which OnPrintOut and SelectRows
            // index by.
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Color", HeaderText = "カラー", Visible = false });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Style", HeaderText = "様式", ReadOnly = true, Width = 120 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "TyohyoName", HeaderText = "帳票名", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Print", HeaderText = "印刷", Width = 50 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "ID", HeaderText = "ID", Visible = false });
            // This cell type supplies the IsUsable flag read by IsUsable.
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Hikae", HeaderText = "控用", Width = 50, CellTemplate = new DataGridViewDisableCheckBoxCell() });
            foreach (PrintLayout layout in PrintLayout.GetAll(PRINTDATADLL))
            {
                if (layout.Kind != kind || !IsID(layout.ID, kind)) continue;
                // Values follow the column order: カラー on, an empty form number shown as null, and
                // both boxes unticked.
                grid.Rows.Add(true, layout.Style.Length > 0 ? layout.Style : null, layout.Name, false, layout.ID, false);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            BeforeLoadFormSetting();
            // A new PrinterSettings names the system's default printer.
            string defaultPrinter = new PrinterSettings().PrinterName;
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                comboBoxPrinters.Items.Add(printer);
            }
            // Falls back to the first installed printer; with none installed, FirstOrDefault gives
            // null and nothing is selected.
            comboBoxPrinters.SelectedItem = comboBoxPrinters.Items.Contains(defaultPrinter) ? defaultPrinter : comboBoxPrinters.Items.Cast<object>().FirstOrDefault();
            base.OnLoad(e);
        }

        private HandDataGridView[] Grids()
        {
            // Only the four grids that exist; the hidden tabs have none.
            return new[] { handDataGridView1, handDataGridView2, handDataGridView3, handDataGridView6 };
        }

        private static bool IsUsable(DataGridView grid, DataGridViewRow row)
        {
            var cell = row.Cells[ColumnHikae] as DataGridViewDisableCheckBoxCell;
            // A hidden 控用 column makes every row's cell unusable.
            return grid.Columns[ColumnHikae].Visible && cell != null && cell.IsUsable;
        }

        private void PrintOut(string id, string name, int targetFlags)
        {
            PrintClass printClass = LoadPrintClass(id);
            using (var document = new HandDocument())
            {
                // Makes OnBeginPrint set A4 paper of the layouts' size, portrait, whatever the
                // printer's default.
                document.PrintMode = PrintMode.CustomPaperSize;
                document.DocumentName = name;
                document.TargetFlags = targetFlags;
                // The correction is looked up per print id.
                document.PrintOffset = PrintPosition.GetOffset(printClass.ID);
                document.DrawClassList.AddRange(printClass.DrawClasses);
                // The selected printer's name; with the DropDownList style, Text is the selected
                // item.
                document.PrinterSettings.PrinterName = comboBoxPrinters.Text;
                // numericCopies is limited to 1–99, so the cast to short cannot overflow.
                document.PrinterSettings.Copies = (short)numericCopies.Value;
                // StandardPrintController prints without a progress dialog.
                document.PrintController = new StandardPrintController();
                document.Print();
            }
        }

        /// <summary>Ticks, on the tab shown, the rows whose forms hold data: all, the handed-in copies, or the 控用 copies.</summary>
        private void SelectRows(bool teishutsu, bool hikae)
        {
            // Takes the first grid on the selected tab's page; null when no tab is selected or the
            // page has no grid.
            HandDataGridView grid = tabPrintList.SelectedTab == null ? null : tabPrintList.SelectedTab.TabPage.Controls.OfType<HandDataGridView>().FirstOrDefault();
            if (grid == null || DataManager == null) return;
            foreach (DataGridViewRow row in grid.Rows)
            {
                string id = row.Cells[ColumnID].Value as string;
                // Every row is reassigned, so rows without data are unticked and earlier ticks are
                // replaced rather than added to.
                bool hasData = id != null && PrintLayout.Get(PRINTDATADLL, id).HasData(DataManager);
                bool color = true.Equals(row.Cells[ColumnColor].Value);
                bool usable = IsUsable(grid, row);
                // Per button: 全選択 ticks 印刷 for every row with data; 提出用選択 ticks it only where カラー
                // is on; 控用選択 ticks it where カラー is off and the 控用 cell is unusable. For example,
                // 控用選択 on a black row with a disabled 控用 cell ticks 印刷 instead.
                row.Cells[ColumnPrint].Value = hasData && (teishutsu && (hikae || color) || hikae && !color && !usable);
                // Unusable 控用 cells keep their value.
                if (usable) row.Cells[ColumnHikae].Value = hasData && hikae;
            }
        }

        private void PrintOutClick(object sender, EventArgs e)
        {
            try
            {
                // 0 means nothing was ticked and nothing declined; -1, after a declined caution,
                // shows no prompt.
                if (OnPrintOut() == 0) MessageManager.SimpleMessageShow(Text, "", "印刷する帳票を選択してください。");
            }
            catch (Exception ex)
            {
                // Copies already sent by earlier PrintOut calls stay printed; only the rest of the
                // loop is cut off.
                MessageManager.SimpleMessageShow(Text, "", "印刷できませんでした。\r\n" + ex.Message);
            }
        }

        private void InitializeBase()
        {
            components = new Container();
            ultraToolTipManagerBase = new UltraToolTipManager(components);
            tabPrint = new UltraTabControl { Name = "tabPrint", Dock = DockStyle.Fill };
            tabPagePrint = new UltraTabPageControl { Name = "tabPagePrint" };
            HeaderFooter = new UltraTabPageControl { Name = "HeaderFooter" };
            panel2 = new Panel { Name = "panel2", Dock = DockStyle.Bottom, Height = 50 };
            panel3 = new Panel { Name = "panel3", Dock = DockStyle.Fill };
            panel4 = new Panel { Name = "panel4", Dock = DockStyle.Top, Height = 8 };
            panelPrinter = new Panel { Name = "panelPrinter", Dock = DockStyle.Bottom, Height = 64 };
            tabPrintList = new UltraTabControl { Name = "tabPrintList", Dock = DockStyle.Fill };
            comboBoxPrinters = new ComboBox { Name = "comboBoxPrinters", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 20), Width = 300 };
            buttonAdjust = new Button { Name = "buttonAdjust", Text = "印字位置調整", Location = new Point(400, 18), Size = new Size(110, 28) };
            groupBoxCopies = new UltraGroupBox { Name = "groupBoxCopies", Text = "部数", Location = new Point(520, 4), Size = new Size(90, 54) };
            numericCopies = new NumericUpDown { Name = "numericCopies", Minimum = 1, Maximum = 99, Value = 1, Location = new Point(10, 22), Width = 60 };
            buttonHelp = Button("buttonHelp", "ヘルプ", 10);
            buttonTeishutsuSelect = Button("buttonTeishutsuSelect", "提出用選択", 185);
            buttonHikaeSelect = Button("buttonHikaeSelect", "控用選択", 300);
            buttonAllSelect = Button("buttonAllSelect", "全選択", 415);
            buttonPrintOut = Button("buttonPrintOut", "印刷", 530);
            buttonClose = Button("buttonClose", "閉じる", 645);
            // With CancelButton set below, this button and the Esc key both close the dialog.
            buttonClose.DialogResult = DialogResult.Cancel;

            UltraTabPageControl[] pages = { tabPage1 = new UltraTabPageControl(), tabPage2 = new UltraTabPageControl(), tabPage3 = new UltraTabPageControl(), tabPage4 = new UltraTabPageControl(), tabPage5 = new UltraTabPageControl(), tabPage6 = new UltraTabPageControl(), tabPage7 = new UltraTabPageControl() };
            // Null entries mark the tabs without a grid; the loop below hides those tabs.
            HandDataGridView[] grids = { handDataGridView1 = new HandDataGridView(), handDataGridView2 = new HandDataGridView(), handDataGridView3 = new HandDataGridView(), null, null, handDataGridView6 = new HandDataGridView(), null };
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i].Name = "tabPage" + (i + 1);
                if (grids[i] != null)
                {
                    grids[i].Name = "handDataGridView" + (i + 1);
                    grids[i].Dock = DockStyle.Fill;
                    pages[i].Controls.Add(grids[i]);
                }
                tabPrintList.Controls.Add(pages[i]);
                // The tab text is the TAB name of the same index, and the tab is visible only
                // where a grid exists.
                tabPrintList.Tabs.Add(new UltraTab { Text = ((TAB)i).ToString(), TabPage = pages[i], Visible = grids[i] != null });
            }
            panel3.Controls.Add(tabPrintList);
            panelPrinter.Controls.Add(new Label { Text = "プリンタ", AutoSize = true, Location = new Point(10, 24) });
            panelPrinter.Controls.Add(comboBoxPrinters);
            panelPrinter.Controls.Add(buttonAdjust);
            groupBoxCopies.Controls.Add(numericCopies);
            panelPrinter.Controls.Add(groupBoxCopies);
            tabPagePrint.Controls.Add(panel3);
            tabPagePrint.Controls.Add(panelPrinter);
            tabPagePrint.Controls.Add(panel4);
            tabPrint.Controls.Add(tabPagePrint);
            tabPrint.Tabs.Add(new UltraTab { Text = "印刷", TabPage = tabPagePrint });
            panel2.Controls.AddRange(new Control[] { buttonHelp, buttonTeishutsuSelect, buttonHikaeSelect, buttonAllSelect, buttonPrintOut, buttonClose });
            Controls.Add(tabPrint);
            Controls.Add(panel2);

            Text = "白紙印刷";
            Font = new Font(Font.FontFamily, 9f);
            ClientSize = new Size(764, 621);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            KeyPreview = true;
            CancelButton = buttonClose;
            buttonAllSelect.Click += (s, e) => SelectRows(true, true);
            buttonTeishutsuSelect.Click += (s, e) => SelectRows(true, false);
            buttonHikaeSelect.Click += (s, e) => SelectRows(false, true);
            buttonPrintOut.Click += PrintOutClick;
            buttonAdjust.Click += (s, e) => PrintPosition.ShowDialog(this, "", "");
        }

        private static Button Button(string name, string text, int x)
        {
            // Only the x position differs between buttons; all share one top and size.
            return new Button { Name = name, Text = text, Location = new Point(x, 10), Size = new Size(110, 30) };
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container and the tooltip manager it holds.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
