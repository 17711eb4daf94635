/*
 * Tells whether a menu entry is chosen for the data set: some undeleted row of the MainMenu table
 * in dm.T must match the ID and group and have VISIBLE true.
 */
using System.Data;

namespace Hand.Fendevio.Lambda
{
    public static class MenuUtility
    {
        /// <summary>Whether the form id of the menu kubun is selected (its MainMenu row is VISIBLE).</summary>
        public static bool IsFormSelected(DataManager dm, string id, string product)
        {
            DataTable menu = dm.T.Tables["MainMenu"];
            if (menu == null || !menu.Columns.Contains("ID") || !menu.Columns.Contains("VISIBLE")) return false;
            foreach (DataRow row in menu.Rows)
            {
                if (row.RowState == DataRowState.Deleted || !Equals(row["ID"], id)) continue;
                // The group is compared only when KUBUN exists; otherwise the ID alone decides.
                if (menu.Columns.Contains("KUBUN") && !Equals(row["KUBUN"], product)) continue;
                if (row["VISIBLE"] is bool && (bool)row["VISIBLE"]) return true;
            }
            return false;
        }
    }
}
