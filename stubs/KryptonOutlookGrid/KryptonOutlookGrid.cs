// Stand-in for the grid of the KryptonOutlookGrid library, which no registry here serves. A plain
// replacement written from the project's callers: a DataGridView that sorts by one column at a
// time and groups by the columns dropped on its group box. Grouping orders the rows by the grouped
// columns' values (outermost group first, each with its group's ItemsComparer), then by the sorted
// column; it draws no group header rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid
{
    public enum FillMode
    {
        None
    }

    /// <summary>The grid's sort state of one of its columns.</summary>
    public class GridColumn
    {
        internal GridColumn(DataGridViewColumn column, bool sortsOnClick)
        {
            DataGridViewColumn = column;
            SortsOnClick = sortsOnClick;
        }

        public DataGridViewColumn DataGridViewColumn { get; }

        public SortOrder SortDirection { get; internal set; }

        internal bool SortsOnClick { get; }
    }

    /// <summary>
    /// Derives from the plain WinForms DataGridView, whereas the library's grid derives from
    /// KryptonDataGridView, so no Krypton palette or rendering applies to this grid.
    /// </summary>
    public class KryptonOutlookGrid : DataGridView
    {
        // Bound to a DataTable or DataView, the grid orders rows through this hidden column.
        private const string OrderColumnName = "__OutlookGridOrder";

        private readonly List<GridColumn> gridColumns = new List<GridColumn>();
        private OutlookGridGroupCollection groupCollection;
        private bool applying;
        private int dragColumnIndex = -1;

        public KryptonOutlookGrid()
        {
            GroupCollection = new OutlookGridGroupCollection();
        }

        public KryptonOutlookGridGroupBox GroupBox { get; set; }

        public OutlookGridGroupCollection GroupCollection
        {
            get { return groupCollection; }
            set
            {
                if (groupCollection != null)
                {
                    groupCollection.Changed -= GroupCollection_Changed;
                }
                groupCollection = value ?? new OutlookGridGroupCollection();
                groupCollection.Changed += GroupCollection_Changed;
                GroupCollection_Changed(this, EventArgs.Empty);
            }
        }

        public FillMode FillMode { get; set; }

        public int PreviousSelectedGroupRow { get; set; } = -1;

        /// <summary>
        /// Only stored here; nothing in this grid reads it, whereas the library's grid draws lines
        /// linking nested rows when it is set.
        /// </summary>
        public bool ShowLines { get; set; }

        /// <summary>
        /// Makes the group for a column being grouped (the second argument is the parent group,
        /// or null); when unset or returning null, an OutlookGridDefaultGroup is used.
        /// </summary>
        public Func<DataGridViewColumn, IOutlookGridGroup, IOutlookGridGroup> GroupFactory { get; set; }

        public void RegisterGroupBoxEvents()
        {
            if (GroupBox == null)
            {
                return;
            }
            GroupBox.ColumnGroupAdded -= GroupBox_ColumnGroupAdded;
            GroupBox.ColumnGroupAdded += GroupBox_ColumnGroupAdded;
            GroupBox.ClearGroupsRequested -= GroupBox_ClearGroupsRequested;
            GroupBox.ClearGroupsRequested += GroupBox_ClearGroupsRequested;
            UpdateGroupBox();
        }

        /// <summary>Adds a group for the column (innermost) and regroups; what a drop does.</summary>
        public void GroupByColumn(DataGridViewColumn column)
        {
            if (column == null || column.DataGridView != this || groupCollection.Any(g => g.Column == column))
            {
                return;
            }
            IOutlookGridGroup parent = groupCollection.LastOrDefault();
            IOutlookGridGroup group = GroupFactory?.Invoke(column, parent) ?? new OutlookGridDefaultGroup(parent);
            group.Column = column;
            groupCollection.Add(group);
        }

        public void ClearGroups()
        {
            groupCollection.Clear();
        }

        public GridColumn FindFromColumnIndex(int index)
        {
            if (index < 0 || index >= Columns.Count)
            {
                return null;
            }
            return gridColumns.FirstOrDefault(c => c.DataGridViewColumn == Columns[index]);
        }

        /// <summary>Sorts by this column alone (None clears the sort), inside the groups.</summary>
        public void SortColumn(GridColumn column, SortOrder order)
        {
            if (column == null)
            {
                return;
            }
            foreach (GridColumn other in gridColumns)
            {
                other.SortDirection = SortOrder.None;
            }
            column.SortDirection = order;
            ApplyOrder();
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            // Header clicks sort through SortColumn, so grouped rows stay grouped.
            bool sortsOnClick = e.Column.SortMode == DataGridViewColumnSortMode.Automatic;
            if (sortsOnClick)
            {
                e.Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            gridColumns.Add(new GridColumn(e.Column, sortsOnClick));
            base.OnColumnAdded(e);
        }

        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            gridColumns.RemoveAll(c => c.DataGridViewColumn == e.Column);
            base.OnColumnRemoved(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            GridColumn column = FindFromColumnIndex(e.ColumnIndex);
            if (e.Button == MouseButtons.Left && column != null && column.SortsOnClick
                && column.DataGridViewColumn.SortMode == DataGridViewColumnSortMode.Programmatic)
            {
                SortColumn(column, column.SortDirection == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
            }
        }

        protected override void OnSorted(EventArgs e)
        {
            // A sort the grid did by itself (Sort(column, direction) from outside) is recorded.
            if (!applying)
            {
                foreach (GridColumn column in gridColumns)
                {
                    column.SortDirection = column.DataGridViewColumn == SortedColumn ? SortOrder : SortOrder.None;
                }
            }
            base.OnSorted(e);
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            RemoveOrderGridColumn();
            if (!applying && e.ListChangedType == ListChangedType.Reset && groupCollection.Count > 0)
            {
                ApplyOrder();
            }
            base.OnDataBindingComplete(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            dragColumnIndex = e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.ColumnHeader ? hit.ColumnIndex : -1;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // A header dragged out of the grid (towards the group box) is dragged as its column.
            if (dragColumnIndex >= 0 && dragColumnIndex < Columns.Count && e.Button == MouseButtons.Left
                && GroupBox != null && !ClientRectangle.Contains(e.Location))
            {
                DataGridViewColumn column = Columns[dragColumnIndex];
                dragColumnIndex = -1;
                DoDragDrop(new DataObject(typeof(DataGridViewColumn).FullName, column), DragDropEffects.Move);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragColumnIndex = -1;
            base.OnMouseUp(e);
        }

        private void GroupBox_ColumnGroupAdded(object sender, DataGridViewColumnEventArgs e)
        {
            GroupByColumn(e.Column);
        }

        private void GroupBox_ClearGroupsRequested(object sender, EventArgs e)
        {
            ClearGroups();
        }

        private void GroupCollection_Changed(object sender, EventArgs e)
        {
            UpdateGroupBox();
            ApplyOrder();
        }

        private void UpdateGroupBox()
        {
            GroupBox?.ShowGroups(groupCollection.Select(g => g.Column?.HeaderText ?? string.Empty));
        }

        private void ApplyOrder()
        {
            DataView view = DataSource as DataView ?? (DataSource as DataTable)?.DefaultView;
            if (applying || (DataSource != null && view == null))
            {
                return;
            }
            applying = true;
            try
            {
                RelinkGroups();
                GridColumn sorted = gridColumns.FirstOrDefault(c => c.SortDirection != SortOrder.None);
                if (groupCollection.Count == 0 && (sorted == null || view != null))
                {
                    if (view != null)
                    {
                        RemoveOrderDataColumn(view);
                        if (sorted != null && sorted.DataGridViewColumn.IsDataBound)
                        {
                            Sort(sorted.DataGridViewColumn, sorted.SortDirection == SortOrder.Descending
                                ? ListSortDirection.Descending : ListSortDirection.Ascending);
                        }
                    }
                    return;
                }
                List<DataGridViewRow> rows = new List<DataGridViewRow>();
                for (int i = 0; i < Rows.Count; i++)
                {
                    if (!Rows[i].IsNewRow)
                    {
                        rows.Add(Rows[i]);
                    }
                }
                rows.Sort((a, b) => CompareRows(a, b, sorted));
                if (view != null)
                {
                    OrderView(view, rows);
                }
                else
                {
                    Dictionary<DataGridViewRow, int> ranks = rows.Select((row, i) => new { row, i }).ToDictionary(p => p.row, p => p.i);
                    Sort(new RankComparer(ranks));
                }
                foreach (GridColumn column in gridColumns)
                {
                    if (column.DataGridViewColumn.SortMode != DataGridViewColumnSortMode.NotSortable)
                    {
                        column.DataGridViewColumn.HeaderCell.SortGlyphDirection = column.SortDirection;
                    }
                }
            }
            finally
            {
                applying = false;
            }
        }

        private int CompareRows(DataGridViewRow a, DataGridViewRow b, GridColumn sorted)
        {
            bool descending = sorted != null && sorted.SortDirection == SortOrder.Descending;
            foreach (IOutlookGridGroup group in groupCollection)
            {
                int index = group.Column.Index;
                IComparer comparer = group.ItemsComparer ?? new OutlookGridValueComparer();
                int result = comparer.Compare(a.Cells[index].Value, b.Cells[index].Value);
                if (result != 0)
                {
                    return descending && sorted.DataGridViewColumn == group.Column ? -result : result;
                }
            }
            if (sorted != null)
            {
                int index = sorted.DataGridViewColumn.Index;
                int result = new OutlookGridValueComparer().Compare(a.Cells[index].Value, b.Cells[index].Value);
                if (result != 0)
                {
                    return descending ? -result : result;
                }
            }
            return a.Index.CompareTo(b.Index);
        }

        // Groups whose column went away (the grid was bound again) follow a column of the same
        // name, or are dropped.
        private void RelinkGroups()
        {
            for (int i = groupCollection.Count - 1; i >= 0; i--)
            {
                IOutlookGridGroup group = groupCollection[i];
                if (group.Column != null && Columns.Contains(group.Column))
                {
                    continue;
                }
                if (group.Column != null && Columns.Contains(group.Column.Name))
                {
                    group.Column = Columns[group.Column.Name];
                }
                else
                {
                    groupCollection.RemoveAt(i);
                }
            }
        }

        private void OrderView(DataView view, List<DataGridViewRow> rows)
        {
            List<DataRow> dataRows = rows.Select(r => (r.DataBoundItem as DataRowView)?.Row).ToList();
            if (!view.Table.Columns.Contains(OrderColumnName))
            {
                // Writes a hidden int column into the caller's bound DataTable, which
                // RemoveOrderDataColumn takes out again once no group is left; the library's grid
                // does not add columns to the bound table.
                view.Table.Columns.Add(new DataColumn(OrderColumnName, typeof(int)) { ColumnMapping = MappingType.Hidden });
                RemoveOrderGridColumn();
            }
            view.Sort = string.Empty;
            for (int i = 0; i < dataRows.Count; i++)
            {
                DataRow row = dataRows[i];
                if (row == null)
                {
                    continue;
                }
                // The order is no edit of the data: rows that were unchanged stay unchanged.
                bool unchanged = row.RowState == DataRowState.Unchanged;
                row[OrderColumnName] = i;
                if (unchanged)
                {
                    row.AcceptChanges();
                }
            }
            view.Sort = OrderColumnName;
        }

        private void RemoveOrderDataColumn(DataView view)
        {
            if (!view.Table.Columns.Contains(OrderColumnName))
            {
                return;
            }
            if (view.Sort.Contains(OrderColumnName))
            {
                view.Sort = string.Empty;
            }
            view.Table.Columns.Remove(OrderColumnName);
        }

        private void RemoveOrderGridColumn()
        {
            DataGridViewColumn column = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DataPropertyName == OrderColumnName);
            if (column != null)
            {
                Columns.Remove(column);
            }
        }

        private class RankComparer : IComparer
        {
            private readonly Dictionary<DataGridViewRow, int> ranks;

            public RankComparer(Dictionary<DataGridViewRow, int> ranks)
            {
                this.ranks = ranks;
            }

            public int Compare(object x, object y)
            {
                return ranks[(DataGridViewRow)x].CompareTo(ranks[(DataGridViewRow)y]);
            }
        }
    }
}
