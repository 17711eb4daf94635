using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// One field of a data set: its value, seen as a string (S, SS, SC), a decimal (C, D) or an int (I), and its attribute (A).
    /// </summary>
    public class DataItem
    {
        private readonly DataManager owner;
        private string value = "";
        private FieldAttribute attribute;

        internal DataItem(DataManager owner, string name)
        {
            this.owner = owner;
            Name = name;
        }

        public string Name { get; }

        public string S
        {
            get { return value; }
            set { Set(value ?? "", false); }
        }

        /// <summary>Writes the string as S does, and also into a kept value (UpdatedByUser) while the data set recalculates.</summary>
        public string SS
        {
            set { Set(value ?? "", true); }
        }

        /// <summary>Writes the string as S does.</summary>
        public string SC
        {
            set { S = value; }
        }

        public decimal C
        {
            get
            {
                decimal result;
                return decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0M;
            }
            set { Set((value / 1.000000000000000000000000000000000M).ToString(CultureInfo.InvariantCulture), false); }
        }

        public decimal D
        {
            get { return C; }
        }

        public int I
        {
            get { return (int)decimal.Truncate(C); }
            set { C = value; }
        }

        public FieldAttribute A
        {
            get { return attribute; }
            set
            {
                if (attribute == value) return;
                attribute = value;
                owner.OnItemChanged();
            }
        }

        /// <summary>Writes the value; while the data set recalculates, only SS writes over a value the user typed over a calculated one (UpdatedByUser).</summary>
        private void Set(string newValue, bool evenKept)
        {
            if (value == newValue || !evenKept && attribute == FieldAttribute.UpdatedByUser && owner.calculating) return;
            value = newValue;
            owner.OnItemChanged();
        }
    }

    /// <summary>
    /// The data of one return: every field by its name, created on first use, and the detail-row tables in T.
    /// </summary>
    public partial class DataManager : Component
    {
        private readonly Dictionary<string, DataItem> items = new Dictionary<string, DataItem>();
        internal bool calculating;

        public DataManager()
        {
            T = new DataSet("T");
            InvokeEvent = true;
        }

        public DataItem this[string fieldName]
        {
            get
            {
                DataItem item;
                if (!items.TryGetValue(fieldName, out item))
                {
                    item = new DataItem(this, fieldName);
                    items.Add(fieldName, item);
                }
                return item;
            }
        }

        /// <summary>The names of the fields that hold a value or an attribute.</summary>
        public IEnumerable<string> FieldNames
        {
            get { return items.Keys; }
        }

        public DataSet T { get; set; }

        public Hand.Fendevio.FendevioCommon2.ProductType Product { get; set; }

        /// <summary>A changed field starts the recalculation only while this is true.</summary>
        public bool InvokeEvent { get; set; }

        /// <summary>A changed field recalculates the data set through Calculations.</summary>
        public bool AllCalculate { get; set; }

        public bool Modified { get; set; }

        public bool IsReadOnly { get; set; }

        /// <summary>The calculations of the program, in the order they run (set by the program).</summary>
        public IList<ICalculate> Calculations { get; set; }

        internal void OnItemChanged()
        {
            Modified = true;
            if (!InvokeEvent || calculating) return;
            if (AllCalculate) Recalculate(EventArgs.Empty);
        }

        /// <summary>
        /// Runs every calculation in order, again and again until a pass changes nothing, so that forms
        /// that read each other settle (at most 10 passes).
        /// </summary>
        public void Recalculate(EventArgs e)
        {
            if (Calculations == null || calculating) return;
            calculating = true;
            try
            {
                for (int pass = 0; pass < 10; pass++)
                {
                    string before = Snapshot();
                    foreach (ICalculate calculation in Calculations)
                    {
                        calculation.Calculate(this, e);
                    }
                    if (Snapshot() == before) break;
                }
            }
            finally
            {
                calculating = false;
            }
        }

        private string Snapshot()
        {
            var text = new System.Text.StringBuilder();
            foreach (KeyValuePair<string, DataItem> pair in items)
            {
                text.Append(pair.Key).Append('=').Append(pair.Value.S).Append('/').Append((int)pair.Value.A).Append('\n');
            }
            foreach (DataTable table in T.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    text.Append(string.Join("|", row.ItemArray)).Append('\n');
                }
            }
            return text.ToString();
        }

        /// <summary>Removes the field, value and attribute.</summary>
        public void DeleteField(string fieldName)
        {
            if (items.Remove(fieldName)) Modified = true;
        }

        /// <summary>Clears the field's value; its attribute stays.</summary>
        public void DeleteValue(string fieldName)
        {
            DataItem item;
            if (items.TryGetValue(fieldName, out item)) item.S = "";
        }

        public bool IsExistHashData(string tableName, Dictionary<string, string> filter)
        {
            return IsExistHashData(tableName, filter, null);
        }

        /// <summary>
        /// Whether the form tableName holds data: every filter field has its value, and then, without checks,
        /// some field of the form holds a value; with checks, one of the checks fields does (an empty list asks
        /// for the filter alone).
        /// </summary>
        public bool IsExistHashData(string tableName, Dictionary<string, string> filter, List<string> checks)
        {
            foreach (KeyValuePair<string, string> pair in filter)
            {
                if (this[pair.Key].S != pair.Value) return false;
            }
            if (checks != null)
            {
                if (checks.Count == 0) return true;
                return checks.Exists(name => HasValue(this[name]));
            }
            string prefix = tableName + "_";
            foreach (KeyValuePair<string, DataItem> pair in items)
            {
                if (pair.Key.StartsWith(prefix, StringComparison.Ordinal) && HasValue(pair.Value)) return true;
            }
            return false;
        }

        private static bool HasValue(DataItem item)
        {
            return item.S.Trim().Length > 0 && item.S != "0";
        }

        /// <summary>Whether the detail-row table holds a row.</summary>
        public bool IsExistTableData(string tableName)
        {
            DataTable table = T.Tables[tableName];
            return table != null && table.Select("").Length > 0;
        }
    }
}
