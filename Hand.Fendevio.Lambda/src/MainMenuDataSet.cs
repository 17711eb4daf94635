using System.Data;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// The menu of a data set (table MainMenu), read from the program's MenuData XML: one row per form or action,
    /// ID (form id), KUBUN (menu group KIHON, SINKOKU, TODOKE, DENSHI, MYNUM), CAPTION, GROUPNAME (the heading
    /// under the group) and VISIBLE (the form is chosen for the data set).
    /// </summary>
    public class MainMenuDataSet : DataSet
    {
        public MainMenuDataSet()
        {
            DataSetName = "MainMenuDataSet";
            DataTable menu = Tables.Add("MainMenu");
            menu.Columns.Add("ID", typeof(string));
            menu.Columns.Add("KUBUN", typeof(string));
            menu.Columns.Add("CAPTION", typeof(string));
            menu.Columns.Add("GROUPNAME", typeof(string)).DefaultValue = "";
            menu.Columns.Add("VISIBLE", typeof(bool)).DefaultValue = true;
            menu.Columns.Add("CONDITION", typeof(string)).DefaultValue = "";
        }
    }
}
