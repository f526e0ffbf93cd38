// Stand-in for the DevExpress ASP.NET tree list (DevExpress.Web.ASPxTreeList: ASPxTreeList, TreeListNode and the
// event types of its handlers): builds its nodes from a key/parent table or from AppendNode, renders them as nested
// lists with selection check boxes, keeps them and their values in the view state, reads the checked boxes back on
// post back and raises HtmlRowPrepared for each node it renders, NodeUpdating/NodeDeleting from its edit and delete
// links and ProcessDragNode on a post back "drag:key:newParentKey". Template columns (DataCellTemplate) render in
// each node; with SettingsBehavior.AllowFocusedNode a radio box per node chooses the focused node. A node bound to
// a table row writes the values set on it into that row. A command column's custom buttons run ClientSideEvents.CustomButtonClick
// (s: the client tree, whose GetNodeValues hands a node's value to its callback; e: buttonID and nodeKey).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Data;

namespace DevExpress.Web.ASPxTreeList
{
    public enum TreeListRowKind { Header, Data, Footer, GroupFooter, EditForm, InlineEdit, Error, Preview }

    public class TreeListHtmlRowEventArgs : EventArgs
    {
        internal TreeListHtmlRowEventArgs(TreeListRowKind rowKind, string nodeKey, TableRow row) { RowKind = rowKind; NodeKey = nodeKey; Row = row; }
        public TreeListRowKind RowKind { get; private set; }
        public string NodeKey { get; private set; }
        /// <summary>The node's row: its attributes and style go onto the node's element.</summary>
        public TableRow Row { get; private set; }
    }

    public delegate void TreeListHtmlRowEventHandler(object sender, TreeListHtmlRowEventArgs e);

    public class TreeListNodeDragEventArgs : EventArgs
    {
        internal TreeListNodeDragEventArgs(TreeListNode node, TreeListNode newParentNode) { Node = node; NewParentNode = newParentNode; }
        public TreeListNode Node { get; private set; }
        public TreeListNode NewParentNode { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void TreeListNodeDragEventHandler(object sender, TreeListNodeDragEventArgs e);

    public class TreeListCommandColumnCustomButton
    {
        public string ID { get; set; }
        public string Text { get; set; }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class TreeListCommandColumn : TreeListDataColumn
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<TreeListCommandColumnCustomButton> CustomButtons { get; } = new List<TreeListCommandColumnCustomButton>();
    }

    public class TreeListClientSideEvents
    {
        public string CustomButtonClick { get; set; }
    }

    public class TreeListNode
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        internal ASPxTreeList Tree;
        /// <summary>The row the node was bound to (none when made from the view state).</summary>
        internal DataRowView Row;

        public string Key { get; internal set; }
        public TreeListNode ParentNode { get; internal set; }
        public List<TreeListNode> ChildNodes { get; } = new List<TreeListNode>();
        public bool Selected { get; set; }
        public bool Expanded { get; set; }
        public bool HasChildren { get { return ChildNodes.Count > 0; } }
        public object GetValue(string fieldName) { return this[fieldName]; }

        public object this[string fieldName]
        {
            get { object v; return Values.TryGetValue(fieldName, out v) ? v : null; }
            set
            {
                Values[fieldName] = value;
                if (Row != null && Row.Row.Table.Columns.Contains(fieldName)) Row.Row[fieldName] = value ?? DBNull.Value;
            }
        }

        public void Focus() { Tree.FocusedNode = this; }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class TreeListDataColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(TreeListDataCellTemplateContainer)), Browsable(false)]
        public ITemplate DataCellTemplate { get; set; }
    }

    /// <summary>Holds one template cell of a node: its data item is the row the node was bound to.</summary>
    public class TreeListDataCellTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        internal TreeListDataCellTemplateContainer(TreeListNode node, int index) { Node = node; DataItemIndex = index; }

        public TreeListNode Node { get; private set; }
        public string NodeKey { get { return Node.Key; } }
        public object DataItem { get { return Node.Row; } }
        public int DataItemIndex { get; private set; }
        public int DisplayIndex { get { return DataItemIndex; } }
    }

    public class TreeListSettingsBehavior
    {
        public bool AllowFocusedNode { get; set; }
    }

    public class TreeListSettingsSelection
    {
        public bool Enabled { get; set; }
        public bool Recursive { get; set; }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class ASPxTreeList : ASPxDataWebControl, INamingContainer, IPostBackDataHandler, IPostBackEventHandler
    {
        private readonly List<TreeListNode> roots = new List<TreeListNode>();
        private readonly Dictionary<string, TreeListNode> byKey = new Dictionary<string, TreeListNode>();
        private readonly Dictionary<TreeListNode, List<Control>> cells = new Dictionary<TreeListNode, List<Control>>();

        public ASPxTreeList() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<TreeListDataColumn> Columns { get; } = new List<TreeListDataColumn>();
        public TreeListSettingsBehavior SettingsBehavior { get; } = new TreeListSettingsBehavior();
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        /// <summary>The field shown as the node text (the tree's first column).</summary>
        public string TextFieldName { get; set; } = "name";
        public TreeListSettingsSelection SettingsSelection { get; } = new TreeListSettingsSelection();
        public TreeListClientSideEvents ClientSideEvents { get; } = new TreeListClientSideEvents();
        public TreeListNode FocusedNode { get; set; }
        public List<TreeListNode> Nodes { get { return roots; } }

        public event TreeListHtmlRowEventHandler HtmlRowPrepared;
        public event TreeListNodeDragEventHandler ProcessDragNode;
        public event ASPxDataUpdatingEventHandler NodeUpdating;
        public event ASPxDataDeletingEventHandler NodeDeleting;

        /// <summary>The key of the node being edited (null when none).</summary>
        private string EditingNodeKey
        {
            get { return (string)ViewState["EditingNodeKey"]; }
            set { ViewState["EditingNodeKey"] = value; }
        }

        public TreeListNode AppendNode(object key, TreeListNode parentNode)
        {
            var node = new TreeListNode { Key = Convert.ToString(key), ParentNode = parentNode, Tree = this };
            (parentNode == null ? roots : parentNode.ChildNodes).Add(node);
            byKey[node.Key] = node;
            return node;
        }

        public TreeListNode FindNodeByKeyValue(string key)
        {
            TreeListNode node;
            return key != null && byKey.TryGetValue(key, out node) ? node : null;
        }

        public void ClearNodes() { roots.Clear(); byKey.Clear(); FocusedNode = null; }

        public void CancelEdit() { EditingNodeKey = null; }

        /// <summary>
        /// Builds the nodes from the table (without a key field each row is a root keyed by its index); the selection
        /// and the focused node are kept by key.
        /// </summary>
        public override void DataBind()
        {
            base.OnDataBinding(EventArgs.Empty);
            var table = DataSource as DataTable;
            if (table == null) return;
            var selected = new HashSet<string>();
            foreach (var n in GetSelectedNodes()) selected.Add(n.Key);
            string focused = FocusedNode == null ? null : FocusedNode.Key;
            ClearNodes();
            var pending = new List<DataRowView>();
            foreach (DataRowView row in table.DefaultView) pending.Add(row);
            // Parents first: add rows whose parent is known (or absent from the table) until none is left.
            while (pending.Count > 0)
            {
                int before = pending.Count;
                for (int i = 0; i < pending.Count; i++)
                {
                    var row = pending[i];
                    string parent = ParentFieldName == null ? "" : Convert.ToString(row[ParentFieldName]);
                    bool parentInTable = parent != "" && table.Select(KeyFieldName + " = '" + parent.Replace("'", "''") + "'").Length > 0;
                    if (parentInTable && FindNodeByKeyValue(parent) == null) continue;
                    var node = AppendNode(KeyFieldName == null ? table.Rows.IndexOf(row.Row) : row[KeyFieldName], parentInTable ? FindNodeByKeyValue(parent) : null);
                    foreach (DataColumn c in table.Columns) node[c.ColumnName] = row[c.ColumnName];
                    node.Row = row;
                    node.Selected = selected.Contains(node.Key);
                    pending.RemoveAt(i--);
                }
                if (pending.Count == before) break;
            }
            FocusedNode = FindNodeByKeyValue(focused);
            CreateCells(true);
            ChildControlsCreated = true;
        }

        protected override void CreateChildControls()
        {
            CreateCells(false);
        }

        /// <summary>Instantiates the template cells of every node; binds them when the nodes come from data.</summary>
        private void CreateCells(bool bind)
        {
            Controls.Clear();
            cells.Clear();
            int i = 0;
            Walk(roots, n =>
            {
                cells[n] = new List<Control>();
                for (int k = 0; k < Columns.Count; k++)
                {
                    if (Columns[k].DataCellTemplate == null) continue;
                    var cell = new TreeListDataCellTemplateContainer(n, i) { ID = "n" + i + "c" + k };
                    Columns[k].DataCellTemplate.InstantiateIn(cell);
                    Controls.Add(cell);
                    cells[n].Add(cell);
                    if (bind) cell.DataBind();
                }
                i++;
            });
        }

        public void ExpandAll() { foreach (var n in byKey.Values) n.Expanded = true; }

        public List<TreeListNode> GetSelectedNodes()
        {
            var list = new List<TreeListNode>();
            Walk(roots, n => { if (n.Selected) list.Add(n); });
            return list;
        }

        private static void Walk(List<TreeListNode> nodes, Action<TreeListNode> action)
        {
            foreach (var n in nodes) { action(n); Walk(n.ChildNodes, action); }
        }

        protected override object SaveViewState()
        {
            var state = new ArrayList();
            Walk(roots, n => state.Add(new object[] { n.Key, n.ParentNode == null ? null : n.ParentNode.Key, new Hashtable(n.Values), n.Selected }));
            return new Triplet(base.SaveViewState(), state, FocusedNode == null ? null : FocusedNode.Key);
        }

        protected override void LoadViewState(object savedState)
        {
            var t = (Triplet)savedState;
            base.LoadViewState(t.First);
            ClearNodes();
            foreach (object[] n in (ArrayList)t.Second)
            {
                var node = AppendNode(n[0], FindNodeByKeyValue((string)n[1]));
                foreach (DictionaryEntry v in (Hashtable)n[2]) node[(string)v.Key] = v.Value;
                node.Selected = (bool)n[3];
            }
            FocusedNode = FindNodeByKeyValue((string)t.Third);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (SettingsBehavior.AllowFocusedNode && postCollection[UniqueID + "$focus"] != null) FocusedNode = FindNodeByKeyValue(postCollection[UniqueID + "$focus"]);
            if (!SettingsSelection.Enabled) return false;
            var chosen = new HashSet<string>(postCollection.GetValues(UniqueID) ?? new string[0]);
            Walk(roots, n => n.Selected = chosen.Contains(n.Key));
            // Recursive selection: a chosen node chooses its whole branch.
            if (SettingsSelection.Recursive) Walk(roots, n => n.Selected |= n.ParentNode != null && n.ParentNode.Selected);
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        /// <summary>"edit:key", "update", "cancel", "delete:key" and "drag:key:newParentKey" (no parent key: the root).</summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            string[] parts = eventArgument.Split(':');
            var node = parts.Length > 1 ? FindNodeByKeyValue(parts[1]) : FindNodeByKeyValue(EditingNodeKey);
            switch (parts[0])
            {
                case "edit": if (node != null) EditingNodeKey = node.Key; break;
                case "cancel": CancelEdit(); break;
                case "update": if (node != null) Update(node); break;
                case "delete": if (node != null) Delete(node); break;
                case "drag":
                    var parent = parts.Length > 2 && parts[2] != "" ? FindNodeByKeyValue(parts[2]) : new TreeListNode { Tree = this };
                    if (node == null || parent == null || IsInBranch(parent, node)) return;
                    var e = new TreeListNodeDragEventArgs(node, parent);
                    if (ProcessDragNode != null) ProcessDragNode(this, e);
                    if (!e.Handled) Move(node, parent.Key == null ? null : parent);
                    break;
            }
        }

        private static bool IsInBranch(TreeListNode node, TreeListNode branch)
        {
            for (var n = node; n != null; n = n.ParentNode) if (n == branch) return true;
            return false;
        }

        private void Move(TreeListNode node, TreeListNode parent)
        {
            (node.ParentNode == null ? roots : node.ParentNode.ChildNodes).Remove(node);
            (parent == null ? roots : parent.ChildNodes).Add(node);
            node.ParentNode = parent;
            if (!string.IsNullOrEmpty(ParentFieldName)) node[ParentFieldName] = parent == null ? null : parent.Key;
        }

        /// <summary>The fields an edited node offers: all but the key and the parent.</summary>
        private List<string> EditableFields(TreeListNode node)
        {
            var list = new List<string>();
            foreach (string f in node.Values.Keys)
                if (!string.Equals(f, KeyFieldName, StringComparison.OrdinalIgnoreCase) && !string.Equals(f, ParentFieldName, StringComparison.OrdinalIgnoreCase)) list.Add(f);
            return list;
        }

        private void Update(TreeListNode node)
        {
            var e = new ASPxDataUpdatingEventArgs();
            e.Keys[KeyFieldName ?? "key"] = node.Key;
            foreach (string f in EditableFields(node))
            {
                e.OldValues[f] = node[f];
                e.NewValues[f] = Context.Request.Form[UniqueID + "$edit$" + f];
            }
            if (NodeUpdating != null) NodeUpdating(this, e);
            if (e.Cancel) return;
            foreach (DictionaryEntry v in e.NewValues) node[(string)v.Key] = v.Value;
            CancelEdit();
        }

        private void Delete(TreeListNode node)
        {
            var e = new ASPxDataDeletingEventArgs();
            e.Keys[KeyFieldName ?? "key"] = node.Key;
            foreach (var v in node.Values) e.Values[v.Key] = v.Value;
            if (NodeDeleting != null) NodeDeleting(this, e);
            if (e.Cancel) return;
            (node.ParentNode == null ? roots : node.ParentNode.ChildNodes).Remove(node);
            Walk(new List<TreeListNode> { node }, n => byKey.Remove(n.Key));
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (ClientSideEvents.CustomButtonClick != null)
            {
                var values = new Dictionary<string, Dictionary<string, string>>();
                Walk(roots, n => values[n.Key] = n.Values.ToDictionary(v => v.Key, v => Convert.ToString(v.Value)));
                writer.Write("<script type=\"text/javascript\">var " + ClientID + " = { values: " + new JavaScriptSerializer().Serialize(values) +
                    ", GetNodeValues: function (key, field, done) { done(this.values[key][field]); } };</script>");
            }
            Render(writer, roots);
        }

        private void Render(HtmlTextWriter writer, List<TreeListNode> nodes)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (var n in nodes)
            {
                var row = new TableRow();
                if (HtmlRowPrepared != null) HtmlRowPrepared(this, new TreeListHtmlRowEventArgs(TreeListRowKind.Data, n.Key, row));
                row.ControlStyle.AddAttributesToRender(writer);
                row.Attributes.AddAttributes(writer);
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
                if (SettingsSelection.Enabled)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                    writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, n.Key);
                    if (n.Selected) writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                    writer.RenderBeginTag(HtmlTextWriterTag.Input);
                    writer.RenderEndTag();
                }
                if (SettingsBehavior.AllowFocusedNode)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "radio");
                    writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$focus");
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, n.Key);
                    if (n == FocusedNode) writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                    writer.RenderBeginTag(HtmlTextWriterTag.Input);
                    writer.RenderEndTag();
                }
                writer.WriteEncodedText(Convert.ToString(n[TextFieldName]));
                writer.RenderEndTag();
                List<Control> nodeCells;
                if (cells.TryGetValue(n, out nodeCells)) foreach (var cell in nodeCells) cell.RenderControl(writer);
                foreach (var button in Columns.OfType<TreeListCommandColumn>().SelectMany(c => c.CustomButtons))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "(" + ClientSideEvents.CustomButtonClick + ")(" + ClientID + ", " +
                        new JavaScriptSerializer().Serialize(new { buttonID = button.ID, nodeKey = n.Key }) + ");", true);
                    writer.RenderBeginTag(HtmlTextWriterTag.Button);
                    writer.WriteEncodedText(button.Text);
                    writer.RenderEndTag();
                }
                if (n.Key == EditingNodeKey)
                {
                    foreach (string f in EditableFields(n))
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
                        writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$edit$" + f);
                        writer.AddAttribute(HtmlTextWriterAttribute.Value, Convert.ToString(n[f]));
                        writer.AddAttribute(HtmlTextWriterAttribute.Title, f);
                        writer.RenderBeginTag(HtmlTextWriterTag.Input);
                        writer.RenderEndTag();
                    }
                    Link(writer, "update", "Update");
                    Link(writer, "cancel", "Cancel");
                }
                else if (NodeUpdating != null) Link(writer, "edit:" + n.Key, "Edit");
                if (NodeDeleting != null) Link(writer, "delete:" + n.Key, "Delete");
                if (n.ChildNodes.Count > 0) Render(writer, n.ChildNodes);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        private void Link(HtmlTextWriter writer, string argument, string text)
        {
            writer.Write(" ");
            writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, argument));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.WriteEncodedText(text);
            writer.RenderEndTag();
        }
    }
}
