using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace Hand.Fendevio.Lambda.MyNumberInput
{
    /// <summary>
    /// The number grid of the My Number dialog: one row per person of its UltraDataSource (the name column the
    /// designer gives, then Number, DeleteDay and Bikou; Key and ViewIndex are kept hidden). A number is 12 digits,
    /// the last its check digit; any other, or (IsDoubleCheck) one given to two persons, is flagged.
    /// </summary>
    public class MynumberGrid : UltraGrid, ISupportInitialize
    {
        /// <summary>The number of digits of an individual number.</summary>
        public const int Digits = 12;

        private static readonly Color ErrorColor = Color.MistyRose;
        private FormMyNumberBase owner;

        public MynumberGrid()
        {
            GridView.CellValueChanged += ViewCellValueChanged;
            GridView.EditingControlShowing += ViewEditingControlShowing;
            GridView.DataError += (s, e) => e.ThrowException = false;
        }

        public MynumberGrid(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public DataManager D { get; set; }

        /// <summary>The data source the grid shows.</summary>
        public UltraDataSource Uds
        {
            get { return DataSource as UltraDataSource; }
        }

        /// <summary>Whether the numbers may be taken from a CSV file (a designer setting).</summary>
        public bool IsCSV { get; set; }

        /// <summary>Whether a number given to more than one person is flagged.</summary>
        public bool IsDoubleCheck { get; set; }

        /// <summary>The key of the name column; "" for "shimei".</summary>
        public string ShimeiColumn { get; set; } = "";

        /// <summary>
        /// Makes the grid ready for the dialog: the data source gets its columns, the grid their captions, and
        /// edits reach the dialog's save state; isEdit false (or a read-only data set) leaves every cell read-only.
        /// </summary>
        public void Init(DataManager dm, bool isEdit, FormMyNumberBase owner_)
        {
            D = dm;
            owner = owner_;
            if (owner != null) owner.AddGrid(this);
            UltraDataColumnsCollection columns = Uds.Band.Columns;
            if (!columns.Exists("Key")) columns.Add("Key");
            if (!columns.Exists("Number")) columns.Add("Number");
            if (!columns.Exists("DeleteDay")) columns.Add("DeleteDay", typeof(DateTime));
            if (!columns.Exists("Bikou")) columns.Add("Bikou");
            if (!columns.Exists("ViewIndex")) columns.Add("ViewIndex");

            Column("Key").Hidden = true;
            Column("ViewIndex").Hidden = true;
            Column("Number").Header.Caption = "マイナンバー";
            Column("Number").Width = 160;
            Column("DeleteDay").Header.Caption = "廃棄予定日";
            Column("DeleteDay").Width = 130;
            Column("Bikou").Header.Caption = "備考";
            Column("Bikou").Width = 180;
            bool editable = isEdit && !(dm != null && dm.IsReadOnly);
            foreach (string key in new[] { "Number", "DeleteDay", "Bikou" })
            {
                Column(key).CellActivation = editable ? Activation.AllowEdit : Activation.NoEdit;
            }
            int deleteDay = FindColumnIndex("DeleteDay");
            if (deleteDay >= 0) GridView.Columns[deleteDay].DefaultCellStyle.Format = "yyyy/MM/dd";
        }

        /// <summary>Moves the focus to the number of the first row.</summary>
        public void SetFocus()
        {
            Focus();
            int number = FindColumnIndex("Number");
            if (GridView.Rows.Count > 0 && number >= 0)
            {
                GridView.CurrentCell = GridView.Rows[0].Cells[number];
            }
        }

        /// <summary>Flags every number that is not 12 digits with their check digit (and, with IsDoubleCheck, any given twice).</summary>
        public void SetDigitOverCheck()
        {
            int number = FindColumnIndex("Number");
            if (number < 0) return;
            List<string> all = GridView.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[number].Value)).ToList();
            for (int i = 0; i < all.Count; i++)
            {
                DataGridViewCell cell = GridView.Rows[i].Cells[number];
                string value = all[i];
                string error = "";
                if (value != "" && !IsValidNumber(value))
                {
                    error = "マイナンバーが正しくありません。12桁の数字（最後の桁はチェックデジット）で入力してください。";
                }
                else if (IsDoubleCheck && value != "" && all.Count(v => v == value) > 1)
                {
                    error = "同じマイナンバーが他の人にも入力されています。";
                }
                cell.ErrorText = error;
                cell.Style.BackColor = error == "" ? Color.Empty : ErrorColor;
            }
        }

        /// <summary>Whether the text is an individual number: 12 digits, the last its check digit.</summary>
        public static bool IsValidNumber(string value)
        {
            int pos = 0;
            return value != null && CheckDigit.CheckNumber(value, false, ref pos) == CheckDigit.CheckNumResult.OK;
        }

        /// <summary>Ends the cell edit in progress so its value reaches the data source.</summary>
        public void EndEdit()
        {
            GridView.EndEdit();
            if (GridView.BindingContext != null && GridView.DataSource != null)
            {
                ((CurrencyManager)GridView.BindingContext[GridView.DataSource]).EndCurrentEdit();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private UltraGridColumn Column(string key)
        {
            ColumnsCollection columns = DisplayLayout.Bands[0].Columns;
            return columns.Exists(key) ? columns[key] : columns.Add(key);
        }

        private int FindColumnIndex(string key)
        {
            foreach (DataGridViewColumn column in GridView.Columns)
            {
                if (column.DataPropertyName == key) return column.Index;
            }
            return -1;
        }

        private void ViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            SetDigitOverCheck();
            if (owner != null) owner.ChangeSaveState();
        }

        private void ViewEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox box = e.Control as TextBox;
            if (box == null) return;
            box.MaxLength = GridView.CurrentCell.ColumnIndex == FindColumnIndex("Number") ? Digits : 32767;
        }
    }
}
