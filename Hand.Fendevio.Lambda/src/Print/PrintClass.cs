using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda.Print
{
    /// <summary>What one print request prints: the draw classes of a print id, page after page.</summary>
    public class PrintClass
    {
        protected List<DrawClass> drawClasses = new List<DrawClass>();

        public PrintClass(string id_, DataManager dm_)
        {
            ID = id_;
            DataManager = dm_;
        }

        public string ID { get; }

        public DataManager DataManager { get; }

        public DrawClass[] DrawClasses
        {
            get { return drawClasses.ToArray(); }
        }

        /// <summary>The title of the first layout, else the id.</summary>
        public string DocumentName
        {
            get { return drawClasses.Count > 0 && drawClasses[0].Title.Length > 0 ? drawClasses[0].Title : ID; }
        }
    }

    public static class PrintUtility
    {
        /// <summary>The number of rows of the table that the filter selects; 0 without a table.</summary>
        public static int RecordCount(DataTable table, string filter)
        {
            return table == null ? 0 : table.Select(filter).Length;
        }

        /// <summary>
        /// The print class of a layout: the class its description names (constructed with the id and data set), else
        /// one drawing the layout as it is.
        /// </summary>
        internal static PrintClass CreatePrintClass(string printdll, string id, DataManager dm)
        {
            string className = PrintLayout.Get(printdll, id).ClassName;
            if (className == null) return new LayoutPrintClass(id, printdll, dm);
            Type type = null;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = type ?? assembly.GetType(className);
            }
            if (type == null) throw new TypeLoadException(className);
            return (PrintClass)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { id, dm }, null);
        }

        /// <summary>
        /// Previews a list as it is shown (DATLST the data sets, LOGLST the log): its rows, under its headings, through
        /// the program's PrintShohi(DataSet, MessageManager).Preview.
        /// </summary>
        public static void PreviewList(string id, ListView list)
        {
            var table = new DataTable(id);
            foreach (ColumnHeader column in list.Columns) table.Columns.Add("C" + column.Index).Caption = column.Text;
            foreach (ListViewItem item in list.Items) table.Rows.Add(item.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(table.Columns.Count).Select(s => (object)s.Text).ToArray());
            var data = new DataSet();
            data.Tables.Add(table);
            Type type = ProgramInfo.ProgramAssemblies().SelectMany(ProgramInfo.Types).First(t => t.Name == "PrintShohi");
            type.GetMethod("Preview").Invoke(Activator.CreateInstance(type, data, DialogMessages.Manager), new object[] { id, -1, null });
        }

        private sealed class LayoutPrintClass : PrintClass
        {
            public LayoutPrintClass(string id, string printdll, DataManager dm) : base(id, dm)
            {
                drawClasses.Add(new DrawClass(id, printdll, dm));
            }
        }
    }
}
