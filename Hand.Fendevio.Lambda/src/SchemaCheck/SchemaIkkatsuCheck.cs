/*
 * Walks every form of a schema map, checks its items against the DataManager's fields and the
 * form's detail rows, and collects one SchemaErrorClass for each failing item. The program steers
 * the walk through events: TyohyoKobetuCheck can skip a form, RowKobetuCheck decides whether a K
 * item is required, GetSeqRows and GetDatas supply detail rows, and GetForm gives a caption for a
 * form the tree lacks. Execute is the entry point. The forms tree supplies each form's kubun and
 * caption, and the errors go both to AfterExecute and back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.SchemaCheck
{
    /// <summary>
    /// The batch input check: every form of the schema map that the program says is required is checked
    /// for the items its e-filing data must carry; the errors go to AfterExecute.
    /// </summary>
    public class SchemaIkkatsuCheck
    {
        public delegate bool InvokeTyohyoKobetu(string ID_, string kubun_, ref STargets target_);

        /// <summary>
        /// row_ is null for an item of the DataManager. CheckItem always passes true as isIkkatu_.
        /// </summary>
        public delegate bool InvokeRowKobetu(string ID_, DataRow row_, string fields_, ref STargets target_, bool isIkkatu_);

        public delegate void InvokeAfterExecute(bool isReCalc_, SchemaErrorClass[] errorList_);

        public delegate FormMDIBase InvokeGetForm(string ID);

        public delegate Dictionary<string, DataRow[]> InvokeGetSeqRows(string ID_);

        public delegate Dictionary<string, DataRow> InvokeGetDatas(string ID_, DataRow row_);

        public const string MessageRequired = "入力されていません。";
        public const string MessagePartial = "一部の項目だけが入力されています。";
        public const string MessageNotNumber = "数値ではありません。";
        /// <summary>
        /// {0} is filled with the item's digit limit.
        /// </summary>
        public const string MessageDigits = "{0}桁を超えています。";

        private readonly SchemaClass schema;
        private readonly DataManager dm;
        /// <summary>
        /// May be null. FindNode then returns null, and captions come from GetForm or fall back to
        /// the form id.
        /// </summary>
        private readonly TreeView tree;

        public SchemaIkkatsuCheck(SchemaClass schema, DataManager dm, TreeView tree)
        {
            this.schema = schema;
            this.dm = dm;
            this.tree = tree;
        }

        /// <summary>Whether a form is required (not asked: every form is).</summary>
        public event InvokeTyohyoKobetu TyohyoKobetuCheck;

        /// <summary>Whether a K item is required (not asked: every one is).</summary>
        public event InvokeRowKobetu RowKobetuCheck;

        public event InvokeAfterExecute AfterExecute;

        /// <summary>Gives a form's screen; its title names a form the forms tree does not show.</summary>
        public event InvokeGetForm GetForm;

        /// <summary>Gives the detail rows of a form by table name, in row order.</summary>
        public event InvokeGetSeqRows GetSeqRows;

        /// <summary>Gives the rows (by table name) that hold the values of a detail row.</summary>
        public event InvokeGetDatas GetDatas;

        /// <summary>Checks the data set, raises AfterExecute with the errors (isReCalc passed on) and returns them.</summary>
        public SchemaErrorClass[] Execute(bool isReCalc)
        {
            List<SchemaErrorClass> errors = new List<SchemaErrorClass>();
            foreach (SchemaForm form in schema.Forms)
            {
                TreeNode node = FindNode(form.ID, form.Kubun);
                string kubun = node != null ? node.Name.Substring(form.ID.Length + 1) : form.Kubun;
                STargets target = new STargets { ID = form.ID, Kubun = kubun };
                // With no handler subscribed, every form is checked.
                if (TyohyoKobetuCheck != null && !TyohyoKobetuCheck(form.ID, kubun, ref target))
                {
                    continue;
                }
                string caption = node != null ? node.Text : FormCaption(form.ID);
                foreach (SchemaItem item in form.Items)
                {
                    // Only items of the DataManager are checked here. Items with a table are
                    // checked per row in CheckRows.
                    if (item.Table == null)
                    {
                        CheckItem(errors, form.ID, kubun, caption, item, null, 0);
                    }
                }
                CheckRows(errors, form, kubun, caption);
            }
            SchemaErrorClass[] list = errors.ToArray();
            if (AfterExecute != null)
            {
                AfterExecute(isReCalc, list);
            }
            return list;
        }

        private void CheckRows(List<SchemaErrorClass> errors, SchemaForm form, string kubun, string caption)
        {
            // Skips the call to GetSeqRows when there is no handler or the form has no detail-row
            // item.
            if (GetSeqRows == null || !form.Items.Exists(i => i.Table != null))
            {
                return;
            }
            foreach (KeyValuePair<string, DataRow[]> table in GetSeqRows(form.ID))
            {
                for (int i = 0; i < table.Value.Length; i++)
                {
                    DataRow row = table.Value[i];
                    // GetDatas can supply another row that holds the detail row's values for this
                    // table. Without such a row, the detail row itself is read.
                    Dictionary<string, DataRow> datas = GetDatas != null ? GetDatas(form.ID, row) : null;
                    DataRow values;
                    if (datas == null || !datas.TryGetValue(table.Key, out values))
                    {
                        values = row;
                    }
                    foreach (SchemaItem item in form.Items)
                    {
                        if (item.Table == table.Key)
                        {
                            // i + 1 makes rows count from 1, keeping 0 free to mean "not on a
                            // row".
                            CheckItem(errors, form.ID, kubun, caption, item, values, i + 1);
                        }
                    }
                }
            }
        }

        private void CheckItem(List<SchemaErrorClass> errors, string id, string kubun, string caption, SchemaItem item, DataRow row, int viewIdx)
        {
            bool required = item.Kind == SchemaItemKind.Required;
            if (item.Kind == SchemaItemKind.Kobetu)
            {
                STargets target = new STargets { ID = id, Kubun = kubun, Fields = item.Key, ViewIdx = viewIdx };
                // A K item counts as required unless RowKobetuCheck returns false. With no
                // handler, it is always required.
                required = RowKobetuCheck == null || RowKobetuCheck(id, row, item.Key, ref target, true);
            }
            string[] values = new string[item.Fields.Length];
            // empty holds the index of the first blank field, or -1 if none is blank. filled
            // counts the non-blank fields.
            int empty = -1;
            int filled = 0;
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = Value(item.Fields[i], row).Trim();
                if (values[i].Length == 0)
                {
                    if (empty < 0)
                    {
                        empty = i;
                    }
                }
                else
                {
                    filled++;
                }
            }
            string message = null;
            string fieldNo = item.Fields[Math.Max(empty, 0)];
            // For fields X;Y;Z holding "", "5", "": empty = 0 and filled = 1, so MessagePartial is
            // reported on X even for an optional item. If all are blank, only a required item
            // reports MessageRequired.
            if (empty >= 0 && (required || filled > 0))
            {
                message = required && filled == 0 ? MessageRequired : MessagePartial;
            }
            else if (item.Digits > 0)
            {
                // Stops at the first field that fails the number check and reports that field. An
                // all-blank optional item reaches this loop but passes, since blanks give null.
                for (int i = 0; i < values.Length && message == null; i++)
                {
                    message = NumberError(values[i], item.Digits);
                    fieldNo = item.Fields[i];
                }
            }
            if (message != null)
            {
                errors.Add(new SchemaErrorClass(id, kubun, caption, fieldNo, item.Caption, viewIdx, message));
            }
        }

        private string Value(string field, DataRow row)
        {
            if (row == null)
            {
                // With no row, the value is read from the DataManager by field name.
                return dm[field].S;
            }
            // A column the row's table lacks counts as blank, and so does DBNull, which
            // Convert.ToString turns into an empty string.
            return row.Table.Columns.Contains(field) ? Convert.ToString(row[field], CultureInfo.InvariantCulture) : "";
        }

        /// <summary>The error of a value that must be a number of at most the given integer digits, or null.</summary>
        private static string NumberError(string value, int digits)
        {
            if (value.Length == 0)
            {
                // Blank values pass here. Whether a blank is allowed is decided earlier, in
                // CheckItem.
                return null;
            }
            decimal number;
            // Thousands separators are removed, and NumberStyles.Number accepts a sign and a
            // decimal point. "12a" gives MessageNotNumber.
            if (!decimal.TryParse(value.Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return MessageNotNumber;
            }
            // The sign and fraction do not count. "-1,234.56" with a limit of 3 gives "1234", four
            // digits, so the message reads 3桁を超えています。
            string integer = decimal.Truncate(Math.Abs(number)).ToString(CultureInfo.InvariantCulture);
            return integer.Length > digits ? string.Format(MessageDigits, digits) : null;
        }

        /// <summary>The tree node "ID_kubun" of the form (the map's kubun first), or null.</summary>
        private TreeNode FindNode(string id, string kubun)
        {
            if (tree == null)
            {
                return null;
            }
            // An exact match on the map's kubun wins, searching all levels of the tree.
            TreeNode[] exact = tree.Nodes.Find(id + "_" + kubun, true);
            if (exact.Length > 0)
            {
                return exact[0];
            }
            return FindNode(tree.Nodes, id + "_");
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, string prefix)
        {
            foreach (TreeNode node in nodes)
            {
                // Takes the first node, depth first, whose name is "ID_" plus something with no
                // further underscore. Prefix "A01_" matches "A01_KIHON" but neither "A01_KIHON_2"
                // nor "A01_".
                if (node.Name.StartsWith(prefix, StringComparison.Ordinal) && node.Name.IndexOf('_', prefix.Length) < 0
                    && node.Name.Length > prefix.Length)
                {
                    return node;
                }
                TreeNode found = FindNode(node.Nodes, prefix);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private string FormCaption(string id)
        {
            if (GetForm != null)
            {
                // The form returned by GetForm is disposed once its title is read, so the handler
                // must return one the check may dispose.
                using (FormMDIBase form = GetForm(id))
                {
                    if (form != null && !string.IsNullOrEmpty(form.Text))
                    {
                        return form.Text;
                    }
                }
            }
            return id;
        }
    }
}
