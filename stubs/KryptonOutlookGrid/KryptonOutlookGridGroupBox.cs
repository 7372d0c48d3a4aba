// Stand-in for the group box of the KryptonOutlookGrid library, which no registry here serves.
// A plain replacement written from the project's callers: a strip above the grid that shows the
// grouped columns, accepts a column header dropped on it and offers to clear the grouping.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid
{
    public class KryptonOutlookGridGroupBox : Control
    {
        private readonly List<string> groupTexts = new List<string>();

        public KryptonOutlookGridGroupBox()
        {
            AllowDrop = true;
            BackColor = SystemColors.ControlDark;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Gruplamayı kaldır", null, (sender, e) => ClearGroupsRequested?.Invoke(this, EventArgs.Empty));
            ContextMenuStrip = menu;
        }

        /// <summary>A column was dropped here: the grid groups by it.</summary>
        public event DataGridViewColumnEventHandler ColumnGroupAdded;

        /// <summary>The user asked to clear the grouping.</summary>
        public event EventHandler ClearGroupsRequested;

        /// <summary>Shown while nothing is grouped.</summary>
        public string EmptyText { get; set; } = "Gruplamak için bir sütun başlığını buraya sürükleyin";

        /// <summary>Header texts of the grouped columns, outermost first.</summary>
        public IList<string> GroupTexts
        {
            get { return groupTexts.AsReadOnly(); }
        }

        internal void ShowGroups(IEnumerable<string> texts)
        {
            groupTexts.Clear();
            groupTexts.AddRange(texts);
            Invalidate();
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            e.Effect = e.Data.GetDataPresent(typeof(DataGridViewColumn)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (e.Data.GetData(typeof(DataGridViewColumn)) is DataGridViewColumn column)
            {
                ColumnGroupAdded?.Invoke(this, new DataGridViewColumnEventArgs(column));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
            if (groupTexts.Count == 0)
            {
                TextRenderer.DrawText(e.Graphics, EmptyText, Font, ClientRectangle, SystemColors.ControlLightLight, flags);
                return;
            }
            int x = 6;
            foreach (string text in groupTexts)
            {
                Size size = TextRenderer.MeasureText(text, Font);
                Rectangle box = new Rectangle(x, (Height - size.Height - 8) / 2, size.Width + 12, size.Height + 8);
                e.Graphics.FillRectangle(SystemBrushes.Window, box);
                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, box);
                TextRenderer.DrawText(e.Graphics, text, Font, box, SystemColors.WindowText, flags);
                x = box.Right + 8;
            }
        }
    }
}
