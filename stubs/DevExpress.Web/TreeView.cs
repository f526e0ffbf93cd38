// Stand-in for the DevExpress ASP.NET tree view (DevExpress.Web: ASPxTreeView, TreeViewNode, CheckState,
// TreeViewNodeEventArgs): nested lists with optional check boxes, the nodes kept in the view state, the checked
// boxes read back on post back and NodeClick raised by a click on a node.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public enum CheckState { Checked, Unchecked, Indeterminate }

    public class TreeViewNode
    {
        private readonly List<TreeViewNode> nodes = new List<TreeViewNode>();

        public TreeViewNode() { }
        public TreeViewNode(string text) { Text = text; }
        public TreeViewNode(string text, string name) { Text = text; Name = name; }

        public string Text { get; set; }
        public string Name { get; set; }
        public bool Expanded { get; set; }
        public bool Checked { get; set; }
        public List<TreeViewNode> Nodes { get { return nodes; } }

        /// <summary>A leaf's own box; a parent is checked when all its leaves are, indeterminate when some are.</summary>
        public CheckState CheckState
        {
            get
            {
                if (nodes.Count == 0) return Checked ? CheckState.Checked : CheckState.Unchecked;
                bool all = true, any = false;
                foreach (var n in nodes)
                {
                    var s = n.CheckState;
                    all &= s == CheckState.Checked;
                    any |= s != CheckState.Unchecked;
                }
                return all ? CheckState.Checked : any ? CheckState.Indeterminate : CheckState.Unchecked;
            }
        }
    }

    public class TreeViewNodeEventArgs : EventArgs
    {
        public TreeViewNodeEventArgs(TreeViewNode node) { Node = node; }
        public TreeViewNode Node { get; private set; }
    }

    public delegate void TreeViewNodeEventHandler(object source, TreeViewNodeEventArgs e);

    public class ASPxTreeView : WebControl, IPostBackDataHandler, IPostBackEventHandler
    {
        private readonly List<TreeViewNode> nodes = new List<TreeViewNode>();

        public ASPxTreeView() : base(HtmlTextWriterTag.Div) { }

        public List<TreeViewNode> Nodes { get { return nodes; } }
        public bool AllowCheckNodes { get; set; }
        public event TreeViewNodeEventHandler NodeClick;

        /// <summary>The node at a path of indexes such as "0_2".</summary>
        private TreeViewNode NodeAt(string path)
        {
            TreeViewNode node = null;
            var list = nodes;
            foreach (string part in path.Split('_'))
            {
                int i;
                if (!int.TryParse(part, out i) || i < 0 || i >= list.Count) return null;
                node = list[i];
                list = node.Nodes;
            }
            return node;
        }

        private static void Walk(List<TreeViewNode> list, string prefix, Action<TreeViewNode, string> action)
        {
            for (int i = 0; i < list.Count; i++)
            {
                string path = prefix + i;
                action(list[i], path);
                Walk(list[i].Nodes, path + "_", action);
            }
        }

        private static ArrayList Save(List<TreeViewNode> list)
        {
            var state = new ArrayList();
            foreach (var n in list) state.Add(new object[] { n.Text, n.Name, n.Checked, n.Expanded, Save(n.Nodes) });
            return state;
        }

        private static void Load(List<TreeViewNode> list, ArrayList state)
        {
            foreach (object[] s in state)
            {
                var n = new TreeViewNode((string)s[0], (string)s[1]) { Checked = (bool)s[2], Expanded = (bool)s[3] };
                Load(n.Nodes, (ArrayList)s[4]);
                list.Add(n);
            }
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), Save(nodes));
        }

        protected override void LoadViewState(object savedState)
        {
            var pair = (Pair)savedState;
            base.LoadViewState(pair.First);
            nodes.Clear();
            Load(nodes, (ArrayList)pair.Second);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (AllowCheckNodes) Page.RegisterRequiresPostBack(this);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (!AllowCheckNodes || !Enabled) return false;
            var chosen = new HashSet<string>(postCollection.GetValues(UniqueID) ?? new string[0]);
            bool changed = false;
            // Leaves have the boxes; a parent's state follows its leaves.
            Walk(nodes, "", (n, path) =>
            {
                if (n.Nodes.Count > 0) return;
                bool value = chosen.Contains(path);
                changed |= n.Checked != value;
                n.Checked = value;
            });
            return changed;
        }

        public void RaisePostDataChangedEvent() { }

        public void RaisePostBackEvent(string eventArgument)
        {
            var node = NodeAt(eventArgument);
            if (node != null && NodeClick != null) NodeClick(this, new TreeViewNodeEventArgs(node));
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            Render(writer, nodes, "");
        }

        private void Render(HtmlTextWriter writer, List<TreeViewNode> list, string prefix)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < list.Count; i++)
            {
                var n = list[i];
                string path = prefix + i;
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                // Here only leaves get a check box, and a parent's CheckState is always worked out
                // from its leaves. The DevExpress tree view gives every node a box when
                // AllowCheckNodes is on, and ties a parent's state to its children only when
                // CheckNodesRecursive is set.
                if (AllowCheckNodes && n.Nodes.Count == 0)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                    writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, path);
                    if (n.Checked) writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                    if (!Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                    writer.RenderBeginTag(HtmlTextWriterTag.Input);
                    writer.RenderEndTag();
                }
                if (NodeClick != null)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, path));
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                }
                else writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.WriteEncodedText(n.Text ?? "");
                writer.RenderEndTag();
                if (n.Nodes.Count > 0) Render(writer, n.Nodes, path + "_");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
