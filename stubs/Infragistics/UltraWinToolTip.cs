// Stand-in for the Infragistics control suite: Infragistics.Win.UltraWinToolTip (UltraToolTipManager and
// UltraToolTipInfo), written on plain WinForms: each control given a tooltip gets a System.Windows.Forms.ToolTip
// with its own title and text, active while the manager and the info are enabled.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipInfo
    {
        private string toolTipText;
        private string toolTipTitle;
        private DefaultableBoolean enabled = DefaultableBoolean.Default;

        public UltraToolTipInfo()
        {
        }

        public UltraToolTipInfo(string text, ToolTipImage image, string title, DefaultableBoolean enabled)
        {
            toolTipText = text;
            ToolTipImage = image;
            toolTipTitle = title;
            this.enabled = enabled;
        }

        internal event EventHandler Changed;

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public string ToolTipTitle
        {
            get { return toolTipTitle; }
            set { toolTipTitle = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// The image is only stored. This stub never draws it, and setting it raises no Changed.
        /// Infragistics shows the chosen ToolTipImage in the tooltip.
        /// </summary>
        public ToolTipImage ToolTipImage { get; set; }

        public DefaultableBoolean Enabled
        {
            get { return enabled; }
            set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public class UltraToolTipManager : Component
    {
        private readonly Dictionary<Control, UltraToolTipInfo> infos = new Dictionary<Control, UltraToolTipInfo>();
        private readonly Dictionary<Control, ToolTip> tips = new Dictionary<Control, ToolTip>();
        private bool enabled = true;

        public UltraToolTipManager()
        {
        }

        public UltraToolTipManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>Whether any tooltip of this manager is shown.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                foreach (Control control in infos.Keys)
                {
                    Apply(control);
                }
            }
        }

        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            UltraToolTipInfo old;
            if (infos.TryGetValue(control, out old))
            {
                old.Changed -= InfoChanged;
            }
            if (info == null)
            {
                infos.Remove(control);
            }
            else
            {
                infos[control] = info;
                info.Changed += InfoChanged;
            }
            Apply(control);
        }

        private void InfoChanged(object sender, EventArgs e)
        {
            foreach (KeyValuePair<Control, UltraToolTipInfo> pair in infos)
            {
                if (pair.Value == sender)
                {
                    Apply(pair.Key);
                }
            }
        }

        private void Apply(Control control)
        {
            UltraToolTipInfo info;
            ToolTip tip;
            infos.TryGetValue(control, out info);
            if (!tips.TryGetValue(control, out tip))
            {
                if (info == null)
                {
                    return;
                }
                tip = new ToolTip();
                tips.Add(control, tip);
            }
            tip.ToolTipTitle = info?.ToolTipTitle ?? "";
            tip.SetToolTip(control, info?.ToolTipText);
            tip.Active = enabled && info != null && info.Enabled != DefaultableBoolean.False;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ToolTip tip in tips.Values)
                {
                    tip.Dispose();
                }
                tips.Clear();
                infos.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
