// Stand-in for the Krypton Toolkit context menus (namespace ComponentFactory.Krypton.Toolkit), which
// no registry here serves: a plain replacement over WinForms. The menu items are components; showing
// a menu builds a real ContextMenuStrip from them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public abstract class KryptonContextMenuItemBase : Component
    {
        /// <summary>Adds the WinForms menu entries standing for this item.</summary>
        internal abstract void AddTo(ToolStripItemCollection target);
    }

    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip _strip;

        public KryptonCollection<KryptonContextMenuItemBase> Items { get; } =
            new KryptonCollection<KryptonContextMenuItemBase>();

        /// <summary>Shows the menu at the mouse position.</summary>
        public bool Show(Control caller)
        {
            return Show(Control.MousePosition);
        }

        public bool Show(Point screenPoint)
        {
            _strip = Rebuild(_strip, Items);
            _strip.Show(screenPoint);
            return true;
        }

        /// <summary>Disposes the strip built last time and builds a new one from the items.</summary>
        internal static ContextMenuStrip Rebuild(ContextMenuStrip old, IEnumerable<KryptonContextMenuItemBase> items)
        {
            old?.Dispose();
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (KryptonContextMenuItemBase item in items)
            {
                item.AddTo(strip.Items);
            }
            return strip;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _strip?.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A group of items shown one after another.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; } =
            new KryptonCollection<KryptonContextMenuItemBase>();

        internal override void AddTo(ToolStripItemCollection target)
        {
            foreach (KryptonContextMenuItemBase item in Items)
            {
                item.AddTo(target);
            }
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public event EventHandler Click;

        public string Text { get; set; } = "";
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;

        public void PerformClick()
        {
            if (Enabled)
            {
                Click?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override void AddTo(ToolStripItemCollection target)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Text, Image) { Enabled = Enabled, Tag = Tag };
            item.Click += (sender, e) => PerformClick();
            target.Add(item);
        }
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public string Text { get; set; } = "";
        public string ExtraText { get; set; } = "";

        internal override void AddTo(ToolStripItemCollection target)
        {
            string text = string.IsNullOrEmpty(ExtraText) ? Text : Text + " " + ExtraText;
            target.Add(new ToolStripLabel(text) { ForeColor = SystemColors.GrayText });
        }
    }

    public class KryptonContextMenuCheckButton : KryptonContextMenuItemBase
    {
        public string Text { get; set; } = "";

        internal override void AddTo(ToolStripItemCollection target)
        {
            target.Add(new ToolStripMenuItem(Text) { CheckOnClick = true });
        }
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        internal override void AddTo(ToolStripItemCollection target)
        {
            target.Add(new ToolStripSeparator());
        }
    }

    /// <summary>A colour grid in the real library; it has no colours here and shows nothing.</summary>
    public class KryptonContextMenuColorColumns : KryptonContextMenuItemBase
    {
        internal override void AddTo(ToolStripItemCollection target)
        {
        }
    }
}
