using System;
using System.Data;
using System.Linq;

namespace Hand.Fendevio.Lambda
{
    public static partial class Utility
    {
        /// <summary>
        /// Moves the rows of an older edition's tables (dm.OldT) into the tables of the same name in dm.T (the
        /// program's schema), column by column by name; a table T lacks is taken over as it is. schema, a DataSet
        /// (when null, the program's typed DataSet DB), gives the tables T is to have first. clearOld empties OldT
        /// afterwards.
        /// </summary>
        public static bool MoveToNewDB(DataManager dm, object schema, bool clearOld)
        {
            try
            {
                var newSchema = schema as DataSet ?? ProgramInfo.ProgramAssemblies().SelectMany(ProgramInfo.Types)
                    .Where(t => t.Name == "DB" && t.IsSubclassOf(typeof(DataSet))).Select(t => (DataSet)Activator.CreateInstance(t)).FirstOrDefault();
                if (newSchema != null)
                {
                    foreach (DataTable table in newSchema.Tables)
                    {
                        if (!dm.T.Tables.Contains(table.TableName)) dm.T.Tables.Add(table.Clone());
                    }
                }
                foreach (DataTable old in dm.OldT.Tables)
                {
                    DataTable target = dm.T.Tables[old.TableName];
                    if (target == null)
                    {
                        dm.T.Tables.Add(old.Copy());
                        continue;
                    }
                    foreach (DataRow oldRow in old.Rows)
                    {
                        if (oldRow.RowState == DataRowState.Deleted) continue;
                        DataRow row = target.NewRow();
                        foreach (DataColumn column in target.Columns.Cast<DataColumn>().Where(c => old.Columns.Contains(c.ColumnName)))
                        {
                            object value = oldRow[column.ColumnName];
                            row[column] = value == DBNull.Value || column.DataType == old.Columns[column.ColumnName].DataType
                                ? value
                                : Convert.ChangeType(value, column.DataType, System.Globalization.CultureInfo.InvariantCulture);
                        }
                        target.Rows.Add(row);
                    }
                }
                if (clearOld)
                {
                    dm.OldT.Relations.Clear();
                    dm.OldT.Tables.Clear();
                }
                return true;
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is ArgumentException || e is DataException || e is OverflowException)
            {
                return false;
            }
        }
    }
}
