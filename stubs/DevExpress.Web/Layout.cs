// Stand-in for the DevExpress ASP.NET layout controls (DevExpress.Web: ASPxSplitter, SplitterContentControl,
// ASPxRoundPanel, PanelContent): containers that render their children in div elements.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    [ParseChildren(false), PersistChildren(true)]
    public class ASPxSplitter : WebControl
    {
        /// <summary>
        /// Children are rendered in one plain div, with no panes or resize bars, unlike the
        /// DevExpress splitter.
        /// </summary>
        public ASPxSplitter() : base(HtmlTextWriterTag.Div) { }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class SplitterContentControl : WebControl
    {
        public SplitterContentControl() : base(HtmlTextWriterTag.Div) { }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class ASPxRoundPanel : WebControl
    {
        public ASPxRoundPanel() : base(HtmlTextWriterTag.Div) { }

        public string HeaderText { get; set; }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (!string.IsNullOrEmpty(HeaderText))
            {
                writer.RenderBeginTag(HtmlTextWriterTag.H3);
                writer.WriteEncodedText(HeaderText);
                writer.RenderEndTag();
            }
            base.RenderContents(writer);
        }
    }

    [ParseChildren(false), PersistChildren(true)]
    public class PanelContent : WebControl
    {
        public PanelContent() : base(HtmlTextWriterTag.Div) { }
    }
}
