// Stand-in for DevExpress.XtraTreeList: a TreeView showing the rows of a DataTable or DataView as a
// tree, each row under the row whose KeyFieldName equals its ParentFieldName.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    // The selected nodes: the focused one, if any.
    public class TreeListMultiSelection : ReadOnlyCollection<TreeListNode>
    {
        internal TreeListMultiSelection(IList<TreeListNode> nodes)
            : base(nodes)
        {
        }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value)
        {
            Node = node;
            Column = column;
            Value = value;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }

    public class TreeList : TreeView, ISupportInitialize
    {
        private readonly TreeListNodes nodes = new TreeListNodes();
        private object dataSource;
        private string keyFieldName = "";
        private string parentFieldName = "ParentID";
        private bool initializing;
        private TreeListColumn focusedColumn;
        private TextEdit editor;
        private TreeListNode editedNode;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            HideSelection = false;
            FullRowSelect = true;
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

        // Raised after the in-place editor has put a changed value into the node's row.
        public event CellValueChangedEventHandler CellValueChanged;

        // The column the in-place editor edits: by default the first visible one.
        public TreeListColumn FocusedColumn
        {
            get { return focusedColumn ?? VisibleColumns().FirstOrDefault(); }
            set { focusedColumn = value; }
        }

        // The in-place editor while it is open, or null.
        public TextEdit ActiveEditor
        {
            get { return editor; }
        }

        // Opens an editor over the focused node for the focused column (also F2 or a double click).
        public void ShowEditor()
        {
            CloseEditor();
            TreeListNode node = FocusedNode;
            TreeListColumn column = FocusedColumn;
            if (node == null || column == null || !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit)
            {
                return;
            }
            System.Drawing.Rectangle bounds = node.TreeNode.Bounds;
            editedNode = node;
            editor = new TextEdit { Text = Convert.ToString(node.GetValue(column), CultureInfo.CurrentCulture) };
            editor.Bounds = new System.Drawing.Rectangle(bounds.X, bounds.Y, Math.Max(ClientSize.Width - bounds.X, 60), Math.Max(bounds.Height, editor.Height));
            editor.KeyDown += EditorKeyDown;
            editor.LostFocus += (s, e) => CloseEditor();
            Controls.Add(editor);
            editor.Focus();
        }

        // Puts the editor's value into the node's row and raises CellValueChanged when it changed.
        public void CloseEditor()
        {
            TextEdit closing = editor;
            if (closing == null)
            {
                return;
            }
            editor = null;
            TreeListNode node = editedNode;
            TreeListColumn column = FocusedColumn;
            Controls.Remove(closing);
            closing.Dispose();
            DataColumn dataColumn = FindColumn(node.Row.Table, column.FieldName);
            if (dataColumn == null || node.GetValue(column) == null || Convert.ToString(node.Row[dataColumn], CultureInfo.CurrentCulture) == closing.Text)
            {
                return;
            }
            node.Row[dataColumn] = closing.Text;
            node.TreeNode.Text = NodeText(node);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column, closing.Text));
        }

        // The node whose row has value in fieldName, or null.
        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            string key = Key(value);
            return AllNodes(nodes).FirstOrDefault(n => key != null && Key(n.GetValue(fieldName)) == key);
        }

        // Enter keeps the value, Escape drops it, Tab keeps it and edits the next column.
        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                editor.Text = Convert.ToString(editedNode.GetValue(FocusedColumn), CultureInfo.CurrentCulture);
                CloseEditor();
                Focus();
            }
            else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                List<TreeListColumn> columns = VisibleColumns().ToList();
                TreeListColumn next = columns[(columns.IndexOf(FocusedColumn) + 1) % columns.Count];
                CloseEditor();
                Focus();
                if (e.KeyCode == Keys.Tab)
                {
                    FocusedColumn = next;
                    ShowEditor();
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F2)
            {
                ShowEditor();
            }
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            ShowEditor();
        }

        private IEnumerable<TreeListColumn> VisibleColumns()
        {
            return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);
        }

        // A DataTable or DataView.
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshDataSource(); }
        }

        public string KeyFieldName
        {
            get { return keyFieldName; }
            set { keyFieldName = value ?? ""; RefreshDataSource(); }
        }

        public string ParentFieldName
        {
            get { return parentFieldName; }
            set { parentFieldName = value ?? ""; RefreshDataSource(); }
        }

        // The top-level nodes.
        public new TreeListNodes Nodes
        {
            get { return nodes; }
        }

        public TreeListNode FocusedNode
        {
            get { return SelectedNode?.Tag as TreeListNode; }
            set { SelectedNode = value?.TreeNode; }
        }

        public TreeListMultiSelection Selection
        {
            get
            {
                TreeListNode node = FocusedNode;
                return new TreeListMultiSelection(node == null ? new TreeListNode[0] : new[] { node });
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            RefreshDataSource();
        }

        // Builds the nodes again from the rows now in the data source, keeping the focused row if it is still there.
        public void RefreshDataSource()
        {
            if (initializing)
            {
                return;
            }
            object focusedKey = FocusedNode == null ? null : Key(FocusedNode.GetValue(keyFieldName));
            BeginUpdate();
            base.Nodes.Clear();
            nodes.Clear();
            DataView view = dataSource is DataTable table ? table.DefaultView : dataSource as DataView;
            if (view != null)
            {
                Build(view);
            }
            EndUpdate();
            TreeListNode focused = focusedKey == null ? null : AllNodes(nodes).FirstOrDefault(n => Equals(Key(n.GetValue(keyFieldName)), focusedKey));
            FocusedNode = focused ?? nodes.FirstOrDefault();
        }

        internal void ColumnsChanged()
        {
            foreach (TreeListNode node in AllNodes(nodes))
            {
                node.TreeNode.Text = NodeText(node);
            }
        }

        private void Build(DataView view)
        {
            DataColumn keyColumn = FindColumn(view.Table, keyFieldName);
            DataColumn parentColumn = FindColumn(view.Table, parentFieldName);
            List<TreeListNode> all = new List<TreeListNode>();
            Dictionary<string, TreeListNode> byKey = new Dictionary<string, TreeListNode>();
            for (int i = 0; i < view.Count; i++)
            {
                TreeListNode node = new TreeListNode(this, i, view[i].Row);
                all.Add(node);
                string key = keyColumn == null ? null : Key(node.Row[keyColumn]);
                if (key != null && !byKey.ContainsKey(key))
                {
                    byKey[key] = node;
                }
            }

            // A row goes under its parent row; with no parent row, or where the parents loop, it is a root.
            Dictionary<TreeListNode, TreeListNode> parentOf = new Dictionary<TreeListNode, TreeListNode>();
            foreach (TreeListNode node in all)
            {
                string parentKey = parentColumn == null ? null : Key(node.Row[parentColumn]);
                if (parentKey != null && byKey.TryGetValue(parentKey, out TreeListNode parent) && parent != node)
                {
                    parentOf[node] = parent;
                }
            }
            foreach (TreeListNode node in all)
            {
                TreeListNode parent = parentOf.TryGetValue(node, out TreeListNode p) ? p : null;
                for (TreeListNode up = parent; up != null; up = parentOf.TryGetValue(up, out TreeListNode next) ? next : null)
                {
                    if (up == node)
                    {
                        parent = null;
                        break;
                    }
                }
                node.TreeNode.Text = NodeText(node);
                node.ParentNode = parent;
                if (parent == null)
                {
                    nodes.AddNode(node);
                    base.Nodes.Add(node.TreeNode);
                }
                else
                {
                    parent.Nodes.AddNode(node);
                    parent.TreeNode.Nodes.Add(node.TreeNode);
                }
            }
        }

        // The values of the visible columns, in VisibleIndex order; with no columns, of every field but the key and parent.
        private string NodeText(TreeListNode node)
        {
            IEnumerable<string> fields = Columns.Count > 0
                ? Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Select(c => c.FieldName)
                : node.Row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                    .Where(n => !string.Equals(n, keyFieldName, StringComparison.OrdinalIgnoreCase) && !string.Equals(n, parentFieldName, StringComparison.OrdinalIgnoreCase));
            return string.Join("  ", fields.Select(f => Convert.ToString(node.GetValue(f), CultureInfo.CurrentCulture)));
        }

        private static IEnumerable<TreeListNode> AllNodes(IEnumerable<TreeListNode> level)
        {
            foreach (TreeListNode node in level)
            {
                yield return node;
                foreach (TreeListNode child in AllNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        // Keys compare by their invariant text, so an Int32 parent finds an Int64 key; null for no key.
        private static string Key(object value)
        {
            return value == null || value is DBNull ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal static DataColumn FindColumn(DataTable table, string fieldName)
        {
            if (table == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            return table.Columns.Cast<DataColumn>().FirstOrDefault(c => string.Equals(c.ColumnName, fieldName, StringComparison.OrdinalIgnoreCase));
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        private string caption = "";
        private string fieldName = "";
        private int visibleIndex = -1;

        public string Name { get; set; } = "";
        public int Width { get; set; } = 75;
        public TreeList TreeList { get; internal set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; TreeList?.ColumnsChanged(); }
        }

        public string Caption
        {
            get { return caption.Length > 0 ? caption : fieldName; }
            set { caption = value ?? ""; }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value && visibleIndex < 0)
                {
                    VisibleIndex = TreeList == null ? 0 : TreeList.Columns.Count(c => c.Visible);
                }
                else if (!value)
                {
                    VisibleIndex = -1;
                }
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; TreeList?.ColumnsChanged(); }
        }
    }

    // AllowEdit lets the in-place editor open on the column; the others only style.
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList treeList;

        internal TreeListColumnCollection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        // The column whose FieldName matches, regardless of case.
        public TreeListColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            item.TreeList = treeList;
            base.InsertItem(index, item);
            treeList.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].TreeList = null;
            base.RemoveItem(index);
            treeList.ColumnsChanged();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    // One row of the tree's data source; the TreeView shows it through TreeNode.
    public class TreeListNode
    {
        internal TreeListNode(TreeList treeList, int id, DataRow row)
        {
            TreeList = treeList;
            Id = id;
            Row = row;
            TreeNode = new TreeNode { Tag = this };
        }

        public TreeList TreeList { get; }

        // The row's index in the data source.
        public int Id { get; }

        public TreeListNodes Nodes { get; } = new TreeListNodes();
        public TreeListNode ParentNode { get; internal set; }

        // 0 for a top-level node, 1 for its children, ...
        public int Level
        {
            get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
        }

        internal DataRow Row { get; }
        internal TreeNode TreeNode { get; }

        // The row's value of the field (matched regardless of case), or null when there is none.
        public object GetValue(string fieldName)
        {
            if (Row.RowState == DataRowState.Detached || Row.RowState == DataRowState.Deleted)
            {
                return null;
            }
            DataColumn column = TreeList.FindColumn(Row.Table, fieldName);
            return column == null ? null : Row[column];
        }

        public object GetValue(TreeListColumn column)
        {
            return column == null ? null : GetValue(column.FieldName);
        }
    }

    public class TreeListNodes : ReadOnlyCollection<TreeListNode>
    {
        internal TreeListNodes()
            : base(new List<TreeListNode>())
        {
        }

        internal void AddNode(TreeListNode node)
        {
            Items.Add(node);
        }

        internal void Clear()
        {
            Items.Clear();
        }
    }
}
