// Stand-in for the Infragistics control suite: Infragistics.Win.UltraWinGrid (UltraGrid, its layout, bands,
// columns, rows and cells), written on plain WinForms: a DataGridView (GridView) bound to DataSource shows the
// rows; the layout's band columns give each grid column its caption, width, position, colours and edit state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation
    {
        AllowEdit,
        NoEdit
    }

    public enum ScrollBounds
    {
        Default,
        ScrollToLastItem
    }

    public enum ScrollStyle
    {
        Default,
        Immediate
    }

    public enum TabNavigation
    {
        NextCell,
        NextControl
    }

    public enum ViewStyle
    {
        MultiBand,
        SingleBand
    }

    public class UltraGridColumnHeader
    {
        private readonly UltraGridColumn column;
        private Appearance appearance;
        private string caption;
        private int visiblePosition = -1;

        internal UltraGridColumnHeader(UltraGridColumn column)
        {
            this.column = column;
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = column.Watch(appearance, value); column.Apply(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; column.Apply(); }
        }

        public int VisiblePosition
        {
            get { return visiblePosition; }
            set { visiblePosition = value; column.Apply(); }
        }
    }

    public class UltraGridColumn
    {
        private Activation cellActivation = Activation.AllowEdit;
        private Appearance cellAppearance;
        private int width;
        private bool hidden;

        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new UltraGridColumnHeader(this);
        }

        public string Key { get; private set; }

        public UltraGridColumnHeader Header { get; private set; }

        public AutoCompleteMode AutoCompleteMode { get; set; }

        public Activation CellActivation
        {
            get { return cellActivation; }
            set { cellActivation = value; Apply(); }
        }

        public Appearance CellAppearance
        {
            get
            {
                if (cellAppearance == null)
                {
                    CellAppearance = new Appearance();
                }
                return cellAppearance;
            }
            set { cellAppearance = Watch(cellAppearance, value); Apply(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Apply(); }
        }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; Apply(); }
        }

        internal UltraGridBand Band { get; set; }

        internal Appearance Watch(Appearance old, Appearance value)
        {
            if (old != null)
            {
                old.Changed -= AppearanceChanged;
            }
            if (value != null)
            {
                value.Changed += AppearanceChanged;
            }
            return value;
        }

        private void AppearanceChanged(object sender, EventArgs e)
        {
            Apply();
        }

        internal void Apply()
        {
            UltraGrid grid = Band?.Layout?.Grid;
            DataGridViewColumn view = grid?.FindViewColumn(Key);
            if (view == null)
            {
                return;
            }
            if (Header.Caption != null)
            {
                view.HeaderText = Header.Caption;
            }
            if (width > 0)
            {
                view.Width = width;
            }
            view.Visible = !hidden;
            view.ReadOnly = cellActivation == Activation.NoEdit;
            view.SortMode = DataGridViewColumnSortMode.NotSortable;
            ApplyStyle(view.DefaultCellStyle, cellAppearance);
            ApplyStyle(view.HeaderCell.Style, Header.Appearance);
            if (Header.VisiblePosition >= 0 && Header.VisiblePosition < view.DataGridView.Columns.Count)
            {
                view.DisplayIndex = Header.VisiblePosition;
            }
        }

        private static void ApplyStyle(DataGridViewCellStyle style, Appearance a)
        {
            if (a == null)
            {
                return;
            }
            if (!a.BackColor.IsEmpty)
            {
                style.BackColor = a.BackColor;
            }
            if (!a.ForeColor.IsEmpty)
            {
                style.ForeColor = a.ForeColor;
            }
            style.Alignment = a.GetAlignment(style.Alignment);
        }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
        private readonly UltraGridBand band;

        internal ColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public UltraGridColumn this[int index]
        {
            get { return list[index]; }
        }

        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = list.Find(c => c.Key == key);
                if (column == null)
                {
                    throw new KeyNotFoundException("No column with the key '" + key + "'.");
                }
                return column;
            }
        }

        public bool Exists(string key)
        {
            return list.Exists(c => c.Key == key);
        }

        public UltraGridColumn Add(string key)
        {
            UltraGridColumn column = new UltraGridColumn(key);
            Add(column);
            return column;
        }

        public void AddRange(object[] columns)
        {
            foreach (object column in columns)
            {
                Add((UltraGridColumn)column);
            }
        }

        private void Add(UltraGridColumn column)
        {
            column.Band = band;
            list.Add(column);
            column.Apply();
        }

        public IEnumerator<UltraGridColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection(this);
        }

        public string Key { get; private set; }

        public ColumnsCollection Columns { get; private set; }

        internal UltraGridLayout Layout { get; set; }

        /// <summary>Made by the grid for a bound source before any band was given; a given band replaces it.</summary>
        internal bool IsAuto { get; set; }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        private readonly List<UltraGridBand> list = new List<UltraGridBand>();

        public int Count
        {
            get { return list.Count; }
        }

        public UltraGridBand this[int index]
        {
            get { return list[index]; }
        }

        internal void Add(UltraGridBand band)
        {
            list.RemoveAll(b => b.IsAuto);
            list.Add(band);
        }

        public IEnumerator<UltraGridBand> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>Takes the bands the designer code defines into the layout.</summary>
    public class BandsSerializer
    {
        private readonly UltraGridLayout layout;

        internal BandsSerializer(UltraGridLayout layout)
        {
            this.layout = layout;
        }

        public void Add(UltraGridBand band)
        {
            layout.AddBand(band);
        }
    }

    public class UltraGridOverride
    {
        private readonly UltraGridLayout layout;
        private DefaultableBoolean rowSelectors;

        internal UltraGridOverride(UltraGridLayout layout)
        {
            this.layout = layout;
        }

        public DefaultableBoolean RowSelectors
        {
            get { return rowSelectors; }
            set { rowSelectors = value; layout.Grid.ApplyLayout(); }
        }
    }

    public class UltraGridLayout
    {
        private TabNavigation tabNavigation;

        internal UltraGridLayout(UltraGrid grid)
        {
            Grid = grid;
            Bands = new BandsCollection();
            BandsSerializer = new BandsSerializer(this);
            Override = new UltraGridOverride(this);
        }

        public BandsCollection Bands { get; private set; }

        public BandsSerializer BandsSerializer { get; private set; }

        public UltraGridOverride Override { get; private set; }

        /// <summary>NextControl: the Tab key leaves the grid instead of moving to the next cell.</summary>
        public TabNavigation TabNavigation
        {
            get { return tabNavigation; }
            set { tabNavigation = value; Grid.ApplyLayout(); }
        }

        public ViewStyle ViewStyle { get; set; }

        public int MaxColScrollRegions { get; set; }

        public int MaxRowScrollRegions { get; set; }

        public ScrollBounds ScrollBounds { get; set; }

        public ScrollStyle ScrollStyle { get; set; }

        internal UltraGrid Grid { get; private set; }

        internal void AddBand(UltraGridBand band)
        {
            band.Layout = this;
            Bands.Add(band);
            Grid.ApplyLayout();
        }
    }

    public class UltraGridCell
    {
        private readonly DataGridViewCell cell;

        internal UltraGridCell(DataGridViewCell cell)
        {
            this.cell = cell;
        }

        public object Value
        {
            get { return cell.Value ?? DBNull.Value; }
            set { cell.Value = value; }
        }
    }

    public class CellsCollection
    {
        private readonly UltraGrid grid;
        private readonly DataGridViewRow row;

        internal CellsCollection(UltraGrid grid, DataGridViewRow row)
        {
            this.grid = grid;
            this.row = row;
        }

        public UltraGridCell this[string key]
        {
            get
            {
                DataGridViewColumn column = grid.FindViewColumn(key);
                if (column == null)
                {
                    throw new KeyNotFoundException("No column with the key '" + key + "'.");
                }
                return new UltraGridCell(row.Cells[column.Index]);
            }
        }
    }

    public class UltraGridRow
    {
        internal UltraGridRow(UltraGrid grid, DataGridViewRow row)
        {
            ViewRow = row;
            Cells = new CellsCollection(grid, row);
        }

        public CellsCollection Cells { get; private set; }

        public int Index
        {
            get { return ViewRow.Index; }
        }

        internal DataGridViewRow ViewRow { get; private set; }
    }

    /// <summary>A grid bound to DataSource (an UltraDataSource or any list a DataGridView can bind to).</summary>
    public class UltraGrid : Control
    {
        private readonly DataGridView view = new DataGridView();
        private object dataSource;
        private int activeRowIndex = -1;

        public UltraGrid()
        {
            view.Dock = DockStyle.Fill;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            view.EnableHeadersVisualStyles = false;
            view.BackgroundColor = SystemColors.Window;
            view.DataBindingComplete += (s, e) => ApplyLayout();
            view.CurrentCellChanged += ViewCurrentCellChanged;
            Controls.Add(view);
            DisplayLayout = new UltraGridLayout(this);
        }

        public event EventHandler AfterRowActivate;

        /// <summary>The DataGridView that shows the rows.</summary>
        public DataGridView GridView
        {
            get { return view; }
        }

        public UltraGridLayout DisplayLayout { get; private set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                UltraDataSource old = dataSource as UltraDataSource;
                if (old != null)
                {
                    old.SchemaChanged -= DataSourceSchemaChanged;
                }
                dataSource = value;
                UltraDataSource uds = value as UltraDataSource;
                if (uds != null)
                {
                    uds.SchemaChanged += DataSourceSchemaChanged;
                }
                Rebind();
            }
        }

        /// <summary>The grid's rows, in display order.</summary>
        public List<UltraGridRow> Rows
        {
            get
            {
                List<UltraGridRow> rows = new List<UltraGridRow>();
                foreach (DataGridViewRow row in view.Rows)
                {
                    rows.Add(new UltraGridRow(this, row));
                }
                return rows;
            }
        }

        public UltraGridRow ActiveRow
        {
            get { return view.CurrentRow != null ? new UltraGridRow(this, view.CurrentRow) : null; }
            set
            {
                if (value == null)
                {
                    view.CurrentCell = null;
                    return;
                }
                foreach (DataGridViewCell cell in value.ViewRow.Cells)
                {
                    if (cell.Visible)
                    {
                        view.CurrentCell = cell;
                        break;
                    }
                }
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            view.Focus();
        }

        protected virtual void OnAfterRowActivate(EventArgs e)
        {
            AfterRowActivate?.Invoke(this, e);
        }

        internal DataGridViewColumn FindViewColumn(string key)
        {
            foreach (DataGridViewColumn column in view.Columns)
            {
                if (column.DataPropertyName == key || column.Name == key)
                {
                    return column;
                }
            }
            return null;
        }

        /// <summary>Gives each shown column the settings of its band column (a band column is added for each new one).</summary>
        internal void ApplyLayout()
        {
            if (DisplayLayout == null)
            {
                return;
            }
            view.RowHeadersVisible = DisplayLayout.Override.RowSelectors != DefaultableBoolean.False;
            view.StandardTab = DisplayLayout.TabNavigation == TabNavigation.NextControl;
            if (view.Columns.Count == 0)
            {
                return;
            }
            if (DisplayLayout.Bands.Count == 0)
            {
                UltraGridBand band = new UltraGridBand("", -1);
                band.IsAuto = true;
                DisplayLayout.AddBand(band);
                return;
            }
            ColumnsCollection columns = DisplayLayout.Bands[0].Columns;
            foreach (DataGridViewColumn column in view.Columns)
            {
                string key = string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName;
                if (!columns.Exists(key))
                {
                    columns.Add(key);
                }
            }
            foreach (UltraGridColumn column in columns)
            {
                column.Apply();
            }
        }

        private void Rebind()
        {
            view.DataSource = null;
            view.DataSource = dataSource;
            ApplyLayout();
        }

        private void DataSourceSchemaChanged(object sender, EventArgs e)
        {
            Rebind();
        }

        private void ViewCurrentCellChanged(object sender, EventArgs e)
        {
            int index = view.CurrentCell != null ? view.CurrentCell.RowIndex : -1;
            if (index == activeRowIndex)
            {
                return;
            }
            activeRowIndex = index;
            if (index >= 0)
            {
                OnAfterRowActivate(EventArgs.Empty);
            }
        }
    }
}
