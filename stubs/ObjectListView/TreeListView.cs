// Stand-in for the ObjectListView library (BrightIdeasSoftware), written for ManagerUI; not the original code.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>Tells whether a model has children that can be shown.</summary>
    public delegate bool CanExpandGetterDelegate(object model);

    /// <summary>Returns the children of a model (null means none).</summary>
    public delegate IEnumerable ChildrenGetterDelegate(object model);

    /// <summary>
    /// An <see cref="ObjectListView"/> whose top-level models can be expanded into their
    /// children. Expanded rows are followed by their children, indented one level deeper
    /// (ListViewItem.IndentCount). Rows start collapsed; <see cref="ExpandAll"/> expands every
    /// expandable model, and a double click on a row toggles it.
    /// </summary>
    public class TreeListView : ObjectListView
    {
        /// <summary>Settings of the tree column (stored only; nothing is drawn).</summary>
        public class TreeRenderer
        {
            public bool IsShowLines { get; set; }
        }

        private readonly TreeRenderer treeRenderer = new TreeRenderer();
        private HashSet<object> expanded = new HashSet<object>();
        private Dictionary<object, object> parents = new Dictionary<object, object>();

        /// <summary>When null, a model can expand if ChildrenGetter gives it at least one child.</summary>
        public CanExpandGetterDelegate CanExpandGetter { get; set; }

        public ChildrenGetterDelegate ChildrenGetter { get; set; }

        public TreeRenderer TreeColumnRenderer
        {
            get { return treeRenderer; }
        }

        /// <summary>Expands every expandable model at every level and rebuilds the rows.</summary>
        public void ExpandAll()
        {
            var path = new HashSet<object>();
            foreach (object root in Objects)
                ExpandBranch(root, path);
            BuildRows();
        }

        /// <summary>
        /// The parent of a shown model, or null for a top-level model or one that is not shown.
        /// </summary>
        public virtual object GetParent(object model)
        {
            object parent;
            if (model != null && parents.TryGetValue(model, out parent))
                return parent;
            return null;
        }

        internal override List<KeyValuePair<object, int>> GetDisplayModels()
        {
            var result = new List<KeyValuePair<object, int>>();
            var newParents = new Dictionary<object, object>();
            var stillExpanded = new HashSet<object>();
            var path = new HashSet<object>();
            foreach (object root in Objects)
                AddBranch(root, 0, result, newParents, stillExpanded, path);
            parents = newParents;
            // Expansion is remembered only for models that are still reachable.
            expanded = stillExpanded;
            return result;
        }

        private void AddBranch(object model, int depth, List<KeyValuePair<object, int>> result,
            Dictionary<object, object> newParents, HashSet<object> stillExpanded, HashSet<object> path)
        {
            result.Add(new KeyValuePair<object, int>(model, depth));
            if (!expanded.Contains(model) || !CanExpand(model) || !path.Add(model))
                return;
            stillExpanded.Add(model);
            foreach (object child in Children(model))
            {
                newParents[child] = model;
                AddBranch(child, depth + 1, result, newParents, stillExpanded, path);
            }
            path.Remove(model);
        }

        private void ExpandBranch(object model, HashSet<object> path)
        {
            if (!CanExpand(model) || !path.Add(model))
                return;
            expanded.Add(model);
            foreach (object child in Children(model))
                ExpandBranch(child, path);
            path.Remove(model);
        }

        private bool CanExpand(object model)
        {
            if (CanExpandGetter != null)
                return CanExpandGetter(model);
            foreach (object child in Children(model))
                return true;
            return false;
        }

        private IEnumerable<object> Children(object model)
        {
            IEnumerable children = ChildrenGetter == null ? null : ChildrenGetter(model);
            if (children == null)
                yield break;
            foreach (object child in children)
            {
                if (child != null)
                    yield return child;
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var item = GetItemAt(e.X, e.Y) as OLVListItem;
            if (item == null || !CanExpand(item.RowObject))
                return;
            if (!expanded.Remove(item.RowObject))
                expanded.Add(item.RowObject);
            BuildRows();
        }
    }
}
