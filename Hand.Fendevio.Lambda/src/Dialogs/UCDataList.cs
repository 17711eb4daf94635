using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda
{
    /// <summary>A field shown as a column of a data list, with its caption.</summary>
    public class DataListColumn
    {
        public DataListColumn(string field, string caption)
        {
            Field = field;
            Caption = caption;
        }

        public string Field { get; }

        public string Caption { get; }
    }

    /// <summary>
    /// A list of data sets: the files of a folder (Directory), or, when Directory is null, the data sets last
    /// opened or saved (the recent-data list of the main window, kept in the settings). Each row shows the
    /// number, name, period, kind, status, memo and date of a data set, and the fields of Columns.
    /// </summary>
    public class UCDataList : UserControl
    {
        private const int RecentCount = 10;

        private readonly ListView list = new ListView();
        private readonly HashSet<string> checkedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private bool filling;
        private DataManager dataManager;
        private string directory;
        private string searchText = "";
        private List<DataSetInfo> infos = new List<DataSetInfo>();
        private readonly Dictionary<string, string[]> columnValues = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        public UCDataList()
        {
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            list.GridLines = true;
            list.HideSelection = false;
            list.Name = "list";
            list.ItemActivate += (s, e) =>
            {
                if (ItemActivated != null) ItemActivated(this, EventArgs.Empty);
            };
            list.ItemChecked += (s, e) =>
            {
                if (filling) return;
                string path = ((DataSetInfo)e.Item.Tag).FilePath;
                if (e.Item.Checked) checkedFiles.Add(path);
                else checkedFiles.Remove(path);
            };
            list.SelectedIndexChanged += (s, e) =>
            {
                if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
            };
            Controls.Add(list);
            Size = new System.Drawing.Size(560, 240);
        }

        /// <summary>A row was double-clicked or Enter was pressed on it.</summary>
        public event EventHandler ItemActivated;

        public event EventHandler SelectionChanged;

        /// <summary>The program's data set: each file it opens or saves goes to the top of the recent list.</summary>
        public DataManager DataManager
        {
            get { return dataManager; }
            set
            {
                if (dataManager != null) dataManager.FileChanged -= DataManager_FileChanged;
                dataManager = value;
                if (dataManager != null) dataManager.FileChanged += DataManager_FileChanged;
                if (directory == null) Reload();
            }
        }

        /// <summary>The folder listed; null lists the recent data sets.</summary>
        public string Directory
        {
            get { return directory; }
            set
            {
                directory = value;
                Reload();
            }
        }

        public bool CheckBoxes
        {
            get { return list.CheckBoxes; }
            set { list.CheckBoxes = value; }
        }

        public bool MultiSelect
        {
            get { return list.MultiSelect; }
            set { list.MultiSelect = value; }
        }

        /// <summary>The fields shown after the standard columns.</summary>
        public List<DataListColumn> Columns { get; } = new List<DataListColumn>();

        /// <summary>Shows only the data sets whose number, name, status or memo contains the text.</summary>
        public string SearchText
        {
            get { return searchText; }
            set
            {
                searchText = value ?? "";
                Fill();
            }
        }

        /// <summary>Decides which data sets the list holds (all when null).</summary>
        public Func<DataSetInfo, bool> Filter { get; set; }

        /// <summary>Data sets left out of the list (e.g. the open one).</summary>
        public ICollection<string> Excluded { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The data sets the list holds, as shown (after the search).</summary>
        public IList<DataSetInfo> Items
        {
            get { return list.Items.Cast<ListViewItem>().Select(i => (DataSetInfo)i.Tag).ToList(); }
        }

        public DataSetInfo SelectedInfo
        {
            get { return list.SelectedItems.Count == 0 ? null : (DataSetInfo)list.SelectedItems[0].Tag; }
        }

        /// <summary>The checked data sets, also those a search hides.</summary>
        public IList<DataSetInfo> CheckedInfos
        {
            get { return infos.Where(i => checkedFiles.Contains(i.FilePath) && Listed(i)).ToList(); }
        }

        /// <summary>Rereads the data sets.</summary>
        public void Reload()
        {
            if (directory != null)
            {
                infos = DataSetInfo.List(directory);
            }
            else
            {
                infos = RecentFiles().Select(DataSetInfo.Read).Where(i => i != null).ToList();
            }
            checkedFiles.IntersectWith(infos.Select(i => i.FilePath));
            columnValues.Clear();
            if (Columns.Count > 0)
            {
                foreach (DataSetInfo info in infos)
                {
                    var dm = new DataManager();
                    dm.Load(info.FilePath);
                    columnValues[info.FilePath] = Columns.Select(c => dm[c.Field].S).ToArray();
                }
            }
            Fill();
        }

        public void SetChecked(IEnumerable<string> files, bool check)
        {
            foreach (string file in files)
            {
                if (check) checkedFiles.Add(file);
                else checkedFiles.Remove(file);
            }
            Fill();
        }

        /// <summary>Checks or unchecks every data set shown.</summary>
        public void CheckAll(bool check)
        {
            SetChecked(Items.Select(i => i.FilePath).ToList(), check);
        }

        public void Select(string file)
        {
            foreach (ListViewItem item in list.Items)
            {
                item.Selected = string.Equals(((DataSetInfo)item.Tag).FilePath, file, StringComparison.OrdinalIgnoreCase);
                if (item.Selected) item.EnsureVisible();
            }
        }

        /// <summary>Previews the list as shown (印刷, DATLST).</summary>
        public void PrintPreview()
        {
            Print.PrintUtility.PreviewList("DATLST", list);
        }

        /// <summary>Puts the file at the top of the recent data sets of the settings.</summary>
        public static void AddRecent(string path)
        {
            ConfigSetting setting = ConfigManager.GetInstance().Setting;
            if (setting.RecentFiles.Count > 0 && string.Equals(setting.RecentFiles[0], path, StringComparison.OrdinalIgnoreCase)) return;
            setting.RecentFiles.RemoveAll(p => string.Equals(p, path, StringComparison.OrdinalIgnoreCase));
            setting.RecentFiles.Insert(0, path);
            if (setting.RecentFiles.Count > RecentCount) setting.RecentFiles.RemoveRange(RecentCount, setting.RecentFiles.Count - RecentCount);
            ConfigManager.GetInstance().Save();
        }

        private static IEnumerable<string> RecentFiles()
        {
            return ConfigManager.GetInstance().Setting.RecentFiles.Where(File.Exists).ToList();
        }

        private void DataManager_FileChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(dataManager.FilePath)) return;
            AddRecent(dataManager.FilePath);
            if (directory == null) Reload();
        }

        private void Fill()
        {
            filling = true;
            list.BeginUpdate();
            try
            {
                list.Items.Clear();
                list.Columns.Clear();
                list.Columns.Add("No.", 70);
                list.Columns.Add("名称", 160);
                list.Columns.Add("課税期間", 170);
                list.Columns.Add("区分", 60);
                list.Columns.Add("ステータス", 70);
                list.Columns.Add("メモ", 120);
                list.Columns.Add("更新日時", 120);
                foreach (DataListColumn column in Columns)
                {
                    list.Columns.Add(column.Caption, 100);
                }
                list.Columns.Add("ファイル", 160);
                foreach (DataSetInfo info in infos.Where(Shown))
                {
                    var item = new ListViewItem(info.Number) { Tag = info, Checked = checkedFiles.Contains(info.FilePath) };
                    item.SubItems.Add(info.DisplayName);
                    item.SubItems.Add(info.Period);
                    item.SubItems.Add(info.KubunText);
                    item.SubItems.Add(info.Status);
                    item.SubItems.Add(info.Memo.Replace("\r\n", " ").Replace("\n", " "));
                    item.SubItems.Add(info.Saved == DateTime.MinValue ? "" : info.Saved.ToString("yyyy/MM/dd HH:mm", CultureInfo.InvariantCulture));
                    string[] values;
                    if (columnValues.TryGetValue(info.FilePath, out values))
                    {
                        item.SubItems.AddRange(values);
                    }
                    item.SubItems.Add(Path.GetFileName(info.FilePath));
                    list.Items.Add(item);
                }
            }
            finally
            {
                list.EndUpdate();
                filling = false;
            }
        }

        private bool Listed(DataSetInfo info)
        {
            return !Excluded.Contains(info.FilePath) && (Filter == null || Filter(info));
        }

        private bool Shown(DataSetInfo info)
        {
            if (!Listed(info)) return false;
            if (searchText.Length == 0) return true;
            return new[] { info.Number, info.DisplayName, info.Status, info.Memo }.Any(t => t.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
