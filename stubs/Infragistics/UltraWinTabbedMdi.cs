// Stand-in for the Infragistics control suite: Infragistics.Win.UltraWinTabbedMdi (UltraTabbedMdiManager) and
// the tab enums of Infragistics.Win.UltraWinTabs, written on plain WinForms: the MDI children of MdiParent are
// shown as tabs on a ToolStrip docked at the top of the MDI area; a tab activates its child, its close button
// (or a middle click) closes it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonLocation
    {
        Default,
        None,
        Tab
    }

    public enum TabStyle
    {
        Default,
        VisualStudio2005
    }
}

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public class TabGroupSettings
    {
        public UIElementButtonStyle ButtonStyle { get; set; }

        public TabCloseButtonLocation CloseButtonLocation { get; set; } = TabCloseButtonLocation.Tab;

        public UIElementButtonStyle TabButtonStyle { get; set; }

        /// <summary>
        /// These three styles, with ButtonStyle and TabButtonStyle, are only stored. This stub
        /// draws every tab and button alike, unlike Infragistics, which draws tabs and their
        /// buttons by these styles.
        /// </summary>
        public TabStyle TabStyle { get; set; }
    }

    public class TabSettings
    {
        public Appearance ActiveTabAppearance { get; set; }

        public DefaultableBoolean AllowClose { get; set; }

        public DefaultableBoolean DisplayFormIcon { get; set; }

        public DefaultableBoolean HotTrack { get; set; }

        public Appearance HotTrackTabAppearance { get; set; }
    }

    /// <summary>Shows the MDI children of MdiParent as tabs while Enabled; tabbed children are maximized.</summary>
    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        private readonly Dictionary<Form, TabButton> tabs = new Dictionary<Form, TabButton>();
        private readonly HashSet<Form> closed = new HashSet<Form>();
        private readonly ToolStrip strip = new ToolStrip();
        private Form mdiParent;
        private bool enabled = true;
        private bool refreshing;

        public UltraTabbedMdiManager()
        {
            strip.Dock = DockStyle.Top;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.CanOverflow = true;
            strip.ShowItemToolTips = true;
            strip.Renderer = new TabRenderer();
            strip.Visible = false;
        }

        public UltraTabbedMdiManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        public TabGroupSettings TabGroupSettings { get; } = new TabGroupSettings();

        public TabSettings TabSettings { get; } = new TabSettings();

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent == value)
                {
                    return;
                }
                if (mdiParent != null)
                {
                    mdiParent.MdiChildActivate -= ParentMdiChildActivate;
                    mdiParent.Controls.Remove(strip);
                }
                mdiParent = value;
                if (mdiParent != null)
                {
                    mdiParent.MdiChildActivate += ParentMdiChildActivate;
                    mdiParent.Controls.Add(strip);
                    // Docked last of all: the strip sits just above the MDI area, inside menus, toolbars and panes.
                    strip.BringToFront();
                }
                RefreshTabs();
            }
        }

        /// <summary>Whether the children are shown as tabs; off hides the tab strip.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; RefreshTabs(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            RefreshTabs();
        }

        private void ParentMdiChildActivate(object sender, EventArgs e)
        {
            RefreshTabs();
        }

        private void RefreshTabs()
        {
            if (refreshing)
            {
                return;
            }
            refreshing = true;
            try
            {
                if (mdiParent != null && mdiParent.IsMdiContainer)
                {
                    foreach (Form child in mdiParent.MdiChildren)
                    {
                        if (!tabs.ContainsKey(child) && !closed.Contains(child) && !child.IsDisposed)
                        {
                            AddTab(child);
                        }
                    }
                }
                Form active = mdiParent?.ActiveMdiChild;
                foreach (TabButton tab in tabs.Values)
                {
                    UpdateTab(tab, tab.Child == active);
                }
                if (enabled && active != null && active.WindowState != FormWindowState.Maximized)
                {
                    active.WindowState = FormWindowState.Maximized;
                }
                strip.Visible = enabled && mdiParent != null && tabs.Count > 0;
                if (strip.Visible)
                {
                    strip.BringToFront();
                }
            }
            finally
            {
                refreshing = false;
            }
        }

        private void AddTab(Form child)
        {
            TabButton tab = new TabButton(child);
            tab.MouseUp += TabMouseUp;
            tab.MouseEnter += (s, e) => UpdateTab(tab, child == mdiParent?.ActiveMdiChild, true);
            tab.MouseLeave += (s, e) => UpdateTab(tab, child == mdiParent?.ActiveMdiChild);
            strip.Items.Add(tab);
            if (TabSettings.AllowClose != DefaultableBoolean.False && TabGroupSettings.CloseButtonLocation != TabCloseButtonLocation.None)
            {
                tab.CloseButton = new ToolStripButton("×");
                tab.CloseButton.ToolTipText = "閉じる";
                tab.CloseButton.Margin = new Padding(0, 1, 6, 2);
                tab.CloseButton.Click += (s, e) => child.Close();
                strip.Items.Add(tab.CloseButton);
            }
            tabs.Add(child, tab);
            child.FormClosed += ChildFormClosed;
            child.TextChanged += ChildTextChanged;
        }

        private void UpdateTab(TabButton tab, bool active, bool hot = false)
        {
            Form child = tab.Child;
            tab.Text = child.Text;
            tab.ToolTipText = child.Text;
            tab.Checked = active;
            if (tab.Image == null && TabSettings.DisplayFormIcon == DefaultableBoolean.True && child.Icon != null && child.ShowIcon)
            {
                tab.Image = child.Icon.ToBitmap();
            }
            tab.Appearance = active ? TabSettings.ActiveTabAppearance
                : hot && TabSettings.HotTrack == DefaultableBoolean.True ? TabSettings.HotTrackTabAppearance : null;
            Font old = tab.OwnFont;
            tab.OwnFont = tab.Appearance?.CreateFont(strip.Font);
            tab.Font = tab.OwnFont ?? strip.Font;
            old?.Dispose();
            tab.ForeColor = tab.Appearance != null && !tab.Appearance.ForeColor.IsEmpty ? tab.Appearance.ForeColor : strip.ForeColor;
            tab.Invalidate();
        }

        private void TabMouseUp(object sender, MouseEventArgs e)
        {
            Form child = ((TabButton)sender).Child;
            if (e.Button == MouseButtons.Left)
            {
                child.Activate();
            }
            else if (e.Button == MouseButtons.Middle && TabSettings.AllowClose != DefaultableBoolean.False)
            {
                child.Close();
            }
        }

        private void ChildTextChanged(object sender, EventArgs e)
        {
            Form child = (Form)sender;
            TabButton tab;
            if (tabs.TryGetValue(child, out tab))
            {
                UpdateTab(tab, child == mdiParent?.ActiveMdiChild);
            }
        }

        private void ChildFormClosed(object sender, FormClosedEventArgs e)
        {
            Form child = (Form)sender;
            child.FormClosed -= ChildFormClosed;
            child.TextChanged -= ChildTextChanged;
            closed.Add(child);
            child.Disposed += (s, a) => closed.Remove(child);
            TabButton tab;
            if (tabs.TryGetValue(child, out tab))
            {
                tabs.Remove(child);
                Image image = tab.Image;
                Font font = tab.OwnFont;
                tab.CloseButton?.Dispose();
                tab.Dispose();
                image?.Dispose();
                font?.Dispose();
            }
            RefreshTabs();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MdiParent = null;
                strip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>The tab of one MDI child, with its close button and current appearance.</summary>
        private sealed class TabButton : ToolStripButton
        {
            internal TabButton(Form child)
            {
                Child = child;
            }

            internal Form Child { get; private set; }

            internal ToolStripButton CloseButton { get; set; }

            internal Appearance Appearance { get; set; }

            internal Font OwnFont { get; set; }
        }

        /// <summary>Draws a tab's back colour (or gradient) from its appearance; checked marks the active tab.</summary>
        private sealed class TabRenderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                TabButton tab = e.Item as TabButton;
                if (tab != null && tab.Appearance != null)
                {
                    Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
                    Appearance.Fill(tab.Appearance, e.Graphics, r, SystemColors.Window);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, r.Width - 1, r.Height - 1);
                    return;
                }
                base.OnRenderButtonBackground(e);
            }
        }
    }
}
