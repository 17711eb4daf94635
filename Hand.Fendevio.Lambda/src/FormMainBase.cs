/*
 * The main MDI window: it builds the menu bar, the Standard toolbar and the context menu from
 * static key tables, docks a forms tree and an input-check pane, and fills the forms menus and the
 * tree from the data set's MainMenu table each time MenuLoad runs. Clicking a tool whose key holds
 * "_" opens a form screen through TyouhyouShow, while the fixed keys go to
 * ultraToolbarsManager1_ToolClick. MenuEnableSet and the Change* handlers enable or gray tools
 * from the state of the data set and of the active FormMDIBase. _dataManager is only assigned in
 * OnLoad; MenuEnableSet and SetMenuList check it for null, and other members use it directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Hand.Fendevio.FendevioCommon2;
using Hand.Fendevio.Lambda.Controls;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Lambda
{
    /// <summary>
    /// The main window (MDI parent): the menu bar and toolbar, the forms tree built from the data set's MainMenu
    /// table, the screens of the forms as tabbed MDI children, and the steps around every job; the program's
    /// window derives from it and adds its own keys after the base handler.
    /// </summary>
    public partial class FormMainBase : Form
    {
        public enum TypeKubun
        {
            SINKOKU,
            MYNUM,
        }

        public enum menuType
        {
            none,
            share,
            local,
            cloud,
            起動,
            管理,
        }

        /// <summary>
        /// The modes passed to MakeXMLDataSub: マイナンバー確認 is used with a person id before each cloud
        /// download, and 連携 is used before the upload.
        /// </summary>
        public enum modeType
        {
            連携,
            マイナンバー確認,
        }

        // The forms tree and the menus of the data set: the MainMenu kubun and the caption of its menu.
        private static readonly string[][] FormGroups =
        {
            new[] { "KIHON", "基本情報" },
            new[] { "SINKOKU", "申告書" },
            new[] { "TODOKE", "届出書" },
            new[] { "DENSHI", "電子申告" },
            new[] { "MYNUM", "マイナンバー" },
        };

        // The menu bar: each menu's items by tool key ("-" starts a group).
        private static readonly string[][] MenuBar =
        {
            new[] { "ファイル", "新規作成", "開く", "上書き保存", "最近開いたデータ", "-", "バックアップ", "リストア", "削除", "ステータス変更", "税理士基本情報一括変更", "-", "データ繰越B", "修正申告データ作成", "予定申告データ作成B", "-", "終了" },
            new[] { "編集", "コピー", "切り取り", "貼り付け", "上書き属性の切り替え", "-", "行の追加", "行の挿入", "行の中間挿入", "行の削除", "行を上へ移動", "行を下へ移動", "-", "次へ", "戻る" },
            new[] { "基本情報" },
            new[] { "申告書" },
            new[] { "届出書" },
            new[] { "電子申告" },
            new[] { "マイナンバー" },
            new[] { "印刷", "印刷プレビュー", "白紙印刷", "OCR印刷", "印字設定", "ページ設定" },
            new[] { "ツール", "入力チェック", "設定", "RowDataMonitor", "ＤＢデータ作成" },
            new[] { "ウィンドウ", "アクティブなウィンドウを閉じる", "タブ表示" },
            new[] { "ヘルプ", "目次", "バージョン情報", "SystemInfo" },
        };

        /// <summary>
        /// The Standard toolbar's keys in order, where "-" starts a group. Keys that are also in
        /// MenuBar become the same tool, because BuildTools creates one tool per distinct key.
        /// マイナンバー状態 appears only here and is hidden in BuildTools.
        /// </summary>
        private static readonly string[] ToolBar = { "新規作成", "開く", "上書き保存", "-", "印刷プレビュー", "-", "上書き属性の切り替え", "-", "戻る", "次へ", "-", "入力チェック", "マイナンバー状態" };

        /// <summary>
        /// Captions for keys whose shown text differs from the key, for example "データ繰越B" is shown
        /// as "データ繰越". Any key not listed uses the key itself as its caption.
        /// </summary>
        private static readonly Dictionary<string, string> Captions = new Dictionary<string, string>
        {
            { "データ繰越B", "データ繰越" },
            { "予定申告データ作成B", "予定申告データ作成" },
            { "SystemInfo", "システム情報" },
            { "RowDataMonitor", "行データモニタ" },
            { "行の中間挿入", "行の挿入（下）" },
            { "マイナンバー状態", "保存先" },
        };

        /// <summary>
        /// Assigned in OnLoad. The same object is shared with the recent-data list, every dialog
        /// and the Steps of this class.
        /// </summary>
        protected DataManager _dataManager;
        protected ConfigManager configManager;
        protected MessageManager messageManagerLambda;
        /// <summary>
        /// Handed to the data set as MessageManKobetu, and to the carry-over dialog and the number
        /// entry form. messageManagerLambda serves the base window's own messages.
        /// </summary>
        protected MessageManager messageManagerKobetu;
        /// <summary>The program holds no licence; the version window is handed nothing.</summary>
        protected object licenseDataManager;
        protected ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// True only while OnLoad runs.
        /// </summary>
        protected bool isStarting;
        /// <summary>
        /// Shown by SchemaCheckExecute when there is no error list. DataLoaded sets a default text
        /// when SchemaMapFileLoad returns false and this is still empty.
        /// </summary>
        protected string schemaCheckLoadErrorMessage = "";
        protected UltraDockManager ultraDockManager1;
        protected UltraTabbedMdiManager ultraTabbedMdiManager1;
        protected UltraGroupBox ultraGroupBox1;
        protected ImageList imageList1;
        protected ImageList imageList2;
        /// <summary>
        /// Cleared and filled by ConvertMain.MenuSet when a new data set is made.
        /// </summary>
        protected MainMenuDataSet mainMenuDataSet;
        /// <summary>
        /// Content of the bottom input-check pane. SchemaCheckExecute looks in it for a
        /// UCSchemaError.
        /// </summary>
        protected Panel panel2;
        protected DockableWindow dockableWindow1;
        protected DockableWindow dockableWindow2;
        protected WindowDockingArea windowDockingArea2;
        protected AutoHideControl _FormMainBaseAutoHideControl;
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaLeft;
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaRight;
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaTop;
        protected UnpinnedTabArea _FormMainBaseUnpinnedTabAreaBottom;
        /// <summary>
        /// Fills the client area. It is visible only while no data set is open (see MenuLoad and
        /// MenuEnableSet).
        /// </summary>
        protected UCDataList UCDataListRecentOpen;

        /// <summary>Writes the defaults of a new data set, for the forms of its MainMenu table (set by the program).</summary>
        protected Action<DataTable> DefaultValueSet;

        /// <summary>
        /// Owns the non-control components (tool manager, dock and tab managers, image lists,
        /// context menu).
        /// </summary>
        private readonly IContainer baseComponents = new Container();
        private readonly UltraToolbarsManager toolbars;
        private readonly TreeView treeTyohyo;

        public FormMainBase()
        {
            IsMdiContainer = true;
            Size = new Size(1100, 760);
            StartPosition = FormStartPosition.CenterScreen;
            configManager = ConfigManager.GetInstance();
            messageManagerLambda = new MessageManager();
            messageManagerKobetu = new MessageManager();
            mainMenuDataSet = new MainMenuDataSet();
            imageList1 = new ImageList(baseComponents);
            imageList2 = new ImageList(baseComponents);
            contextMenuStrip1 = new ContextMenuStrip(baseComponents);
            // HelpPage is set through the type name, so it is static and refers to the most
            // recently constructed main window.
            FendevioCipher.DialogPasswordInput.HelpPage = GetPasswordDialogHelpPage;

            // The tools are built before the context menu items, because those items raise clicks
            // on these tools.
            toolbars = new UltraToolbarsManager(baseComponents) { DockWithinContainer = this };
            BuildTools();
            // Context menu items go through ClickTool, so they run the same ToolClick handling as
            // the menu keys.
            contextMenuStrip1.Items.Add("切り取り", null, (s, e) => ClickTool("切り取り"));
            contextMenuStrip1.Items.Add("コピー", null, (s, e) => ClickTool("コピー"));
            contextMenuStrip1.Items.Add("貼り付け", null, (s, e) => ClickTool("貼り付け"));

            treeTyohyo = new TreeView { Name = "TreeTyohyo", Dock = DockStyle.Fill, HideSelection = false };
            treeTyohyo.NodeMouseClick += (s, e) =>
            {
                // Only leaf nodes under a group open a screen, and not when MenuEnableSetSub has
                // grayed their group. Group nodes have no parent, so clicking one does nothing.
                if (e.Node.Nodes.Count == 0 && e.Node.Parent != null && e.Node.Parent.ForeColor != SystemColors.GrayText) TyouhyouShow(e.Node.Name, e.Node.Text);
            };
            ultraGroupBox1 = new UltraGroupBox { Name = "ultraGroupBox1", Text = "帳票一覧", Dock = DockStyle.Fill };
            ultraGroupBox1.Controls.Add(treeTyohyo);
            panel2 = new Panel { Name = "panel2", Text = "入力チェック" };

            ultraDockManager1 = new UltraDockManager(baseComponents) { HostControl = this };
            // The forms tree is docked on the left, and its area and window are kept in the
            // protected fields for the derived window.
            DockAreaPane left = ultraDockManager1.DockControls(new Control[] { ultraGroupBox1 }, DockedLocation.DockedLeft);
            windowDockingArea2 = left.DockingArea;
            dockableWindow2 = left.Panes[0].Window;
            DockAreaPane bottom = ultraDockManager1.DockControls(new Control[] { panel2 }, DockedLocation.DockedBottom);
            dockableWindow1 = bottom.Panes[0].Window;
            // The input-check pane is docked and then closed at once, so it starts hidden until
            // UtilityDockMan opens it.
            bottom.Panes[0].Close();

            ultraTabbedMdiManager1 = new UltraTabbedMdiManager(baseComponents) { MdiParent = this };

            _FormMainBaseAutoHideControl = new AutoHideControl();
            _FormMainBaseUnpinnedTabAreaLeft = new UnpinnedTabArea();
            _FormMainBaseUnpinnedTabAreaRight = new UnpinnedTabArea();
            _FormMainBaseUnpinnedTabAreaTop = new UnpinnedTabArea();
            _FormMainBaseUnpinnedTabAreaBottom = new UnpinnedTabArea();
            UCDataListRecentOpen = new UCDataList { Name = "UCDataListRecentOpen", Dock = DockStyle.Fill };
            // Activating a recent-data entry opens that file and shows its basic information.
            UCDataListRecentOpen.ItemActivated += (s, e) => OpenRecent();
            Controls.AddRange(new Control[] { UCDataListRecentOpen, _FormMainBaseAutoHideControl, _FormMainBaseUnpinnedTabAreaLeft, _FormMainBaseUnpinnedTabAreaRight, _FormMainBaseUnpinnedTabAreaTop, _FormMainBaseUnpinnedTabAreaBottom });
        }

        protected UltraToolbarsManager Toolbars
        {
            get { return toolbars; }
        }

        protected TreeView TreeTyohyo
        {
            get { return treeTyohyo; }
        }

        protected menuType MenuType { get; set; }

        /// <summary>The data set comes from the designer's recent-data list; the edition from the program's constants.</summary>
        protected override void OnLoad(EventArgs e)
        {
            isStarting = true;
            // Reuses a DataManager the designer's recent list already holds; otherwise a new one
            // is made. Both places then share it.
            _dataManager = UCDataListRecentOpen.DataManager ?? new DataManager();
            UCDataListRecentOpen.DataManager = _dataManager;
            // Keeps a message manager the data set already has.
            _dataManager.MessageMan = _dataManager.MessageMan ?? messageManagerLambda;
            _dataManager.MessageManKobetu = messageManagerKobetu;
            _dataManager.ProgressDialog2 = new ProgressDialog2();
            // The edition comes from CHRISTIAN_ERA, and is 0 when that constant is missing.
            _dataManager.Edition = Convert.ToInt32(ProgramInfo.Get("CHRISTIAN_ERA") ?? "0");
            _dataManager.Ban = ProgramInfo.Get("NENDO") ?? "";
            _dataManager.Version = ProgramInfo.Get("VERSION") ?? "";
            _dataManager.IsCompress = true;
            Text = ProgramInfo.Get("PRODUCTNAME") ?? Text;
            OldListMove();
            SetTooltipEnabled();
            // base.OnLoad raises Load for the derived window's handlers. MenuLoad and
            // MenuEnableSet run after it, so at start, with no data set open, the forms menus are
            // empty.
            base.OnLoad(e);
            MenuLoad();
            MenuEnableSet();
            isStarting = false;
        }

        #region menus and tree

        /// <summary>
        /// Creates one PopupMenuTool per menu, keyed by its caption, then one tool per distinct key
        /// of all menus and the toolbar. For example, 新規作成 is a single tool shown in both the File
        /// menu and the toolbar. Two keys become state buttons.
        /// </summary>
        private void BuildTools()
        {
            var tools = new List<ToolBase>();
            foreach (string[] menu in MenuBar)
            {
                var popup = new PopupMenuTool(menu[0]);
                popup.SharedProps.Caption = menu[0];
                tools.Add(popup);
            }
            foreach (string key in MenuBar.SelectMany(m => m.Skip(1)).Concat(ToolBar).Distinct().Where(k => k != "-"))
            {
                ToolBase tool = key == "上書き属性の切り替え" || key == "タブ表示" ? new StateButtonTool(key) : (ToolBase)new ButtonTool(key);
                string caption;
                tool.SharedProps.Caption = Captions.TryGetValue(key, out caption) ? caption : key;
                tools.Add(tool);
            }
            toolbars.Tools.AddRange(tools.ToArray());
            ((StateButtonTool)toolbars.Tools["タブ表示"]).Checked = true;
            toolbars.Tools["マイナンバー状態"].SharedProps.Visible = false;
            UltraToolbar bar = toolbars.Toolbars.AddToolbar("MainMenu");
            bar.IsMainMenuBar = true;
            foreach (string[] menu in MenuBar)
            {
                bar.Tools.AddTool(menu[0]);
                AddTools(((PopupMenuTool)toolbars.Tools[menu[0]]).Tools, menu.Skip(1));
            }
            AddTools(toolbars.Toolbars.AddToolbar("Standard").Tools, ToolBar);
            // Form items are keyed "ID_kubun" by SetMenuList, and no fixed key contains "_", so
            // this handler reacts only to form items.
            toolbars.ToolClick += (s, e) =>
            {
                if (e.Tool.Key.Contains("_")) TyouhyouShow(e.Tool.Key, e.Tool.SharedProps.Caption);
            };
        }

        /// <summary>
        /// A "-" marks the next key as the first of a group. For example, the toolbar's "上書き保存",
        /// "-", "印刷プレビュー" puts a separator before 印刷プレビュー. Several "-" in a row act as one, and a
        /// trailing "-" has no effect.
        /// </summary>
        private static void AddTools(ToolsCollection target, IEnumerable<string> keys)
        {
            bool group = false;
            foreach (string key in keys)
            {
                if (key == "-")
                {
                    group = true;
                    continue;
                }
                ToolBase tool = target.AddTool(key);
                tool.InstanceProps.IsFirstInGroup = group;
                group = false;
            }
        }

        private void ClickTool(string key)
        {
            // Raises ToolClick as if the user had clicked the tool.
            toolbars.PerformToolClick(toolbars.Tools[key]);
        }

        /// <summary>Builds every forms menu and the tree from the data set's MainMenu table.</summary>
        private void MenuLoad()
        {
            // Both updates are suspended while every group is rebuilt, and the finally block
            // ensures they resume even if the MainMenu table throws.
            toolbars.BeginUpdate();
            treeTyohyo.BeginUpdate();
            try
            {
                foreach (string[] group in FormGroups)
                {
                    MenuClear(group[0], group[1]);
                    SetMenuList(group[0], group[1]);
                }
                treeTyohyo.ExpandAll();
            }
            finally
            {
                toolbars.EndUpdate();
                treeTyohyo.EndUpdate();
            }
            // The recent list takes the client area only while no data set is open.
            UCDataListRecentOpen.Visible = !_dataManager.IsDataAlive;
        }

        /// <summary>Empties the menu text and the tree node of the kubun.</summary>
        protected void MenuClear(string key, string text)
        {
            ((PopupMenuTool)toolbars.Tools[text]).Tools.Clear();
            // GroupNode makes the group node if it is missing, so clearing works on the first load
            // too.
            TreeNode node = GroupNode(key, text);
            node.Nodes.Clear();
        }

        /// <summary>
        /// Fills the menu text and the tree node of the kubun with the forms of the MainMenu table that apply to the
        /// data set (VISIBLE, and CONDITION holds for its fields); each is keyed "ID_kubun".
        /// </summary>
        protected void SetMenuList(string key, string text)
        {
            ToolsCollection items = ((PopupMenuTool)toolbars.Tools[text]).Tools;
            TreeNode node = GroupNode(key, text);
            items.Clear();
            node.Nodes.Clear();
            // With no open data set, the menu and the node stay empty.
            DataTable menu = _dataManager == null || !_dataManager.IsDataAlive ? null : _dataManager.T.Tables["MainMenu"];
            if (menu == null) return;
            foreach (DataRow row in menu.Select("KUBUN = '" + key + "' AND VISIBLE = true"))
            {
                string id = (string)row["ID"];
                // The CONDITION column is optional; without it every visible row of the kubun
                // applies.
                if (!IsMenuApplies(id, menu.Columns.Contains("CONDITION") ? row["CONDITION"] as string : null)) continue;
                // For example, ID "X1" in kubun "KIHON" gives the key "X1_KIHON". The tool and the
                // tree node share this key.
                string name = id + "_" + key;
                string caption = (string)row["CAPTION"];
                // The tool is created once and reused on later loads; only its caption is
                // refreshed.
                if (!toolbars.Tools.Exists(name)) toolbars.Tools.Add(new ButtonTool(name));
                toolbars.Tools[name].SharedProps.Caption = caption;
                items.AddTool(name);
                // The node is keyed by the same name that TreeActive searches for, matched against
                // the active screen's Name.
                node.Nodes.Add(name, caption);
            }
            node.Expand();
        }

        /// <summary>Whether a form's CONDITION ("FIELD=value;..." , all of them, "|" between values) holds; the My Number actions follow the sign-in.</summary>
        private bool IsMenuApplies(string id, string condition)
        {
            // The sign-in and sign-out items each show only in the matching state of the cloud
            // login, whatever their CONDITION.
            if (id == "MPASSI") return !_dataManager.LinkD.IsLogin;
            if (id == "MPASSO") return _dataManager.LinkD.IsLogin;
            // Every part must hold. For example, "A=1|2;B=0" needs field A's integer to be 1 or 2
            // and B's to be 0. A null or empty condition always applies. The comparison is on the
            // integer's text.
            foreach (string part in (condition ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = part.Split('=');
                if (!pair[1].Split('|').Contains(_dataManager[pair[0].Trim()].I.ToString())) return false;
            }
            return true;
        }

        private TreeNode GroupNode(string key, string text)
        {
            TreeNode node = treeTyohyo.Nodes[key];
            if (node == null)
            {
                node = treeTyohyo.Nodes.Add(key, text);
                // Group nodes are bold to set them apart from the form nodes.
                node.NodeFont = new Font(treeTyohyo.Font, FontStyle.Bold);
            }
            return node;
        }

        /// <summary>Enables or disables a tool, a menu and its tree node.</summary>
        protected void MenuEnableSetSub(string key, bool enable)
        {
            // Keys without a tool are skipped, so a group caption can be passed for its tree node
            // alone.
            if (toolbars.Tools.Exists(key)) toolbars.Tools[key].SharedProps.Enabled = enable;
            foreach (TreeNode node in treeTyohyo.Nodes)
            {
                // Matches top-level nodes by their caption. For example, "マイナンバー" grays that
                // group, and NodeMouseClick then ignores its children. Tool keys such as 上書き保存
                // match no node.
                if (node.Text == key) node.ForeColor = enable ? SystemColors.WindowText : SystemColors.GrayText;
            }
        }

        protected void MenuVisibleSet(string key, bool visible)
        {
            if (toolbars.Tools.Exists(key)) toolbars.Tools[key].SharedProps.Visible = visible;
        }

        /// <summary>The menu states that follow the data set and the active screen.</summary>
        public virtual void MenuEnableSet()
        {
            bool alive = _dataManager != null && _dataManager.IsDataAlive;
            FormMDIBase mdi = ActiveMdiChild as FormMDIBase;
            // These need an open data set.
            foreach (string key in new[] { "上書き保存", "白紙印刷", "入力チェック", "データ繰越B", "修正申告データ作成", "予定申告データ作成B", "税理士基本情報一括変更" })
            {
                MenuEnableSetSub(key, alive);
            }
            foreach (string key in new[] { "行の追加", "行の挿入", "行の中間挿入", "行の削除", "行を上へ移動", "行を下へ移動" })
            {
                // Row editing is enabled only when the active screen's Row is a Rows, that is,
                // when it has detail rows.
                MenuEnableSetSub(key, mdi != null && mdi.Row is Rows);
            }
            MenuEnableSetSub("次へ", mdi != null && mdi.Row is Rows);
            MenuEnableSetSub("戻る", mdi != null && mdi.Row is Rows);
            MenuEnableSetSub("アクティブなウィンドウを閉じる", mdi != null);
            // The debug tools depend on the setting's debug mode. RowDataMonitor also needs a
            // screen and ＤＢデータ作成 an open data set.
            MenuEnableSetSub("RowDataMonitor", mdi != null && configManager.Setting.IsDebugMode);
            MenuEnableSetSub("ＤＢデータ作成", alive && configManager.Setting.IsDebugMode);
            if (_dataManager != null && _dataManager.CipherD != null)
            {
                // X_Cloud 1 shows クラウド, and any other value shows この端末.
                toolbars.Tools["マイナンバー状態"].SharedProps.Caption = "保存先：" + (_dataManager["X_Cloud"].I == 1 ? "クラウド" : "この端末");
            }
            UCDataListRecentOpen.Visible = !alive;
        }

        /// <summary>Selects the tree node of the active screen.</summary>
        protected void TreeActive()
        {
            if (ActiveMdiChild == null) return;
            // Searches every level of the tree for a node keyed by the screen's Name and selects
            // the first one found.
            TreeNode[] nodes = treeTyohyo.Nodes.Find(ActiveMdiChild.Name, true);
            if (nodes.Length > 0) treeTyohyo.SelectedNode = nodes[0];
        }

        #endregion

        #region MDI

        /// <summary>Opens the screen of a tree node or menu item "ID_kubun" (the program's forms).</summary>
        public virtual void TyouhyouShow(string Key_, string Text_)
        {
        }

        protected virtual void ShowKihonJohoTable()
        {
        }

        protected virtual void MakeMdiChild(string id_, string kubun_, string text_)
        {
        }

        protected bool IsMdiChildExistence(string id)
        {
            // Screens are identified by their Name.
            return MdiChildren.Any(f => f.Name == id);
        }

        protected void ActivateMdi(string id)
        {
            Form form = MdiChildren.FirstOrDefault(f => f.Name == id);
            if (form != null) form.Activate();
        }

        /// <summary>Closes the screen "ID_kubun" if it is open.</summary>
        public void ChildFormClose(string id)
        {
            Form form = MdiChildren.FirstOrDefault(f => f.Name == id);
            if (form != null) form.Close();
        }

        /// <summary>Closes every screen; false when one stays open.</summary>
        protected bool CloseMdiChild()
        {
            foreach (Form form in MdiChildren)
            {
                // A screen may cancel its own closing, so the count left afterwards decides the
                // result.
                form.Close();
            }
            return MdiChildren.Length == 0;
        }

        /// <summary>Redraws every screen from the data set.</summary>
        public void RedrawMDIChildren()
        {
            foreach (FormMDIBase mdi in MdiChildren.OfType<FormMDIBase>())
            {
                mdi.ReDraw();
            }
        }

        /// <summary>
        /// Fits FormMDIBase.ChangeOverWriteState: the toggle is enabled only on an editable cell
        /// holding attribute 3 or 4.
        /// </summary>
        protected void ChangeOverWeiteState(bool state)
        {
            MenuEnableSetSub("上書き属性の切り替え", state);
        }

        protected void ChangeSelectComboBox(bool state)
        {
        }

        protected void ChangeRowEditState(bool a)
        {
            foreach (string key in new[] { "行の追加", "行の挿入", "行の中間挿入", "行の削除", "行を上へ移動", "行を下へ移動" })
            {
                MenuEnableSetSub(key, a);
            }
        }

        protected void ChangeCellEditState(bool a)
        {
            // コピー is not touched here, so copying stays available on cells that take no input.
            MenuEnableSetSub("切り取り", a);
            MenuEnableSetSub("貼り付け", a);
        }

        protected void ChangeSaveState(bool a)
        {
            // 上書き保存 stays enabled while a data set is open, even without changes.
            MenuEnableSetSub("上書き保存", a || (_dataManager != null && _dataManager.IsDataAlive));
        }

        protected void ChangePageState(bool a)
        {
            MenuEnableSetSub("次へ", a);
            MenuEnableSetSub("戻る", a);
        }

        /// <summary>Writes the entry still in the active screen's editor.</summary>
        protected void RowEditorLeaveCell()
        {
            FormMDIBase mdi = ActiveMdiChild as FormMDIBase;
            // EndEdit writes the entry still being typed. SaveData, CloseData and
            // SchemaCheckExecute call this first, so they see that entry.
            if (mdi != null && mdi.Row != null) mdi.Row.EndEdit();
        }

        #endregion

        #region keys

        /// <summary>The base keys; the program's window calls this first and then handles its own.</summary>
        protected void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // mdi is null when the active child is not a form screen. Only the toggle and the page
            // keys use it here.
            FormMDIBase mdi = ActiveMdiChild as FormMDIBase;
            switch (e.Tool.Key)
            {
                case "新規作成":
                    NewData();
                    break;
                case "上書き保存":
                    SaveData();
                    break;
                case "最近開いたデータ":
                    // The recent list is shown only if the data set was closed. DataCloseProc
                    // returns false when a screen stays open.
                    if (DataCloseProc("", "最近開いたデータ")) UCDataListRecentOpen.Visible = true;
                    break;
                case "終了":
                    // Close runs OnClosing, which asks to save and closes the data set or cancels.
                    Close();
                    break;
                case "コピー":
                case "切り取り":
                case "貼り付け":
                    EditText(e.Tool.Key);
                    break;
                case "上書き属性の切り替え":
                    OverWriteToggle(mdi);
                    break;
                case "行の追加":
                    RowEditActive(DBEditType.Add);
                    break;
                case "行の挿入":
                    RowEditActive(DBEditType.Insert);
                    break;
                case "行の中間挿入":
                    RowEditActive(DBEditType.InsertChu);
                    break;
                case "行の削除":
                    RowEditActive(DBEditType.Delete);
                    break;
                case "行を上へ移動":
                    RowEditActive(DBEditType.Prev);
                    break;
                case "行を下へ移動":
                    RowEditActive(DBEditType.Next);
                    break;
                case "次へ":
                    if (mdi != null && mdi.Row is Rows) ((Rows)mdi.Row).NextPageChange();
                    break;
                case "戻る":
                    if (mdi != null && mdi.Row is Rows) ((Rows)mdi.Row).PrevPageChange(0);
                    break;
                case "ページ設定":
                    using (var setup = new PageSetupDialog { PageSettings = new System.Drawing.Printing.PageSettings() })
                    {
                        setup.ShowDialog(this);
                    }
                    break;
                case "入力チェック":
                    SchemaCheckExecute();
                    break;
                case "アクティブなウィンドウを閉じる":
                    if (ActiveMdiChild != null) ActiveMdiChild.Close();
                    break;
                case "タブ表示":
                    // Turns the tabbed MDI manager on or off to follow the state button.
                    ultraTabbedMdiManager1.Enabled = ((StateButtonTool)e.Tool).Checked;
                    break;
            }
        }

        /// <summary>
        /// Switches the active field between the calculated value (4) and the value the user typed over it (3);
        /// back to calculated, the data set recalculates it.
        /// </summary>
        private void OverWriteToggle(FormMDIBase mdi)
        {
            // Nothing is toggled without an active field.
            if (mdi == null || string.IsNullOrEmpty(mdi.GetActiveFldNo())) return;
            DataItem item = _dataManager[mdi.GetActiveFldNo()];
            // Only attributes 3 and 4 swap; any other attribute is left as it is.
            if (item.A == FieldAttribute.UpdatedByUser) item.A = FieldAttribute.UpdatedByCalc;
            else if (item.A == FieldAttribute.UpdatedByCalc) item.A = FieldAttribute.UpdatedByUser;
            // Every screen is redrawn so that the cell's new attribute shows wherever the field
            // appears.
            RedrawMDIChildren();
        }

        private void EditText(string key)
        {
            // Only a text box that is active takes copy, cut and paste; any other control ignores
            // the key.
            TextBoxBase box = ActiveControlOf(this) as TextBoxBase;
            if (box == null) return;
            if (key == "コピー") box.Copy();
            else if (key == "切り取り") box.Cut();
            else box.Paste();
        }

        private static Control ActiveControlOf(ContainerControl container)
        {
            Control control = container.ActiveControl;
            // Descends through nested containers (the MDI child, its Rows) down to the innermost
            // active control.
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
            {
                control = ((ContainerControl)control).ActiveControl;
            }
            return control;
        }

        private void RowEditActive(DBEditType type)
        {
            FormMDIBase mdi = ActiveMdiChild as FormMDIBase;
            // The screen must have detail rows and an active detail row.
            if (mdi == null || !(mdi.Row is Rows) || mdi.GetActiveRow() == null) return;
            RowEdit(mdi, type);
            // StateChange is called afterwards so the menus follow the new row and page state.
            mdi.StateChange();
        }

        /// <summary>Adds, inserts, deletes or moves the active detail row of the screen.</summary>
        protected virtual void RowEdit(FormMDIBase mdi_, DBEditType type_)
        {
            // The index is read before the edit, because the edit moves or removes the active row.
            int index = mdi_.GetActiveRowIndex();
            _dataManager.DBRowEdit(mdi_.GetActiveRow(), type_);
            // All screens are redrawn, not only this one, since other screens may show the same
            // data.
            RedrawMDIChildren();
            // The cursor follows the moved row. For example, a row at index 2 moved up lands on
            // index 1, and moved down lands on index 3. A row at index 0 moved up leaves the
            // cursor where it is.
            if (type_ == DBEditType.Prev && index > 0) mdi_.MoveFieldNo(mdi_.GetActiveFldNo(), index - 1);
            if (type_ == DBEditType.Next) mdi_.MoveFieldNo(mdi_.GetActiveFldNo(), index + 1);
        }

        #endregion
    }
}
