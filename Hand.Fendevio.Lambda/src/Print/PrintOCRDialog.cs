/*
 * Lists the OCR layouts that match the data set, across every print data found in the loaded
 * assemblies, and prints the checked ones on the chosen printer. OnLoad fills listForms and the
 * layouts list together, so an item's index in one is its index in the other. DataManager has to
 * be set before the form loads. Printing builds one document per checked layout, with custom paper
 * size, the OCR draw target and the offset stored by PrintPosition.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>
    /// Prints returns onto the pre-printed OCR sheets: only the values, at the sheet's positions corrected by the
    /// print position. Lists the OCR layouts of the program's print data that apply to the data set.
    /// </summary>
    public class PrintOCRDialog : Form
    {
        private readonly CheckedListBox listForms = new CheckedListBox { Name = "listForms", Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        private readonly ComboBox comboBoxPrinters = new ComboBox { Name = "comboBoxPrinters", DropDownStyle = ComboBoxStyle.DropDownList, Width = 280 };
        /// <summary>
        /// Copies run from 1 to 99, which fits the short that PrinterSettings.Copies takes.
        /// </summary>
        private readonly NumericUpDown numericCopies = new NumericUpDown { Name = "numericCopies", Minimum = 1, Maximum = 99, Value = 1, Width = 60 };
        private readonly Button buttonAdjust = new Button { Name = "buttonAdjust", Text = "印字位置調整", AutoSize = true };
        private readonly Button buttonPrintOut = new Button { Name = "buttonPrintOut", Text = "印刷", Size = new Size(100, 30) };
        private readonly Button buttonClose = new Button { Name = "buttonClose", Text = "閉じる", Size = new Size(100, 30), DialogResult = DialogResult.Cancel };
        /// <summary>
        /// Print data name and layout for each list item, at the same index as listForms.Items.
        /// </summary>
        private readonly List<KeyValuePair<string, PrintLayout>> layouts = new List<KeyValuePair<string, PrintLayout>>();

        public PrintOCRDialog()
        {
            Text = "OCR印刷";
            ClientSize = new Size(520, 360);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            CancelButton = buttonClose;
            var printer = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, Padding = new Padding(6) };
            printer.Controls.AddRange(new Control[] { new Label { Text = "プリンタ", AutoSize = true, Margin = new Padding(3, 8, 3, 3) }, comboBoxPrinters, new Label { Text = "部数", AutoSize = true, Margin = new Padding(9, 8, 3, 3) }, numericCopies, buttonAdjust });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 46, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            buttons.Controls.AddRange(new Control[] { buttonClose, buttonPrintOut });
            var caption = new Label { Text = "OCR用紙に印刷する帳票を選択します", Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft };
            // The fill list is added first because docking is applied from the last-added control.
            // The bottom panels and the caption take their edges before the list fills the rest,
            // and buttons, added last, sits at the very bottom.
            Controls.Add(listForms);
            Controls.Add(caption);
            Controls.Add(printer);
            Controls.Add(buttons);
            // Edits the correction for every form (id ""), which GetOffset adds to each layout's
            // own correction.
            buttonAdjust.Click += (s, e) => PrintPosition.ShowDialog(this, "", "");
            buttonPrintOut.Click += (s, e) => PrintOutClick();
        }

        public DataManager DataManager { get; set; }

        public FormMainBase FormMainBase { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            foreach (string printdll in PrintLayout.FindPrintData())
            {
                // Only layouts whose OCR conditions all hold for the current data are offered.
                foreach (PrintLayout layout in PrintLayout.GetAll(printdll).Where(l => l.IsOcrTarget(DataManager)))
                {
                    layouts.Add(new KeyValuePair<string, PrintLayout>(printdll, layout));
                    // A layout is checked in advance only when its forms or tables hold data.
                    listForms.Items.Add(layout.Name, layout.HasData(DataManager));
                }
            }
            // A new PrinterSettings names the system default printer, which is preselected;
            // otherwise the first installed printer is, or none when there are no printers.
            string defaultPrinter = new PrinterSettings().PrinterName;
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                comboBoxPrinters.Items.Add(name);
            }
            comboBoxPrinters.SelectedItem = comboBoxPrinters.Items.Contains(defaultPrinter) ? defaultPrinter : comboBoxPrinters.Items.Cast<object>().FirstOrDefault();
            base.OnLoad(e);
        }

        private void PrintOutClick()
        {
            if (listForms.CheckedIndices.Count == 0)
            {
                MessageManager.SimpleMessageShow(Text, "", "印刷する帳票を選択してください。");
                return;
            }
            try
            {
                // An exception ends the loop, so checked forms after the failing one are not
                // printed once the error message is shown.
                foreach (int index in listForms.CheckedIndices)
                {
                    KeyValuePair<string, PrintLayout> entry = layouts[index];
                    PrintClass printClass = PrintUtility.CreatePrintClass(entry.Key, entry.Value.ID, DataManager);
                    using (var document = new HandDocument())
                    {
                        document.PrintMode = PrintMode.CustomPaperSize;
                        document.DocumentName = printClass.DocumentName;
                        document.TargetFlags = DrawClass.OCR;
                        // All-forms correction plus the id's own correction, in millimetres.
                        document.PrintOffset = PrintPosition.GetOffset(printClass.ID);
                        document.DrawClassList.AddRange(printClass.DrawClasses);
                        document.PrinterSettings.PrinterName = comboBoxPrinters.Text;
                        document.PrinterSettings.Copies = (short)numericCopies.Value;
                        // StandardPrintController prints without showing the page-progress dialog.
                        document.PrintController = new StandardPrintController();
                        document.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageManager.SimpleMessageShow(Text, "", "印刷できませんでした。\r\n" + ex.Message);
            }
        }
    }
}
