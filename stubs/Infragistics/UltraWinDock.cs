// Stand-in for the Infragistics control suite: Infragistics.Win.UltraWinDock (UltraDockManager and its panes),
// written on plain WinForms: DockControls puts controls into a WindowDockingArea docked to one edge of
// HostControl; each control sits in a DockableWindow with a caption bar and a close button. A pane can be
// closed and shown again and keeps its size; the area's inner edge can be dragged to resize it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation
    {
        DockedLeft,
        DockedRight,
        DockedTop,
        DockedBottom
    }

    public class DockAreaPaneSettings
    {
        public bool ForceSerialization { get; set; }
    }

    public class DockableControlPaneSettings
    {
        public bool ForceSerialization { get; set; }
    }

    /// <summary>Settings of the pane navigator; kept (this stand-in has no navigator window).</summary>
    public class NavigatorSettings
    {
        public Appearance ItemDescriptionAreaAppearance { get; set; }

        public string MdiListCaption { get; set; }

        public Appearance SelectedItemAppearance { get; set; }
    }

    /// <summary>Place of an auto-hidden pane's flyout; hidden (panes here are never auto-hidden).</summary>
    public class AutoHideControl : Control
    {
        public AutoHideControl()
        {
            Visible = false;
        }
    }

    /// <summary>Edge strip for the tabs of unpinned panes; empty (panes here are never unpinned).</summary>
    public class UnpinnedTabArea : Control
    {
    }

    /// <summary>The control docked to an edge of the host that holds the windows of one DockAreaPane.</summary>
    public class WindowDockingArea : Panel
    {
        private readonly Control grip = new Control();
        private Point dragStart;
        private int startSize;

        public WindowDockingArea()
        {
            grip.Cursor = Cursors.VSplit;
            grip.Width = 4;
            grip.MouseDown += GripMouseDown;
            grip.MouseMove += GripMouseMove;
            grip.MouseUp += (s, e) => AreaPane?.StoreSize();
            Controls.Add(grip);
        }

        internal DockAreaPane AreaPane { get; set; }

        internal void SetLocation(DockedLocation location)
        {
            bool vertical = location == DockedLocation.DockedLeft || location == DockedLocation.DockedRight;
            grip.Cursor = vertical ? Cursors.VSplit : Cursors.HSplit;
            grip.Size = new Size(4, 4);
            switch (location)
            {
                case DockedLocation.DockedLeft:
                    Dock = DockStyle.Left;
                    grip.Dock = DockStyle.Right;
                    break;
                case DockedLocation.DockedRight:
                    Dock = DockStyle.Right;
                    grip.Dock = DockStyle.Left;
                    break;
                case DockedLocation.DockedTop:
                    Dock = DockStyle.Top;
                    grip.Dock = DockStyle.Bottom;
                    break;
                default:
                    Dock = DockStyle.Bottom;
                    grip.Dock = DockStyle.Top;
                    break;
            }
        }

        private void GripMouseDown(object sender, MouseEventArgs e)
        {
            dragStart = Control.MousePosition;
            startSize = Dock == DockStyle.Left || Dock == DockStyle.Right ? Width : Height;
        }

        private void GripMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Point p = Control.MousePosition;
            switch (Dock)
            {
                case DockStyle.Left:
                    Width = Math.Max(30, startSize + p.X - dragStart.X);
                    break;
                case DockStyle.Right:
                    Width = Math.Max(30, startSize - p.X + dragStart.X);
                    break;
                case DockStyle.Top:
                    Height = Math.Max(30, startSize + p.Y - dragStart.Y);
                    break;
                case DockStyle.Bottom:
                    Height = Math.Max(30, startSize - p.Y + dragStart.Y);
                    break;
            }
        }
    }

    /// <summary>The window of one pane: a caption bar with a close button above the pane's control.</summary>
    public class DockableWindow : Panel
    {
        private readonly Label caption = new Label();
        private readonly Label closeButton = new Label();

        public DockableWindow()
        {
            caption.Dock = DockStyle.Top;
            caption.Height = 20;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            caption.Padding = new Padding(4, 0, 0, 0);
            caption.BackColor = SystemColors.InactiveCaption;
            caption.ForeColor = SystemColors.InactiveCaptionText;
            closeButton.Text = "×";
            closeButton.Dock = DockStyle.Right;
            closeButton.Width = 20;
            closeButton.TextAlign = ContentAlignment.MiddleCenter;
            closeButton.Cursor = Cursors.Hand;
            closeButton.Click += (s, e) => Pane?.Close();
            caption.Controls.Add(closeButton);
            Controls.Add(caption);
        }

        public DockableControlPane Pane { get; internal set; }

        internal int CaptionHeight
        {
            get { return caption.Height; }
        }

        internal void SetCaption(string text)
        {
            caption.Text = text;
        }

        internal void Host(Control control)
        {
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            control.BringToFront();
        }

        /// <summary>A size given to the window of a closed pane (by the designer) is the size it opens at.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Pane != null && Pane.Closed)
            {
                Pane.StoreSize();
            }
        }
    }

    /// <summary>A docked pane holding one control.</summary>
    public class DockableControlPane
    {
        private Size size;
        private bool closed;
        private string text;

        internal DockableControlPane(DockAreaPane area, Control control)
        {
            DockAreaPane = area;
            Control = control;
            Key = control.Name;
            text = control.Text;
            Window = new DockableWindow();
            size = new Size(control.Width, control.Height + Window.CaptionHeight);
            Window.Pane = this;
            Window.SetCaption(text);
            Window.Host(control);
        }

        public string Key { get; set; }

        public Control Control { get; private set; }

        public DockAreaPane DockAreaPane { get; private set; }

        public DockableWindow Window { get; private set; }

        public string Text
        {
            get { return text; }
            set { text = value; Window.SetCaption(value); }
        }

        /// <summary>The pane's size; kept while the pane is closed and given back when it is shown.</summary>
        public Size Size
        {
            get { return closed || !Window.Visible ? size : Window.Size; }
            set
            {
                size = value;
                DockAreaPane.ArrangeWindows(this);
            }
        }

        public bool Closed
        {
            get { return closed; }
            set
            {
                if (closed == value)
                {
                    return;
                }
                if (value)
                {
                    StoreSize();
                }
                closed = value;
                DockAreaPane.ArrangeWindows(value ? null : this);
                DockAreaPane.Manager.OnPaneClosedChanged(this);
            }
        }

        public void Close()
        {
            Closed = true;
        }

        public void Show()
        {
            Closed = false;
        }

        public void Activate()
        {
            Show();
            Control.Focus();
        }

        internal void StoreSize()
        {
            if (closed || Window.Visible)
            {
                size = Window.Size;
            }
        }

        internal Size StoredSize
        {
            get { return size; }
        }
    }

    /// <summary>The group of panes docked to one edge.</summary>
    public class DockAreaPane
    {
        internal DockAreaPane(UltraDockManager manager, DockedLocation location)
        {
            Manager = manager;
            DockedLocation = location;
            DockingArea = new WindowDockingArea();
            DockingArea.AreaPane = this;
            DockingArea.SetLocation(location);
        }

        public DockedLocation DockedLocation { get; private set; }

        public List<DockableControlPane> Panes { get; } = new List<DockableControlPane>();

        public WindowDockingArea DockingArea { get; private set; }

        /// <summary>Width (left/right) or height (top/bottom) of the area; the area follows its panes' sizes.</summary>
        public Size Size
        {
            get { return DockingArea.Size; }
            set { DockingArea.Size = value; }
        }

        internal UltraDockManager Manager { get; private set; }

        private bool Vertical
        {
            get { return DockedLocation == DockedLocation.DockedLeft || DockedLocation == DockedLocation.DockedRight; }
        }

        internal void StoreSize()
        {
            foreach (DockableControlPane pane in Panes)
            {
                pane.StoreSize();
            }
        }

        /// <summary>Shows the open panes stacked in the area (the last fills); the area is hidden when none is open.</summary>
        internal void ArrangeWindows(DockableControlPane sized)
        {
            List<DockableControlPane> open = Panes.FindAll(p => !p.Closed);
            DockingArea.SuspendLayout();
            foreach (DockableControlPane pane in Panes)
            {
                pane.Window.Visible = !pane.Closed;
            }
            int thickness = 0;
            for (int i = 0; i < open.Count; i++)
            {
                DockableWindow window = open[i].Window;
                Size s = open[i].StoredSize;
                thickness = Math.Max(thickness, Vertical ? s.Width : s.Height);
                if (i == open.Count - 1)
                {
                    window.Dock = DockStyle.Fill;
                }
                else
                {
                    window.Dock = Vertical ? DockStyle.Top : DockStyle.Left;
                    window.Size = s;
                }
                window.BringToFront();
            }
            if (sized != null && !sized.Closed)
            {
                thickness = Vertical ? sized.StoredSize.Width : sized.StoredSize.Height;
            }
            if (thickness > 0)
            {
                if (Vertical)
                {
                    DockingArea.Width = thickness + 4;
                }
                else
                {
                    DockingArea.Height = thickness + 4;
                }
            }
            DockingArea.Visible = open.Count > 0;
            DockingArea.ResumeLayout(true);
        }
    }

    public class DockableControlPanesCollection : IEnumerable<DockableControlPane>
    {
        private readonly List<DockableControlPane> list = new List<DockableControlPane>();

        public int Count
        {
            get { return list.Count; }
        }

        public DockableControlPane this[int index]
        {
            get { return list[index]; }
        }

        public DockableControlPane this[string key]
        {
            get
            {
                DockableControlPane pane = list.Find(p => p.Key == key);
                if (pane == null)
                {
                    throw new KeyNotFoundException("No pane with the key '" + key + "'.");
                }
                return pane;
            }
        }

        public bool Exists(string key)
        {
            return list.Exists(p => p.Key == key);
        }

        internal void Add(DockableControlPane pane)
        {
            list.Add(pane);
        }

        public IEnumerator<DockableControlPane> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class PaneEventArgs : EventArgs
    {
        public PaneEventArgs(DockableControlPane pane)
        {
            Pane = pane;
        }

        public DockableControlPane Pane { get; private set; }
    }

    /// <summary>Docks controls as panes on the edges of HostControl.</summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        private Control hostControl;

        public UltraDockManager()
        {
        }

        public UltraDockManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>Raised after a pane has been closed (by its close button or in code).</summary>
        public event EventHandler<PaneEventArgs> PaneHidden;

        /// <summary>Raised after a closed pane has been shown again.</summary>
        public event EventHandler<PaneEventArgs> PaneDisplayed;

        public Control HostControl
        {
            get { return hostControl; }
            set { hostControl = value; }
        }

        public DockAreaPaneSettings DefaultGroupSettings { get; } = new DockAreaPaneSettings();

        public DockableControlPaneSettings DefaultPaneSettings { get; } = new DockableControlPaneSettings();

        public NavigatorSettings NavigatorSettings { get; } = new NavigatorSettings();

        public DockableControlPanesCollection ControlPanes { get; } = new DockableControlPanesCollection();

        /// <summary>Docks the controls, one pane each, in a new area on the given edge of HostControl.</summary>
        public DockAreaPane DockControls(Control[] controls, DockedLocation location)
        {
            if (hostControl == null)
            {
                throw new InvalidOperationException("HostControl must be set before controls are docked.");
            }
            DockAreaPane area = new DockAreaPane(this, location);
            foreach (Control control in controls)
            {
                DockableControlPane pane = new DockableControlPane(area, control);
                area.Panes.Add(pane);
                area.DockingArea.Controls.Add(pane.Window);
                ControlPanes.Add(pane);
            }
            hostControl.Controls.Add(area.DockingArea);
            area.ArrangeWindows(null);
            return area;
        }

        /// <summary>The pane hosting the control (or one of its parents), or null.</summary>
        public DockableControlPane PaneFromControl(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
            {
                foreach (DockableControlPane pane in ControlPanes)
                {
                    if (pane.Control == c)
                    {
                        return pane;
                    }
                }
            }
            return null;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void OnPaneClosedChanged(DockableControlPane pane)
        {
            EventHandler<PaneEventArgs> handler = pane.Closed ? PaneHidden : PaneDisplayed;
            handler?.Invoke(this, new PaneEventArgs(pane));
        }
    }
}
