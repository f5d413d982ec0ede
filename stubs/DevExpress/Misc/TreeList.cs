// Stand-in for DevExpress XtraTreeList (TreeList, TreeListNode, columns), written from this code's calls: a WinForms TreeView
// whose nodes hold a value per column; bound to a list it shows one node per record.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public int AbsoluteIndex { get; internal set; }
        public FormatInfo Format { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
    }

    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        public new void Add(TreeListColumn c) { c.AbsoluteIndex = Count; base.Add(c); }
        public void AddRange(TreeListColumn[] cs) { foreach (var c in cs) Add(c); }
        public TreeListColumn this[string fieldName] { get { return Find(c => c.FieldName == fieldName) ?? Find(c => c.Name == fieldName); } }
        public TreeListColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode : TreeNode
    {
        internal object[] values = new object[0];
        internal TreeList Owner;

        public TreeListNode() { }
        internal TreeListNode(TreeList owner, object[] values, object record) { Owner = owner; this.values = values ?? new object[0]; Record = record; UpdateText(); }

        public int Id { get; internal set; }
        public object Record { get; internal set; }
        public TreeListNode ParentNode { get { return Parent as TreeListNode; } }
        public new TreeListNodes Nodes { get { return new TreeListNodes(base.Nodes); } }
        public bool Expanded { get { return IsExpanded; } set { if (value) Expand(); else Collapse(); } }
        public bool HasChildren { get { return base.Nodes.Count > 0; } }
        public TreeList TreeList { get { return Owner; } }

        public object GetValue(object column)
        {
            int i = Owner?.IndexOf(column) ?? -1;
            if (Record != null)
            {
                var col = column as TreeListColumn;
                string field = col?.FieldName ?? column as string;
                if (!string.IsNullOrEmpty(field)) return XtraEditors.Repository.LookUpData.GetValue(Record, field);
            }
            return i >= 0 && i < values.Length ? values[i] : null;
        }

        public string GetDisplayText(object column) { return Convert.ToString(GetValue(column)); }

        public void SetValue(object column, object value)
        {
            int i = Owner?.IndexOf(column) ?? -1;
            if (i < 0) return;
            if (i >= values.Length) Array.Resize(ref values, i + 1);
            values[i] = value;
            UpdateText();
        }

        internal void UpdateText()
        {
            var parts = new List<string>();
            if (Record != null && Owner != null && Owner.Columns.Count > 0)
            {
                foreach (var c in Owner.Columns) if (c.Visible) { string s = Convert.ToString(GetValue(c)); if (s.Length > 0) parts.Add(s); }
            }
            else
            {
                int n = Owner == null ? values.Length : Math.Max(1, Math.Min(values.Length, Owner.VisibleColumnCount));
                for (int i = 0; i < n && i < values.Length; i++) { string s = Convert.ToString(values[i]); if (s.Length > 0) parts.Add(s); }
            }
            Text = string.Join("  ", parts);
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly TreeNodeCollection nodes;
        internal TreeListNodes(TreeNodeCollection nodes) { this.nodes = nodes; }
        public int Count { get { return nodes.Count; } }
        public TreeListNode this[int index] { get { return (TreeListNode)nodes[index]; } }
        public TreeListNode FirstNode { get { return nodes.Count > 0 ? (TreeListNode)nodes[0] : null; } }
        public TreeListNode LastNode { get { return nodes.Count > 0 ? (TreeListNode)nodes[nodes.Count - 1] : null; } }
        public void Clear() { nodes.Clear(); }
        public void Remove(TreeListNode node) { nodes.Remove(node); }
        public IEnumerator<TreeListNode> GetEnumerator() { foreach (TreeNode n in nodes) if (n is TreeListNode t) yield return t; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList
{
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance) { Node = node; Column = column; Appearance = appearance; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
        public string CellText { get; set; }
        public bool Handled { get; set; }
        public Graphics Graphics { get; set; }
        public Rectangle Bounds { get; set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        public TreeListColumn Column { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool Handled { get; set; }
        public Graphics Graphics { get; set; }
        public Rectangle Bounds { get; set; }
    }

    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class TreeListOptionsView { public bool ShowIndicator { get; set; } = true; public bool ShowHorzLines { get; set; } = true; public bool ShowVertLines { get; set; } = true; public bool ShowColumns { get; set; } = true; public bool ShowCheckBoxes { get; set; } public bool AutoWidth { get; set; } = true; public bool ShowRoot { get; set; } = true; }
    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; public bool ReadOnly { get; set; } public bool PopulateServiceColumns { get; set; } public bool AllowExpandOnDblClick { get; set; } = true; }
    public class TreeListOptionsSelection { public bool MultiSelect { get; set; } public bool EnableAppearanceFocusedCell { get; set; } = true; }
    public class TreeListAppearances { public AppearanceObject FocusedNode { get; } = new AppearanceObject(); public AppearanceObject Row { get; } = new AppearanceObject(); public AppearanceObject HeaderPanel { get; } = new AppearanceObject(); }

    /// <summary>A tree of nodes with a value per column; AppendNode adds unbound nodes, DataSource shows one node per record.</summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        private object dataSource;
        private TreeListNode lastFocused;

        public TreeList()
        {
            HideSelection = false;
            AfterSelect += (s, e) =>
            {
                var old = lastFocused;
                lastFocused = SelectedNode as TreeListNode;
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, lastFocused));
            };
        }

        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event EventHandler CellValueChanged;

        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public new TreeListNodes Nodes { get { return new TreeListNodes(base.Nodes); } }
        public string KeyFieldName { get; set; } = "";
        public string ParentFieldName { get; set; } = "";
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListAppearances Appearance { get; } = new TreeListAppearances();
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public TreeListColumn FocusedColumn { get; set; }

        internal int VisibleColumnCount { get { int n = 0; foreach (var c in Columns) if (c.Visible) n++; return Math.Max(1, n); } }

        internal int IndexOf(object column)
        {
            if (column is int i) return i;
            if (column is TreeListColumn c) return Columns.IndexOf(c);
            if (column is string s) { var col = Columns[s]; return col == null ? -1 : Columns.IndexOf(col); }
            return -1;
        }

        public object DataSource { get { return dataSource; } set { dataSource = value; RefreshDataSource(); } }

        public TreeListNode FocusedNode
        {
            get { return SelectedNode as TreeListNode; }
            set { SelectedNode = value; }
        }

        public int FocusedNodeIndex { get { var n = FocusedNode; return n == null ? -1 : n.Index; } }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, null); }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            object[] values = nodeData as object[] ?? (nodeData is IList l ? ToArray(l) : new[] { nodeData });
            var node = new TreeListNode(this, values, null) { Tag = tag, Id = CountAll() };
            if (parentNode != null) ((TreeNode)parentNode).Nodes.Add(node); else base.Nodes.Add(node);
            return node;
        }

        private static object[] ToArray(IList l) { var a = new object[l.Count]; l.CopyTo(a, 0); return a; }
        private int CountAll() { return GetNodeCount(true); }

        /// <summary>The record a node shows (its data-source object, else its values).</summary>
        public object GetDataRecordByNode(TreeListNode node)
        {
            if (node == null) return null;
            if (node.Record != null) return node.Record;
            return new List<object>(node.values);
        }

        public TreeListNode FindNodeByKeyID(object key)
        {
            foreach (TreeNode n in AllNodes(base.Nodes))
                if (n is TreeListNode t && t.Record != null && Equals(XtraEditors.Repository.LookUpData.GetValue(t.Record, KeyFieldName), key)) return t;
            return null;
        }

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes) { yield return n; foreach (var c in AllNodes(n.Nodes)) yield return c; }
        }

        public void RefreshDataSource()
        {
            if (dataSource == null) return;
            BeginUpdate();
            try
            {
                base.Nodes.Clear();
                var byKey = new Dictionary<string, TreeListNode>();
                var pending = new List<KeyValuePair<TreeListNode, string>>();
                int id = 0;
                foreach (var rec in XtraEditors.Repository.LookUpData.GetRows(dataSource))
                {
                    var node = new TreeListNode(this, new object[0], rec is System.Data.DataRowView rv ? rv.Row : rec) { Id = id++ };
                    string key = Convert.ToString(XtraEditors.Repository.LookUpData.GetValue(rec, KeyFieldName));
                    string parent = Convert.ToString(XtraEditors.Repository.LookUpData.GetValue(rec, ParentFieldName));
                    if (!string.IsNullOrEmpty(KeyFieldName) && !byKey.ContainsKey(key)) byKey[key] = node;
                    pending.Add(new KeyValuePair<TreeListNode, string>(node, string.IsNullOrEmpty(ParentFieldName) ? null : parent));
                }
                foreach (var p in pending)
                {
                    if (p.Value != null && byKey.TryGetValue(p.Value, out var parentNode) && parentNode != p.Key) ((TreeNode)parentNode).Nodes.Add(p.Key);
                    else base.Nodes.Add(p.Key);
                }
            }
            finally { EndUpdate(); }
        }

        public void ClearNodes() { base.Nodes.Clear(); }
        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }
        public void BeginInit() { }
        public void EndInit() { }
        public void PostEditor() { }
        public void CloseEditor() { }
        public void BestFitColumns() { }
        public void ForceInitialize() { }
        public void DeleteNode(TreeListNode node) { node?.Remove(); }
        public void SetFocusedNode(TreeListNode node) { SelectedNode = node; }
    }
}

namespace DevExpress.XtraCharts { }
namespace DevExpress.XtraWizard { }
namespace DevExpress.XtraWizard.Views { }
namespace DevExpress.XtraExport.Helpers { }
namespace DevExpress.XtraGrid.Items { }
namespace DevExpress.XtraGrid.Scrolling
{
    public class ScrollInfo
    {
        public int VScrollPosition { get; set; }
        public System.Windows.Forms.VScrollBar VScroll { get; } = new System.Windows.Forms.VScrollBar();
    }
}
namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu { }
}
namespace DevExpress.XtraGrid.Views.Printing { }
namespace DevExpress.XtraGrid.Views.Layout.Customization { }
namespace DevExpress.XtraGrid.Views.Layout.Behaviors { }
namespace DevExpress.XtraGrid.Views.Layout.ViewInfo { }
namespace DevExpress.XtraGrid.Views.Grid.Handler { }
namespace DevExpress.XtraGrid.Views.Grid.EditForm.Helpers { }
namespace DevExpress.XtraGrid.Views.Card.ViewInfo { }
namespace DevExpress.XtraGrid.Registrator { }
namespace DevExpress.XtraGrid.Drawing { }
namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { FindControlFindButton, FindControlClearButton, GridGroupPanelText, MenuColumnSortAscending, MenuColumnSortDescending }
}
namespace DevExpress.XtraEditors.Mask { }
namespace DevExpress.Utils.Design { }
namespace DevExpress.Utils.Commands { }
namespace DevExpress.XtraEditors.Container
{
    public class EditorContainer : System.Windows.Forms.Control
    {
        public XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new XtraEditors.Repository.RepositoryItemCollection();
    }

    public class ComponentEditorContainer : EditorContainer { }
}
