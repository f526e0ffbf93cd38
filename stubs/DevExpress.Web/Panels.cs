// Stand-in for the DevExpress ASP.NET panels (DevExpress.Web: ASPxCallbackPanel with its Callback event, ASPxPageControl
// with its tab pages and their ContentControl): div containers; the callback panel raises Callback on a post back
// addressed to it, the page control renders every page (inactive ones hidden) so that all their fields post back,
// and switches the active page on a click of its header.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class CallbackEventArgsBase : EventArgs
    {
        public CallbackEventArgsBase(string parameter) { Parameter = parameter; }
        public string Parameter { get; private set; }
    }

    public delegate void CallbackEventHandlerBase(object sender, CallbackEventArgsBase e);

    /// <summary>A panel whose Callback event is raised by a post back with the callback's parameter as argument.</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class ASPxCallbackPanel : WebControl, IPostBackEventHandler
    {
        public ASPxCallbackPanel() : base(HtmlTextWriterTag.Div) { }

        public event CallbackEventHandlerBase Callback;

        public void RaisePostBackEvent(string eventArgument)
        {
            if (Callback != null) Callback(this, new CallbackEventArgsBase(eventArgument));
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class ContentControl : WebControl
    {
        public ContentControl() : base(HtmlTextWriterTag.Div) { }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class TabPage
    {
        private readonly Collection<ContentControl> contents = new Collection<ContentControl>();

        public TabPage() { Enabled = true; Visible = true; }

        public string Name { get; set; }
        public string Text { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public Collection<ContentControl> ContentCollection { get { return contents; } }
    }

    /// <summary>Tab pages: headers that post back to switch page, the pages' contents below.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class ASPxPageControl : WebControl, INamingContainer, IPostBackEventHandler
    {
        private readonly List<TabPage> tabPages = new List<TabPage>();

        public ASPxPageControl() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<TabPage> TabPages { get { return tabPages; } }

        public int ActiveTabIndex
        {
            get { return (int?)ViewState["ActiveTabIndex"] ?? 0; }
            set { ViewState["ActiveTabIndex"] = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }

        protected override void CreateChildControls()
        {
            foreach (var page in tabPages)
                foreach (var content in page.ContentCollection)
                    if (content.Parent != this) Controls.Add(content);
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            int index = int.Parse(eventArgument, CultureInfo.InvariantCulture);
            if (index < 0 || index >= tabPages.Count || !tabPages[index].Enabled) return;
            ActiveTabIndex = index;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            for (int i = 0; i < tabPages.Count; i++)
            {
                if (!tabPages[i].Visible) continue;
                if (i == ActiveTabIndex) writer.AddAttribute(HtmlTextWriterAttribute.Class, "active");
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                if (tabPages[i].Enabled && i != ActiveTabIndex)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(CultureInfo.InvariantCulture)));
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                }
                else writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.WriteEncodedText(tabPages[i].Text ?? tabPages[i].Name ?? "");
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            for (int i = 0; i < tabPages.Count; i++)
            {
                if (!tabPages[i].Visible) continue;
                if (i != ActiveTabIndex) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                foreach (var content in tabPages[i].ContentCollection) content.RenderControl(writer);
                writer.RenderEndTag();
            }
        }
    }
}
