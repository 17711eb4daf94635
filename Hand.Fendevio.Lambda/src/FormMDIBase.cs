using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda.Controls;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// The screen of one form (an MDI child): the form's fields in one or more Rows, bound to the DataManager D.
    /// An entry in a cell goes through FormMDIBase_BeforeCalculate, is written (the data set recalculates), then
    /// FormMDIBase_CalculatedCell, and the screen is redrawn; the Change* events tell the main window what the
    /// active cell allows.
    /// </summary>
    public partial class FormMDIBase : Form
    {
        public delegate void InvokeChangeState(bool state);

        public delegate void InvokeChangeRowsEditState(bool a);

        public delegate void InvokeChangeCellEditState(bool a);

        public delegate void InvokeChangeSaveState(bool a);

        public delegate void InvokeChangePageState(bool a);

        /// <summary>Whether the active cell's field is a calculated value the user may overwrite (or did).</summary>
        public event InvokeChangeState ChangeOverWriteState;

        /// <summary>Whether the active cell is a list to choose from.</summary>
        public event InvokeChangeState ChangeSelectComboBox;

        /// <summary>Whether the screen has detail rows to add, insert, delete and move.</summary>
        public event InvokeChangeRowsEditState ChangeRowEditState;

        /// <summary>Whether the active cell takes input.</summary>
        public event InvokeChangeCellEditState ChangeCellEditState;

        /// <summary>Whether the data set holds changes not saved.</summary>
        public event InvokeChangeSaveState ChangeSaveState;

        /// <summary>Whether the detail rows run over more than one page.</summary>
        public event InvokeChangePageState ChangePageState;

        private readonly Control dummyScrollControl = new Control();
        private DataManager d;
        private Row activeRow;
        private LaColorIndex calcColor;

        public FormMDIBase()
        {
            AutoScroll = true;
            KeyPreview = true;
            dummyScrollControl.Size = new Size(1, 1);
            dummyScrollControl.TabStop = false;
            Controls.Add(dummyScrollControl);
        }

        /// <summary>A screen showing content (a Row, or controls that hold Rows) of the data set dataManager_.</summary>
        protected FormMDIBase(DataManager dataManager_, Control content)
            : this()
        {
            Controls.Add(content);
            D = dataManager_;
            ClientSize = new Size(content.Right + SystemInformation.VerticalScrollBarWidth + 8, Math.Min(content.Bottom + 8, 640));
        }

        /// <summary>The data set the screen shows; setting it binds every Row of the screen to it.</summary>
        public DataManager D
        {
            get { return d; }
            set
            {
                d = value;
                foreach (Row row in AllRows())
                {
                    row.MDI = this;
                    row.CalcColor = calcColor;
                    row.DataManager = value;
                }
            }
        }

        public MessageManager MessageMan { get; set; }

        public LaColorIndex CalcColor
        {
            get { return calcColor; }
            set
            {
                calcColor = value;
                foreach (Row row in AllRows()) row.CalcColor = value;
            }
        }

        /// <summary>The Row of the active cell (the screen's first Row before any cell was entered).</summary>
        public Row Row
        {
            get
            {
                if (activeRow != null) return activeRow;
                List<Row> rows = AllRows();
                return rows.Count > 0 ? rows[0] : null;
            }
        }

        public Form MdiParentForm
        {
            get { return MdiParent; }
        }

        /// <summary>The field the cursor starts on (else the first that takes input).</summary>
        public string DefaultFieldNo { get; set; }

        /// <summary>A one-pixel control kept at the far corner of the content, so that the screen scrolls over all of it.</summary>
        public Control DummyScrollControl
        {
            get { return dummyScrollControl; }
        }

        /// <summary>An entry is about to be written (D still holds the old value); e.Handled drops it.</summary>
        public virtual void FormMDIBase_BeforeCalculate(CalcEventArgs e)
        {
        }

        /// <summary>The entry into the field fno_ was written and the data set recalculated.</summary>
        public virtual void FormMDIBase_CalculatedCell(string fno_)
        {
        }

        /// <summary>The cursor came onto a cell (sender: the Cell).</summary>
        public virtual void FormMDIBase_EnterCell(object sender)
        {
            StateChange();
        }

        internal void RowEntered(Row row)
        {
            activeRow = row;
        }

        /// <summary>The detail row the cursor is on (null on a screen without detail rows).</summary>
        public DataRow GetActiveRow()
        {
            var rows = Row as Rows;
            return rows == null ? null : rows.GetActiveRow();
        }

        /// <summary>The index, on its page, of the detail row the cursor is on (0 without detail rows).</summary>
        public int GetActiveRowIndex()
        {
            var rows = Row as Rows;
            return rows == null ? 0 : rows.GetActiveRowIndex();
        }

        /// <summary>The field of the active cell, or "".</summary>
        public string GetActiveFldNo()
        {
            return Row == null ? "" : Row.ActiveFieldNo;
        }

        public bool GetIsPageChange()
        {
            var rows = Row as Rows;
            return rows != null && rows.PageCount > 1;
        }

        /// <summary>Puts the cursor on the field's cell.</summary>
        public void MoveFieldNo(string fno)
        {
            Row row = RowOf(fno);
            if (row == null) return;
            activeRow = row;
            row.MoveFieldNo(fno);
        }

        /// <summary>Puts the cursor on the field's cell of the rowIndex-th detail row of the page.</summary>
        public void MoveFieldNo(string fno, int rowIndex)
        {
            Row row = RowOf(fno);
            if (row == null) return;
            activeRow = row;
            row.MoveFieldNo(fno, rowIndex);
        }

        public void NextPageChange()
        {
            var rows = Row as Rows;
            if (rows != null) rows.NextPageChange();
            StateChange();
        }

        /// <summary>Shows every cell from the data again.</summary>
        public void ReDraw()
        {
            foreach (Row row in AllRows()) row.ReDraw();
        }

        /// <summary>Tells the main window, through the Change* events, what the active cell and the data allow.</summary>
        public void StateChange()
        {
            Row row = Row;
            IFieldView view = row == null ? null : row.ActiveView;
            bool editable = view != null && row.IsEditable(view.Cell, view.CurrentRecordNum);
            FieldAttribute attribute = view == null ? FieldAttribute.Normal : row.GetAttribute(view.Cell, view.CurrentRecordNum);
            if (ChangeOverWriteState != null) ChangeOverWriteState(editable && (attribute == FieldAttribute.UpdatedByUser || attribute == FieldAttribute.UpdatedByCalc));
            if (ChangeSelectComboBox != null) ChangeSelectComboBox(editable && view is laComboBox);
            if (ChangeRowEditState != null) ChangeRowEditState(row is Rows && d != null && !d.IsReadOnly);
            if (ChangeCellEditState != null) ChangeCellEditState(editable);
            if (ChangeSaveState != null) ChangeSaveState(d != null && d.Modified);
            if (ChangePageState != null) ChangePageState(GetIsPageChange());
        }

        /// <summary>Sets the scroll area to the content: the dummy control goes to its far corner.</summary>
        public void ControlScroll()
        {
            int right = 0, bottom = 0;
            foreach (Control control in Controls)
            {
                if (control == dummyScrollControl || control.Dock != DockStyle.None) continue;
                right = Math.Max(right, control.Right);
                bottom = Math.Max(bottom, control.Bottom);
            }
            dummyScrollControl.Location = new Point(right + AutoScrollPosition.X, bottom + AutoScrollPosition.Y);
        }

        public void SetContextMenuStrip(ContextMenuStrip menu)
        {
            foreach (Row row in AllRows()) row.ContextMenuStrip = menu;
        }

        /// <summary>Every Row of the screen, in the order of its controls.</summary>
        protected List<Row> AllRows()
        {
            var rows = new List<Row>();
            AddRows(this, rows);
            return rows;
        }

        private static void AddRows(Control parent, List<Row> rows)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is Row) rows.Add((Row)control);
                else AddRows(control, rows);
            }
        }

        private Row RowOf(string fno)
        {
            return AllRows().Find(row => row.HasField(fno));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ControlScroll();
            ReDraw();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            string fno = !string.IsNullOrEmpty(DefaultFieldNo) && RowOf(DefaultFieldNo) != null ? DefaultFieldNo : null;
            if (fno == null && Row != null) fno = Row.FirstFieldNo();
            if (fno != null) MoveFieldNo(fno);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            ReDraw();
            StateChange();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            foreach (Row row in AllRows()) row.EndEdit();
            base.OnFormClosing(e);
        }
    }
}
