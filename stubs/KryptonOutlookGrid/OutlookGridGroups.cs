// Stand-in for the grouping types of the KryptonOutlookGrid library, which no registry here
// serves. A plain replacement written from the project's callers: a group says which column the
// grid groups by and which comparer orders that column's values.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid
{
    public interface IOutlookGridGroup
    {
        IOutlookGridGroup ParentGroup { get; }

        DataGridViewColumn Column { get; set; }

        IComparer ItemsComparer { get; set; }
    }

    public class OutlookGridDefaultGroup : IOutlookGridGroup
    {
        private IComparer itemsComparer = new OutlookGridValueComparer();

        public OutlookGridDefaultGroup(IOutlookGridGroup parent)
        {
            ParentGroup = parent;
        }

        public IOutlookGridGroup ParentGroup { get; }

        public DataGridViewColumn Column { get; set; }

        /// <summary>Kept for callers; the stand-in never hides a grouped column.</summary>
        public bool AllowHiddenWhenGrouped { get; set; } = true;

        /// <summary>Orders the grouped column's cell values (and so the groups).</summary>
        public virtual IComparer ItemsComparer
        {
            get { return itemsComparer; }
            set { itemsComparer = value; }
        }
    }

    /// <summary>The grid's groups, outermost first; any change regroups the grid.</summary>
    public class OutlookGridGroupCollection : Collection<IOutlookGridGroup>
    {
        public event EventHandler Changed;

        protected override void InsertItem(int index, IOutlookGridGroup item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, IOutlookGridGroup item)
        {
            base.SetItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Empty values (null, DBNull) first, then values of one comparable type by their own order,
    /// anything else by its text.
    /// </summary>
    internal class OutlookGridValueComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            bool xEmpty = x == null || x is DBNull;
            bool yEmpty = y == null || y is DBNull;
            if (xEmpty || yEmpty)
            {
                return xEmpty == yEmpty ? 0 : (xEmpty ? -1 : 1);
            }
            if (x.GetType() == y.GetType() && x is IComparable comparable)
            {
                return comparable.CompareTo(y);
            }
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }
    }
}
