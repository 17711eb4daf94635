// Stand-in for the Infragistics control suite: Infragistics.Win.UltraWinToolbars (UltraToolbarsManager and its
// tools), written on plain WinForms: the toolbars are shown as a MenuStrip and ToolStrips docked at the top of
// DockWithinContainer, and a click on a tool raises ToolClick with the tool's key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }

    /// <summary>Settings shared by every instance of one tool (the tool in Tools and its copies on toolbars and menus).</summary>
    public class SharedProps
    {
        private readonly string key;
        private readonly List<ToolStripItem> items = new List<ToolStripItem>();
        private string caption;
        private bool enabled = true;
        private bool visible = true;
        private bool isChecked;
        private string toolTipText;
        private Keys shortcut = Keys.None;
        private Image image;

        internal SharedProps(string key)
        {
            this.key = key;
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Update(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Update(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Update(); }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; Update(); }
        }

        /// <summary>Shortcut key of the tool's menu item.</summary>
        public Keys Shortcut
        {
            get { return shortcut; }
            set { shortcut = value; Update(); }
        }

        /// <summary>Image shown on the tool's toolbar button and menu item.</summary>
        public Image Image
        {
            get { return image; }
            set { image = value; Update(); }
        }

        internal bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; Update(); }
        }

        internal void Attach(ToolStripItem item)
        {
            items.RemoveAll(i => i.IsDisposed);
            items.Add(item);
            Apply(item);
        }

        private void Update()
        {
            items.RemoveAll(i => i.IsDisposed);
            foreach (ToolStripItem item in items)
            {
                Apply(item);
            }
        }

        private void Apply(ToolStripItem item)
        {
            item.Text = string.IsNullOrEmpty(caption) ? key : caption;
            item.Enabled = enabled;
            if (item.Available != visible)
            {
                // Mono's ToolStrip does not lay its items out again when one becomes available.
                item.Available = visible;
                item.Owner?.PerformLayout();
            }
            item.ToolTipText = toolTipText;
            item.Image = image;
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = isChecked;
                try
                {
                    menuItem.ShortcutKeys = shortcut;
                }
                catch (InvalidEnumArgumentException)
                {
                }
            }
            ToolStripButton button = item as ToolStripButton;
            if (button != null)
            {
                button.Checked = isChecked;
                button.DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            }
        }
    }

    /// <summary>Settings of one placement of a tool on a toolbar or menu.</summary>
    public class InstanceProps
    {
        private readonly ToolBase tool;
        private bool isFirstInGroup;

        internal InstanceProps(ToolBase tool)
        {
            this.tool = tool;
        }

        /// <summary>A separator is shown before the tool.</summary>
        public bool IsFirstInGroup
        {
            get { return isFirstInGroup; }
            set { isFirstInGroup = value; tool.ToolbarsManager?.Invalidate(); }
        }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("A tool needs a key.", "key");
            }
            Key = key;
            SharedProps = new SharedProps(key);
            InstanceProps = new InstanceProps(this);
        }

        public string Key { get; private set; }

        public SharedProps SharedProps { get; private set; }

        public InstanceProps InstanceProps { get; private set; }

        public UltraToolbarsManager ToolbarsManager { get; internal set; }

        /// <summary>A copy for one more placement: same key and SharedProps (and Tools of a popup), own InstanceProps.</summary>
        internal ToolBase CreateInstance()
        {
            ToolBase copy = (ToolBase)MemberwiseClone();
            copy.InstanceProps = new InstanceProps(copy);
            return copy;
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    /// <summary>A button that keeps an on/off state; a click toggles it before ToolClick is raised.</summary>
    public class StateButtonTool : ToolBase
    {
        public StateButtonTool(string key) : base(key)
        {
        }

        public bool Checked
        {
            get { return SharedProps.Checked; }
            set { SharedProps.Checked = value; }
        }
    }

    /// <summary>A menu (on the menu bar, in another menu, or as a drop-down button on a toolbar).</summary>
    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key)
        {
            Tools = new ToolsCollection(null, false);
        }

        public ToolsCollection Tools { get; private set; }
    }

    /// <summary>
    /// Tools by key. The manager's Tools holds each tool once; a toolbar's or popup's Tools holds placements,
    /// added with AddTool(key) (or Add(tool), which also puts a new tool into the manager's Tools).
    /// </summary>
    public class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> list = new List<ToolBase>();
        private readonly bool isRoot;

        internal ToolsCollection(UltraToolbarsManager manager, bool isRoot)
        {
            Manager = manager;
            this.isRoot = isRoot;
        }

        internal UltraToolbarsManager Manager { get; set; }

        public int Count
        {
            get { return list.Count; }
        }

        public ToolBase this[int index]
        {
            get { return list[index]; }
        }

        public ToolBase this[string key]
        {
            get
            {
                int i = IndexOf(key);
                if (i < 0)
                {
                    throw new KeyNotFoundException("No tool with the key '" + key + "'.");
                }
                return list[i];
            }
        }

        public bool Exists(string key)
        {
            return IndexOf(key) >= 0;
        }

        public int IndexOf(string key)
        {
            return list.FindIndex(t => t.Key == key);
        }

        public ToolBase Add(ToolBase tool)
        {
            if (isRoot)
            {
                if (Exists(tool.Key))
                {
                    throw new ArgumentException("A tool with the key '" + tool.Key + "' already exists.");
                }
                Register(tool);
                list.Add(tool);
            }
            else
            {
                if (Manager != null && tool.ToolbarsManager == null)
                {
                    Manager.Tools.Add(tool);
                }
                list.Add(tool.ToolbarsManager != null ? tool.CreateInstance() : tool);
            }
            Manager?.Invalidate();
            return list[list.Count - 1];
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                Add(tool);
            }
        }

        /// <summary>Places the manager's tool with this key here and returns the placement.</summary>
        public ToolBase AddTool(string key)
        {
            if (isRoot || Manager == null)
            {
                throw new InvalidOperationException("AddTool needs a toolbar or menu that belongs to a manager.");
            }
            return Add(Manager.Tools[key]);
        }

        public void Remove(ToolBase tool)
        {
            list.Remove(tool);
            Manager?.Invalidate();
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
            Manager?.Invalidate();
        }

        public void Clear()
        {
            list.Clear();
            Manager?.Invalidate();
        }

        public IEnumerator<ToolBase> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }

        private void Register(ToolBase tool)
        {
            tool.ToolbarsManager = Manager;
            PopupMenuTool popup = tool as PopupMenuTool;
            if (popup != null)
            {
                popup.Tools.Manager = Manager;
            }
        }
    }

    /// <summary>A toolbar, or the menu bar when IsMainMenuBar is set.</summary>
    public class UltraToolbar
    {
        private string text;
        private bool visible = true;
        private bool isMainMenuBar;

        public UltraToolbar(string key)
        {
            Key = key;
            Tools = new ToolsCollection(null, false);
        }

        public string Key { get; private set; }

        public ToolsCollection Tools { get; private set; }

        public string Text
        {
            get { return text; }
            set { text = value; Invalidate(); }
        }

        public bool IsMainMenuBar
        {
            get { return isMainMenuBar; }
            set { isMainMenuBar = value; Invalidate(); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Strip != null)
                {
                    Strip.Visible = value;
                }
            }
        }

        internal UltraToolbarsManager Manager { get; set; }

        internal ToolStrip Strip { get; set; }

        private void Invalidate()
        {
            Manager?.Invalidate();
        }
    }

    public class UltraToolbarsCollection : IEnumerable<UltraToolbar>
    {
        private readonly List<UltraToolbar> list = new List<UltraToolbar>();
        private readonly UltraToolbarsManager manager;

        internal UltraToolbarsCollection(UltraToolbarsManager manager)
        {
            this.manager = manager;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public UltraToolbar this[int index]
        {
            get { return list[index]; }
        }

        public UltraToolbar this[string key]
        {
            get
            {
                UltraToolbar toolbar = list.Find(t => t.Key == key);
                if (toolbar == null)
                {
                    throw new KeyNotFoundException("No toolbar with the key '" + key + "'.");
                }
                return toolbar;
            }
        }

        public bool Exists(string key)
        {
            return list.Exists(t => t.Key == key);
        }

        /// <summary>
        /// This stub does not check the key, so a toolbar whose key is already present is still
        /// added, and the string indexer then returns the first match. Infragistics rejects a
        /// duplicate key in its keyed collections.
        /// </summary>
        public UltraToolbar Add(UltraToolbar toolbar)
        {
            toolbar.Manager = manager;
            toolbar.Tools.Manager = manager;
            list.Add(toolbar);
            manager.Invalidate();
            return toolbar;
        }

        public UltraToolbar AddToolbar(string key)
        {
            return Add(new UltraToolbar(key));
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar toolbar in toolbars)
            {
                Add(toolbar);
            }
        }

        public void Remove(UltraToolbar toolbar)
        {
            list.Remove(toolbar);
            manager.Invalidate();
        }

        public IEnumerator<UltraToolbar> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// Holds the tools by key and shows the toolbars on DockWithinContainer: the menu bar as a MenuStrip (the
    /// form's MainMenuStrip), the others as ToolStrips, all docked at the top above the other docked controls.
    /// Between BeginUpdate and EndUpdate (and BeginInit/EndInit) the strips are rebuilt only once, at the end.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly List<ToolStrip> strips = new List<ToolStrip>();
        private readonly List<ToolStripItem> created = new List<ToolStripItem>();
        private Control container;
        private int updating;
        private bool dirty;
        private ContextMenuStrip popup;

        public UltraToolbarsManager()
        {
            Tools = new ToolsCollection(this, true);
            Toolbars = new UltraToolbarsCollection(this);
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public event ToolClickEventHandler ToolClick;

        public ToolsCollection Tools { get; private set; }

        public UltraToolbarsCollection Toolbars { get; private set; }

        public Control DockWithinContainer
        {
            get { return container; }
            set
            {
                if (container == value)
                {
                    return;
                }
                RemoveStrips();
                if (container != null)
                {
                    container.ControlAdded -= ContainerControlAdded;
                }
                container = value;
                if (container != null)
                {
                    container.ControlAdded += ContainerControlAdded;
                }
                Invalidate();
            }
        }

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            if (updating > 0)
            {
                updating--;
            }
            if (updating == 0 && dirty)
            {
                Rebuild();
            }
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        /// <summary>Shows the popup menu tool with this key at the mouse position.</summary>
        public void ShowPopup(string key)
        {
            PopupMenuTool tool = Tools[key] as PopupMenuTool;
            if (tool == null)
            {
                return;
            }
            popup?.Dispose();
            popup = new ContextMenuStrip();
            AddItems(popup.Items, tool.Tools, true, 0);
            popup.Show(Cursor.Position);
        }

        /// <summary>Raises ToolClick for the tool as if it had been clicked.</summary>
        public void PerformToolClick(ToolBase tool)
        {
            StateButtonTool state = tool as StateButtonTool;
            if (state != null)
            {
                state.Checked = !state.Checked;
            }
            OnToolClick(new ToolClickEventArgs(tool));
        }

        protected virtual void OnToolClick(ToolClickEventArgs e)
        {
            ToolClick?.Invoke(this, e);
        }

        internal void Invalidate()
        {
            dirty = true;
            if (updating == 0)
            {
                Rebuild();
            }
        }

        private void Rebuild()
        {
            dirty = false;
            if (container == null || container.IsDisposed)
            {
                return;
            }
            container.SuspendLayout();
            try
            {
                RemoveStrips();
                List<UltraToolbar> ordered = new List<UltraToolbar>();
                foreach (UltraToolbar toolbar in Toolbars)
                {
                    if (toolbar.IsMainMenuBar)
                    {
                        ordered.Insert(0, toolbar);
                    }
                    else
                    {
                        ordered.Add(toolbar);
                    }
                }
                foreach (UltraToolbar toolbar in ordered)
                {
                    ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                    strip.Dock = DockStyle.Top;
                    strip.Text = toolbar.Text;
                    strip.Visible = toolbar.Visible;
                    strip.ShowItemToolTips = true;
                    AddItems(strip.Items, toolbar.Tools, toolbar.IsMainMenuBar, 0);
                    toolbar.Strip = strip;
                    strips.Add(strip);
                }
                for (int i = strips.Count - 1; i >= 0; i--)
                {
                    container.Controls.Add(strips[i]);
                }
                KeepStripsOutermost();
                Form form = container as Form;
                if (form != null)
                {
                    form.MainMenuStrip = strips.Find(s => s is MenuStrip) as MenuStrip;
                }
            }
            finally
            {
                container.ResumeLayout(true);
            }
        }

        private void AddItems(ToolStripItemCollection items, ToolsCollection tools, bool inMenu, int depth)
        {
            foreach (ToolBase tool in tools)
            {
                if (tool.InstanceProps.IsFirstInGroup && items.Count > 0)
                {
                    items.Add(new ToolStripSeparator());
                }
                items.Add(CreateItem(tool, inMenu, depth));
            }
        }

        private ToolStripItem CreateItem(ToolBase tool, bool inMenu, int depth)
        {
            ToolStripItem item;
            PopupMenuTool popupTool = tool as PopupMenuTool;
            if (popupTool != null)
            {
                ToolStripDropDownItem dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                if (depth < 16)
                {
                    AddItems(dropDown.DropDownItems, popupTool.Tools, true, depth + 1);
                }
                item = dropDown;
            }
            else
            {
                item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                item.Click += ItemClick;
            }
            item.Tag = tool;
            created.Add(item);
            tool.SharedProps.Attach(item);
            return item;
        }

        private void ItemClick(object sender, EventArgs e)
        {
            ToolBase tool = ((ToolStripItem)sender).Tag as ToolBase;
            if (tool != null)
            {
                PerformToolClick(tool);
            }
        }

        private void ContainerControlAdded(object sender, ControlEventArgs e)
        {
            if (!(e.Control is ToolStrip) || !strips.Contains((ToolStrip)e.Control))
            {
                KeepStripsOutermost();
            }
        }

        /// <summary>Docking runs from the last child to the first: the strips stay last so they take the top edge first.</summary>
        private void KeepStripsOutermost()
        {
            for (int i = strips.Count - 1; i >= 0; i--)
            {
                if (strips[i].Parent == container)
                {
                    container.Controls.SetChildIndex(strips[i], container.Controls.Count - 1);
                }
            }
        }

        private void RemoveStrips()
        {
            foreach (ToolStrip strip in strips)
            {
                if (container != null && strip.Parent == container)
                {
                    container.Controls.Remove(strip);
                }
                strip.Dispose();
            }
            strips.Clear();
            foreach (ToolStripItem item in created)
            {
                item.Dispose();
            }
            created.Clear();
            foreach (UltraToolbar toolbar in Toolbars)
            {
                toolbar.Strip = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DockWithinContainer = null;
                popup?.Dispose();
                popup = null;
            }
            base.Dispose(disposing);
        }
    }
}
