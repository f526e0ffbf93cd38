// Stand-in for the DevExpress ASP.NET menu (DevExpress.Web: ASPxMenu, MenuItem, MenuItemEventArgs,
// ASPxSiteMapDataSource): the data source reads an ASP.NET .sitemap file; the menu builds its items from the
// site map, raises ItemDataBound for each and renders the visible ones as nested lists of links.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

namespace DevExpress.Web
{
    public class ASPxSiteMapDataSource : Control
    {
        private FileSiteMapProvider provider;

        public SiteMapNode RootNode { get { return provider == null ? null : provider.Root; } }

        public void LoadFromFile(string virtualPath)
        {
            provider = new FileSiteMapProvider(HttpContext.Current.Server.MapPath(virtualPath));
        }

        protected override void Render(HtmlTextWriter writer) { }

        private class FileSiteMapProvider : SiteMapProvider
        {
            public readonly SiteMapNode Root;
            private readonly Dictionary<SiteMapNode, SiteMapNodeCollection> children = new Dictionary<SiteMapNode, SiteMapNodeCollection>();
            private readonly Dictionary<SiteMapNode, SiteMapNode> parents = new Dictionary<SiteMapNode, SiteMapNode>();

            public FileSiteMapProvider(string file)
            {
                var doc = new XmlDocument();
                doc.Load(file);
                foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                    if (n is XmlElement) { Root = Read((XmlElement)n, null); break; }
            }

            private SiteMapNode Read(XmlElement e, SiteMapNode parent)
            {
                var roles = new ArrayList();
                foreach (string r in e.GetAttribute("roles").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    roles.Add(r.Trim());
                string url = e.GetAttribute("url");
                if (url.StartsWith("~")) url = VirtualPathUtility.ToAbsolute(url);
                var node = new SiteMapNode(this, Guid.NewGuid().ToString(), url, e.GetAttribute("title"), e.GetAttribute("description"),
                    roles, null, null, e.GetAttribute("resourceKey"));
                children[node] = new SiteMapNodeCollection();
                if (parent != null) { children[parent].Add(node); parents[node] = parent; }
                foreach (XmlNode child in e.ChildNodes)
                    if (child is XmlElement) Read((XmlElement)child, node);
                return node;
            }

            public override SiteMapNode FindSiteMapNode(string rawUrl)
            {
                foreach (var node in children.Keys) if (string.Equals(node.Url, rawUrl, StringComparison.OrdinalIgnoreCase)) return node;
                return null;
            }

            public override SiteMapNodeCollection GetChildNodes(SiteMapNode node)
            {
                SiteMapNodeCollection list;
                return children.TryGetValue(node, out list) ? list : new SiteMapNodeCollection();
            }

            public override SiteMapNode GetParentNode(SiteMapNode node)
            {
                SiteMapNode parent;
                return parents.TryGetValue(node, out parent) ? parent : null;
            }

            protected override SiteMapNode GetRootNodeCore() { return Root; }
        }
    }

    public class MenuItem
    {
        private readonly List<MenuItem> items = new List<MenuItem>();

        public MenuItem() { Visible = true; }
        /// <summary>
        /// This stub ignores imageUrl. The DevExpress MenuItem constructor with these four
        /// arguments uses it as the item's image URL.
        /// </summary>
        public MenuItem(string text, string name, string imageUrl, string navigateUrl) : this()
        {
            Text = text; Name = name; NavigateUrl = navigateUrl;
        }

        public string Text { get; set; }
        public string Name { get; set; }
        public string NavigateUrl { get; set; }
        public bool Visible { get; set; }
        public object DataItem { get; internal set; }
        public List<MenuItem> Items { get { return items; } }
    }

    public class MenuItemEventArgs : EventArgs
    {
        public MenuItemEventArgs(MenuItem item) { Item = item; }
        public MenuItem Item { get; private set; }
    }

    public delegate void MenuItemEventHandler(object source, MenuItemEventArgs e);

    public class ASPxMenu : WebControl
    {
        private readonly List<MenuItem> items = new List<MenuItem>();

        public ASPxMenu() : base(HtmlTextWriterTag.Div) { }

        public string DataSourceID { get; set; }
        public List<MenuItem> Items { get { return items; } }
        public event MenuItemEventHandler ItemDataBound;

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            var source = string.IsNullOrEmpty(DataSourceID) ? null : NamingContainer.FindControl(DataSourceID) as ASPxSiteMapDataSource;
            if (source == null || source.RootNode == null) return;
            items.Clear();
            foreach (SiteMapNode node in source.RootNode.ChildNodes) items.Add(Bind(node));
        }

        private MenuItem Bind(SiteMapNode node)
        {
            var item = new MenuItem(node.Title, node.Key, null, node.Url) { DataItem = node };
            foreach (SiteMapNode child in node.ChildNodes) item.Items.Add(Bind(child));
            if (ItemDataBound != null) ItemDataBound(this, new MenuItemEventArgs(item));
            return item;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RenderItems(writer, items);
        }

        private static void RenderItems(HtmlTextWriter writer, List<MenuItem> list)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (var item in list)
            {
                if (!item.Visible) continue;
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                if (!string.IsNullOrEmpty(item.NavigateUrl))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, item.NavigateUrl);
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.WriteEncodedText(item.Text ?? "");
                    writer.RenderEndTag();
                }
                else
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Span);
                    writer.WriteEncodedText(item.Text ?? "");
                    writer.RenderEndTag();
                }
                if (item.Items.Exists(i => i.Visible)) RenderItems(writer, item.Items);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
