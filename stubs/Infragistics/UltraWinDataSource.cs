// Stand-in for the Infragistics control suite: Infragistics.Win.UltraWinDataSource (UltraDataSource, its band,
// columns and rows), written on plain WinForms/ADO.NET: the data is kept in a DataTable, which a grid binds to
// (UltraDataSource is an IListSource).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn
    {
        private Type dataType = typeof(string);

        public UltraDataColumn(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }

        /// <summary>Type of the column's values (string unless set before rows are added).</summary>
        public Type DataType
        {
            get { return dataType; }
            set
            {
                dataType = value ?? typeof(string);
                if (Column != null && Column.Table.Rows.Count == 0)
                {
                    Column.DataType = dataType;
                }
            }
        }

        internal DataColumn Column { get; set; }
    }

    public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
    {
        private readonly List<UltraDataColumn> list = new List<UltraDataColumn>();
        private readonly DataTable table;

        internal UltraDataColumnsCollection(DataTable table)
        {
            this.table = table;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public UltraDataColumn this[int index]
        {
            get { return list[index]; }
        }

        public UltraDataColumn this[string key]
        {
            get
            {
                UltraDataColumn column = list.Find(c => c.Key == key);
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

        public UltraDataColumn Add(UltraDataColumn column)
        {
            if (Exists(column.Key))
            {
                throw new ArgumentException("A column with the key '" + column.Key + "' already exists.");
            }
            column.Column = table.Columns.Add(column.Key, column.DataType);
            list.Add(column);
            return column;
        }

        public UltraDataColumn Add(string key)
        {
            return Add(new UltraDataColumn(key));
        }

        public UltraDataColumn Add(string key, Type dataType)
        {
            UltraDataColumn column = new UltraDataColumn(key);
            column.DataType = dataType;
            return Add(column);
        }

        public void AddRange(object[] columns)
        {
            foreach (object column in columns)
            {
                Add((UltraDataColumn)column);
            }
        }

        public IEnumerator<UltraDataColumn> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class UltraDataBand
    {
        private readonly DataTable table;

        internal UltraDataBand(DataTable table)
        {
            this.table = table;
            Columns = new UltraDataColumnsCollection(table);
        }

        public string Key
        {
            get { return table.TableName; }
            set { table.TableName = value ?? ""; }
        }

        public UltraDataColumnsCollection Columns { get; private set; }
    }

    /// <summary>One row; values are read and written by column key (DBNull when never set).</summary>
    public class UltraDataRow
    {
        internal UltraDataRow(DataRow row)
        {
            Row = row;
        }

        internal DataRow Row { get; private set; }

        public object this[string key]
        {
            get { return Row[key]; }
            set { Row[key] = value ?? DBNull.Value; }
        }

        public object GetCellValue(string key)
        {
            return Row[key];
        }
    }

    public class UltraDataRowsCollection : IEnumerable<UltraDataRow>
    {
        private readonly List<UltraDataRow> list = new List<UltraDataRow>();
        private readonly DataTable table;

        internal UltraDataRowsCollection(DataTable table)
        {
            this.table = table;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public UltraDataRow this[int index]
        {
            get { return list[index]; }
        }

        /// <summary>Adds an empty row at the end and returns it.</summary>
        public UltraDataRow Add()
        {
            DataRow row = table.NewRow();
            table.Rows.Add(row);
            UltraDataRow dataRow = new UltraDataRow(row);
            list.Add(dataRow);
            return dataRow;
        }

        public void Remove(UltraDataRow row)
        {
            if (list.Remove(row))
            {
                table.Rows.Remove(row.Row);
            }
        }

        public void RemoveAt(int index)
        {
            Remove(list[index]);
        }

        public void Clear()
        {
            list.Clear();
            table.Rows.Clear();
        }

        public IEnumerator<UltraDataRow> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>An in-memory data source with one band; a grid bound to it shows and edits its rows.</summary>
    public class UltraDataSource : Component, ISupportInitialize, IListSource
    {
        private readonly DataTable table = new DataTable();

        public UltraDataSource()
        {
            Band = new UltraDataBand(table);
            Rows = new UltraDataRowsCollection(table);
            table.Columns.CollectionChanged += (s, e) => SchemaChanged?.Invoke(this, EventArgs.Empty);
        }

        public UltraDataSource(IContainer container) : this()
        {
            container?.Add(this);
        }

        public UltraDataBand Band { get; private set; }

        public UltraDataRowsCollection Rows { get; private set; }

        /// <summary>Raised when a column is added, so bound grids show it.</summary>
        internal event EventHandler SchemaChanged;

        bool IListSource.ContainsListCollection
        {
            get { return false; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        IList IListSource.GetList()
        {
            return table.DefaultView;
        }
    }
}
