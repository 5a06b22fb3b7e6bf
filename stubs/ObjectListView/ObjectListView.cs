// Stand-in for the ObjectListView library (BrightIdeasSoftware), written for ManagerUI; not the original code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>A row of an <see cref="ObjectListView"/>, remembering the model it shows.</summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; private set; }

        /// <summary>The columns the cells were last filled for (see ObjectListView.FillCells).</summary>
        internal ColumnHeader[] FilledFor;
    }

    /// <summary>Border drawn around the selected row (stored only; nothing is drawn).</summary>
    public class RowBorderDecoration
    {
        public Pen BorderPen { get; set; }
        public Size BoundsPadding { get; set; }
        public float CornerRounding { get; set; }
    }

    public class FormatRowEventArgs : EventArgs
    {
        public FormatRowEventArgs(ObjectListView listView, OLVListItem item, int displayIndex)
        {
            ListView = listView;
            Item = item;
            DisplayIndex = displayIndex;
        }

        public ObjectListView ListView { get; private set; }
        public OLVListItem Item { get; private set; }
        public object Model { get { return Item == null ? null : Item.RowObject; } }
        public int DisplayIndex { get; private set; }
    }

    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(object model, OLVListItem item, OLVColumn column)
        {
            Model = model;
            Item = item;
            Column = column;
        }

        public object Model { get; private set; }
        public OLVListItem Item { get; private set; }
        /// <summary>The clicked column, or null when it is not an OLVColumn.</summary>
        public OLVColumn Column { get; private set; }
    }

    public class CellRightClickEventArgs : CellClickEventArgs
    {
        public CellRightClickEventArgs(object model, OLVListItem item, OLVColumn column)
            : base(model, item, column)
        {
        }
    }

    /// <summary>
    /// A details-view ListView that shows one row per model object. Rows are rebuilt from the
    /// models by <see cref="SetObjects"/>; cell texts come from the <see cref="OLVColumn"/>s in
    /// <see cref="ListView.Columns"/>. In VirtualMode (the default here, and what the designer
    /// files set) the rows are handed out through OnRetrieveVirtualItem, so a column inserted or
    /// removed after SetObjects is reflected the next time a row is fetched; without VirtualMode
    /// the rows are added to Items and follow the columns as they were at the last rebuild.
    /// Nothing is owner-drawn: the appearance properties are only stored.
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        private readonly List<OLVColumn> allColumns = new List<OLVColumn>();
        private List<object> roots = new List<object>();
        private List<OLVListItem> rows = new List<OLVListItem>();
        private List<OLVListItem> rowsBeingBuilt;
        private int selectionEventsSuppressed;
        private bool selectionEventPending;
        // A virtual list (Mono, like Windows) can hold a selection only once it has a window;
        // until then the selected model is kept here and applied in OnHandleCreated.
        private object selectionWithoutWindow;

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
            ShowGroups = false;
            VirtualMode = true;
            AlternateRowBackColor = Color.FromArgb(235, 240, 250);
            HighlightBackgroundColor = Color.Empty;
            HighlightForegroundColor = Color.Empty;
            SelectedBackColor = Color.Empty;
            SelectedForeColor = Color.Empty;
            CellEditUseWholeCell = true;
        }

        #region Events

        /// <summary>Raised for every row while the rows are (re)built, in display order.</summary>
        public event EventHandler<FormatRowEventArgs> FormatRow;

        /// <summary>Raised when the selected rows change (once per change batch).</summary>
        public event EventHandler SelectionChanged;

        /// <summary>Raised on a right mouse click on a row.</summary>
        public event EventHandler<CellRightClickEventArgs> CellRightClick;

        /// <summary>Raised on a left click on a non-empty cell of a column with IsButton.</summary>
        public event EventHandler<CellClickEventArgs> ButtonClick;

        #endregion

        #region Stored properties

        /// <summary>The columns added to the list (the designer adds every OLVColumn here).</summary>
        public List<OLVColumn> AllColumns { get { return allColumns; } }

        /// <summary>When true, rows with an odd display index start with AlternateRowBackColor.</summary>
        public bool UseAlternatingBackColors { get; set; }
        public Color AlternateRowBackColor { get; set; }
        public Color HighlightBackgroundColor { get; set; }
        public Color HighlightForegroundColor { get; set; }
        public Color SelectedBackColor { get; set; }
        public Color SelectedForeColor { get; set; }
        public RowBorderDecoration SelectedRowDecoration { get; set; }
        public bool UseHotItem { get; set; }
        public bool UseHotControls { get; set; }
        public bool UseHyperlinks { get; set; }
        public bool CellEditUseWholeCell { get; set; }

        #endregion

        #region Models and rows

        /// <summary>The top-level model objects last given to SetObjects.</summary>
        public IEnumerable Objects
        {
            get { return roots.AsReadOnly(); }
        }

        /// <summary>
        /// Replaces the shown models and rebuilds all rows. Null entries are skipped; a null
        /// collection empties the list. Selected models that are still shown stay selected.
        /// </summary>
        public virtual void SetObjects(IEnumerable collection)
        {
            roots = collection == null
                ? new List<object>()
                : collection.Cast<object>().Where(o => o != null).ToList();
            BuildRows();
        }

        /// <summary>
        /// The model of the first selected row, or null. Setting it selects the row showing that
        /// model (compared with Equals); a model that is not shown, or null, clears the selection.
        /// </summary>
        public object SelectedObject
        {
            get
            {
                List<object> models = SelectedModels();
                return models.Count == 0 ? null : models[0];
            }
            set
            {
                List<object> before = SelectedModels();
                int index = IndexOfModel(value);
                if (SelectionNeedsWindow)
                {
                    selectionWithoutWindow = index >= 0 ? rows[index].RowObject : null;
                    if (!SameModels(before, SelectedModels()))
                        OnSelectionChanged(EventArgs.Empty);
                    return;
                }
                selectionEventsSuppressed++;
                try
                {
                    SelectedIndices.Clear();
                    if (index >= 0)
                    {
                        SelectedIndices.Add(index);
                        Items[index].Focused = true;
                        if (IsHandleCreated)
                            EnsureVisible(index);
                    }
                }
                finally
                {
                    selectionEventsSuppressed--;
                }
                if (!SameModels(before, SelectedModels()))
                    OnSelectionChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The last row in display order. While rows are being built (during PostProcessOneRow
        /// and FormatRow) this is the row built just before the current one, or null for the
        /// first row.
        /// </summary>
        public OLVListItem GetLastItemInDisplayOrder()
        {
            List<OLVListItem> list = rowsBeingBuilt ?? rows;
            return list.Count == 0 ? null : list[list.Count - 1];
        }

        /// <summary>The models to show, in display order, each with its indent level.</summary>
        internal virtual List<KeyValuePair<object, int>> GetDisplayModels()
        {
            return roots.Select(o => new KeyValuePair<object, int>(o, 0)).ToList();
        }

        /// <summary>Rebuilds all rows from the current models, keeping the selection where possible.</summary>
        internal void BuildRows()
        {
            List<object> selectedBefore = SelectedModels();
            List<KeyValuePair<object, int>> models = GetDisplayModels();

            var built = new List<OLVListItem>(models.Count);
            rowsBeingBuilt = built;
            try
            {
                for (int i = 0; i < models.Count; i++)
                {
                    var item = new OLVListItem(models[i].Key);
                    item.IndentCount = models[i].Value;
                    FillCells(item);
                    PostProcessOneRow(i, i, item);
                    built.Add(item);
                }
            }
            finally
            {
                rowsBeingBuilt = null;
            }

            selectionEventsSuppressed++;
            try
            {
                selectionWithoutWindow = null;
                if (VirtualMode)
                {
                    SelectedIndices.Clear();
                    rows = built;
                    VirtualListSize = built.Count;
                }
                else
                {
                    BeginUpdate();
                    try
                    {
                        Items.Clear();
                        rows = built;
                        Items.AddRange(built.ToArray());
                    }
                    finally
                    {
                        EndUpdate();
                    }
                }

                foreach (object model in selectedBefore)
                {
                    int index = IndexOfModel(model);
                    if (index < 0)
                        continue;
                    if (SelectionNeedsWindow)
                    {
                        selectionWithoutWindow = rows[index].RowObject;
                        break;
                    }
                    SelectedIndices.Add(index);
                }
            }
            finally
            {
                selectionEventsSuppressed--;
            }

            Invalidate(true);
            if (!SameModels(selectedBefore, SelectedModels()))
                OnSelectionChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Called for each row while rows are built, before the row is shown. Sets the row's
        /// default colours (AlternateRowBackColor on odd rows when UseAlternatingBackColors) and
        /// then raises FormatRow.
        /// </summary>
        protected virtual void PostProcessOneRow(int rowIndex, int displayIndex, OLVListItem olvi)
        {
            olvi.BackColor = UseAlternatingBackColors && displayIndex % 2 == 1 ? AlternateRowBackColor : BackColor;
            olvi.ForeColor = ForeColor;
            EventHandler<FormatRowEventArgs> handler = FormatRow;
            if (handler != null)
                handler(this, new FormatRowEventArgs(this, olvi, displayIndex));
        }

        /// <summary>Fills the row's cell texts and image for the list's current columns.</summary>
        private void FillCells(OLVListItem item)
        {
            ColumnHeader[] columns = Columns.Cast<ColumnHeader>().ToArray();
            object model = item.RowObject;

            var texts = new string[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                var column = columns[i] as OLVColumn;
                texts[i] = column == null ? string.Empty : column.GetText(model);
            }

            while (item.SubItems.Count > 1)
                item.SubItems.RemoveAt(item.SubItems.Count - 1);
            item.Text = texts.Length > 0 ? texts[0] : string.Empty;
            for (int i = 1; i < texts.Length; i++)
                item.SubItems.Add(texts[i]);

            var first = columns.Length > 0 ? columns[0] as OLVColumn : null;
            object image = first != null && first.ImageGetter != null ? first.ImageGetter(model) : null;
            if (image is string)
                item.ImageKey = (string)image;
            else if (image is int)
                item.ImageIndex = (int)image;
            else
                item.ImageIndex = -1;

            item.FilledFor = columns;
        }

        private bool ColumnsChangedSince(OLVListItem item)
        {
            ColumnHeader[] filled = item.FilledFor;
            if (filled == null || filled.Length != Columns.Count)
                return true;
            for (int i = 0; i < filled.Length; i++)
            {
                if (!ReferenceEquals(filled[i], Columns[i]))
                    return true;
            }
            return false;
        }

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            if (e.ItemIndex >= 0 && e.ItemIndex < rows.Count)
            {
                OLVListItem item = rows[e.ItemIndex];
                if (ColumnsChangedSince(item))
                    FillCells(item);
                e.Item = item;
            }
            base.OnRetrieveVirtualItem(e);
        }

        private int IndexOfModel(object model)
        {
            if (model == null)
                return -1;
            for (int i = 0; i < rows.Count; i++)
            {
                if (Equals(rows[i].RowObject, model))
                    return i;
            }
            return -1;
        }

        private bool SelectionNeedsWindow
        {
            get { return VirtualMode && !IsHandleCreated; }
        }

        private List<object> SelectedModels()
        {
            var models = new List<object>();
            if (SelectionNeedsWindow)
            {
                if (selectionWithoutWindow != null)
                    models.Add(selectionWithoutWindow);
                return models;
            }
            foreach (int index in SelectedIndices)
            {
                if (index >= 0 && index < rows.Count)
                    models.Add(rows[index].RowObject);
            }
            return models;
        }

        private static bool SameModels(List<object> a, List<object> b)
        {
            if (a.Count != b.Count)
                return false;
            for (int i = 0; i < a.Count; i++)
            {
                if (!ReferenceEquals(a[i], b[i]))
                    return false;
            }
            return true;
        }

        #endregion

        #region Selection

        /// <summary>Raises SelectionChanged.</summary>
        protected virtual void OnSelectionChanged(EventArgs e)
        {
            EventHandler handler = SelectionChanged;
            if (handler != null)
                handler(this, e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectionChangedByUser();
        }

        protected override void OnVirtualItemsSelectionRangeChanged(ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            base.OnVirtualItemsSelectionRangeChanged(e);
            SelectionChangedByUser();
        }

        /// <summary>
        /// A click can change the selection in several steps (deselect, select); once the list
        /// has a window those steps are gathered into one SelectionChanged, raised afterwards
        /// from the message loop. Changes made in code (SelectedObject, SetObjects) raise it
        /// directly instead.
        /// </summary>
        private void SelectionChangedByUser()
        {
            if (selectionEventsSuppressed > 0)
                return;
            if (!IsHandleCreated)
            {
                OnSelectionChanged(EventArgs.Empty);
                return;
            }
            if (selectionEventPending)
                return;
            selectionEventPending = true;
            BeginInvoke((MethodInvoker)delegate
            {
                selectionEventPending = false;
                if (!IsDisposed)
                    OnSelectionChanged(EventArgs.Empty);
            });
        }

        #endregion

        #region Mouse

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            var item = GetItemAt(e.X, e.Y) as OLVListItem;
            if (item == null)
                return;
            OLVColumn column = ColumnAt(item, e.X) as OLVColumn;

            if (e.Button == MouseButtons.Right)
            {
                EventHandler<CellRightClickEventArgs> handler = CellRightClick;
                if (handler != null)
                    handler(this, new CellRightClickEventArgs(item.RowObject, item, column));
            }
            else if (e.Button == MouseButtons.Left
                     && column != null
                     && column.IsButton
                     && column.GetText(item.RowObject).Length > 0)
            {
                EventHandler<CellClickEventArgs> handler = ButtonClick;
                if (handler != null)
                    handler(this, new CellClickEventArgs(item.RowObject, item, column));
            }
        }

        /// <summary>The column under x, walking the columns in display order from the row's left edge.</summary>
        private ColumnHeader ColumnAt(ListViewItem item, int x)
        {
            int left = item.Bounds.Left;
            foreach (ColumnHeader column in Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex))
            {
                if (x >= left && x < left + column.Width)
                    return column;
                left += column.Width;
            }
            return null;
        }

        #endregion

        #region Layout

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeFreeSpaceColumns();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ResizeFreeSpaceColumns();
        }

        // Mono's ListView accepts a virtual selection only after its CreateHandle has finished,
        // which is after OnHandleCreated; so the kept selection is applied here.
        protected override void CreateHandle()
        {
            base.CreateHandle();
            object wanted = selectionWithoutWindow;
            selectionWithoutWindow = null;
            int index = IndexOfModel(wanted);
            if (VirtualMode && index >= 0)
            {
                selectionEventsSuppressed++;
                try
                {
                    SelectedIndices.Add(index);
                    Items[index].Focused = true;
                }
                finally
                {
                    selectionEventsSuppressed--;
                }
            }
        }

        /// <summary>Shares the width not used by the other columns among the FillsFreeSpace columns.</summary>
        private void ResizeFreeSpaceColumns()
        {
            List<OLVColumn> filling = Columns.OfType<OLVColumn>().Where(c => c.FillsFreeSpace).ToList();
            if (filling.Count == 0 || ClientSize.Width <= 0)
                return;
            int used = Columns.Cast<ColumnHeader>()
                .Where(c => !filling.Contains(c as OLVColumn))
                .Sum(c => c.Width);
            int share = (ClientSize.Width - used) / filling.Count;
            foreach (OLVColumn column in filling)
            {
                int width = Math.Max(share, column.MinimumWidth);
                if (column.Width != width)
                    column.Width = width;
            }
        }

        #endregion

        // ListView itself does not implement ISupportInitialize; the designer code casts to it.
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
