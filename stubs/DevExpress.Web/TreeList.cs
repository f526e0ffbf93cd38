// Stand-in for the DevExpress ASP.NET tree list (DevExpress.Web.ASPxTreeList: ASPxTreeList, TreeListNode): builds
// its nodes from a key/parent table or from AppendNode, renders them as nested lists with selection check boxes,
// keeps them in the view state and reads the checked boxes back on post back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxTreeList
{
    public class TreeListNode
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        internal ASPxTreeList Tree;

        public string Key { get; internal set; }
        public TreeListNode ParentNode { get; internal set; }
        public List<TreeListNode> ChildNodes { get; } = new List<TreeListNode>();
        public bool Selected { get; set; }
        public bool Expanded { get; set; }

        public object this[string fieldName]
        {
            get { object v; return Values.TryGetValue(fieldName, out v) ? v : null; }
            set { Values[fieldName] = value; }
        }

        public void Focus() { Tree.FocusedNode = this; }
    }

    public class TreeListSettingsSelection
    {
        public bool Enabled { get; set; }
        public bool Recursive { get; set; }
    }

    public class ASPxTreeList : WebControl, IPostBackDataHandler
    {
        private readonly List<TreeListNode> roots = new List<TreeListNode>();
        private readonly Dictionary<string, TreeListNode> byKey = new Dictionary<string, TreeListNode>();

        public ASPxTreeList() : base(HtmlTextWriterTag.Div) { }

        public object DataSource { get; set; }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        /// <summary>The field shown as the node text (the tree's first column).</summary>
        public string TextFieldName { get; set; } = "name";
        public TreeListSettingsSelection SettingsSelection { get; } = new TreeListSettingsSelection();
        public TreeListNode FocusedNode { get; set; }
        public List<TreeListNode> Nodes { get { return roots; } }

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

        public override void DataBind()
        {
            base.OnDataBinding(EventArgs.Empty);
            var table = DataSource as DataTable;
            if (table == null) return;
            ClearNodes();
            var pending = new List<DataRow>();
            foreach (DataRow row in table.Rows) pending.Add(row);
            // Parents first: add rows whose parent is known (or absent from the table) until none is left.
            while (pending.Count > 0)
            {
                int before = pending.Count;
                for (int i = 0; i < pending.Count; i++)
                {
                    var row = pending[i];
                    string parent = Convert.ToString(row[ParentFieldName]);
                    bool parentInTable = parent != "" && table.Select(KeyFieldName + " = '" + parent.Replace("'", "''") + "'").Length > 0;
                    if (parentInTable && FindNodeByKeyValue(parent) == null) continue;
                    var node = AppendNode(row[KeyFieldName], parentInTable ? FindNodeByKeyValue(parent) : null);
                    foreach (DataColumn c in table.Columns) node[c.ColumnName] = row[c];
                    pending.RemoveAt(i--);
                }
                if (pending.Count == before) break;
            }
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
            Walk(roots, n => state.Add(new object[] { n.Key, n.ParentNode == null ? null : n.ParentNode.Key, Convert.ToString(n[TextFieldName]), n.Selected }));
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
                node[TextFieldName] = n[2];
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
            if (!SettingsSelection.Enabled) return false;
            var chosen = new HashSet<string>(postCollection.GetValues(UniqueID) ?? new string[0]);
            Walk(roots, n => n.Selected = chosen.Contains(n.Key));
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            Render(writer, roots);
        }

        private void Render(HtmlTextWriter writer, List<TreeListNode> nodes)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (var n in nodes)
            {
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
                writer.WriteEncodedText(Convert.ToString(n[TextFieldName]));
                writer.RenderEndTag();
                if (n.ChildNodes.Count > 0) Render(writer, n.ChildNodes);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
