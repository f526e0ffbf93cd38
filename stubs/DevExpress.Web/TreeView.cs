// Stand-in for the DevExpress ASP.NET tree view node (DevExpress.Web.TreeViewNode).
using System.Collections.Generic;

namespace DevExpress.Web
{
    public class TreeViewNode
    {
        private readonly List<TreeViewNode> nodes = new List<TreeViewNode>();

        public TreeViewNode() { }
        public TreeViewNode(string text, string name) { Text = text; Name = name; }

        public string Text { get; set; }
        public string Name { get; set; }
        public List<TreeViewNode> Nodes { get { return nodes; } }
    }
}
