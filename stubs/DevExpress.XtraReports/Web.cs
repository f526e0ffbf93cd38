// Stand-in for the DevExpress XtraReports web viewer (DevExpress.XtraReports.Web: ReportViewer, ReportToolbar and its
// items), built on ASP.NET's own controls: the viewer renders the current page of its report as an HTML table and keeps
// the page and the search text in the view state; the toolbar posts back and pages, searches, prints (the PDF shown in
// the browser) and exports (PDF, XLS, text) the report of the viewer named by ReportViewerID.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Web
{
    public class ReportViewer : WebControl
    {
        public ReportViewer() : base(HtmlTextWriterTag.Div) { }

        [Browsable(false)]
        public XtraReport Report { get; set; }

        public int PageIndex
        {
            get { return (int?)ViewState["PageIndex"] ?? 0; }
            set { ViewState["PageIndex"] = Math.Max(0, Report == null ? value : Math.Min(value, Report.PageCount - 1)); }
        }

        public string SearchText
        {
            get { return (string)ViewState["SearchText"]; }
            set { ViewState["SearchText"] = value; }
        }

        public int PageCount { get { return Report == null ? 0 : Report.PageCount; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (Report != null)
                writer.Write(Report.ToHtml(Math.Min(PageIndex, Report.PageCount - 1), SearchText));
        }

        /// <summary>Sends the report (page &lt; 0) or one page to the browser: as a download, or shown in the window.</summary>
        public void Export(string format, bool inline, int page)
        {
            if (Report == null) return;
            var data = new MemoryStream();
            string type;
            switch (format)
            {
                case "xls": Report.ExportToXls(data); type = "application/vnd.ms-excel"; break;
                case "txt": Report.ExportToText(data); type = "text/plain; charset=utf-8"; break;
                default: format = "pdf"; Report.ExportToPdf(data, page); type = "application/pdf"; break;
            }
            var response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = type;
            response.AddHeader("Content-Disposition", (inline ? "inline" : "attachment") + "; filename=" + (Report.GetType().Name) + "." + format);
            response.BinaryWrite(data.ToArray());
            response.Flush();
            response.SuppressContent = true;
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
    }

    public enum ReportToolbarItemKind
    {
        Custom, Search, PrintReport, PrintPage, FirstPage, PreviousPage, PageLabel, PageNumber, OfLabel, PagesCount, NextPage,
        LastPage, SaveFormat, SaveToDisk, SaveToWindow, Separator
    }

    public class ReportToolbarItem
    {
        public ReportToolbarItemKind ItemKind { get; set; }
    }

    public class ReportToolbarButton : ReportToolbarItem
    {
        public string ToolTip { get; set; }
        public string Text { get; set; }
    }

    public class ReportToolbarLabel : ReportToolbarItem
    {
        public string Text { get; set; }
    }

    public class ListElement
    {
        public object Value { get; set; }
        public string Text { get; set; }
    }

    public class ReportToolbarComboBox : ReportToolbarItem
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<ListElement> Elements { get; } = new List<ListElement>();
    }

    [ParseChildren(true), PersistChildren(false)]
    public class ReportToolbar : WebControl, IPostBackDataHandler
    {
        private string command, format, search;

        public ReportToolbar() : base(HtmlTextWriterTag.Div) { }

        public string ReportViewerID { get; set; }

        /// <summary>With no items in the markup, the toolbar shows the default ones.</summary>
        public bool ShowDefaultButtons { get; set; } = true;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<ReportToolbarItem> Items { get; } = new List<ReportToolbarItem>();

        private ReportViewer Viewer
        {
            get { return (NamingContainer ?? Page).FindControl(ReportViewerID ?? "") as ReportViewer; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            if (Items.Count == 0 && ShowDefaultButtons)
            {
                foreach (var kind in new[] { ReportToolbarItemKind.Search, ReportToolbarItemKind.Separator, ReportToolbarItemKind.PrintReport,
                    ReportToolbarItemKind.PrintPage, ReportToolbarItemKind.Separator, ReportToolbarItemKind.FirstPage, ReportToolbarItemKind.PreviousPage })
                    Items.Add(Item(kind));
                Items.Add(new ReportToolbarLabel { ItemKind = ReportToolbarItemKind.PageLabel, Text = "Page" });
                Items.Add(new ReportToolbarItem { ItemKind = ReportToolbarItemKind.PageNumber });
                Items.Add(new ReportToolbarLabel { ItemKind = ReportToolbarItemKind.OfLabel, Text = "of" });
                Items.Add(new ReportToolbarItem { ItemKind = ReportToolbarItemKind.PagesCount });
                foreach (var kind in new[] { ReportToolbarItemKind.NextPage, ReportToolbarItemKind.LastPage, ReportToolbarItemKind.Separator })
                    Items.Add(Item(kind));
                var formats = new ReportToolbarComboBox { ItemKind = ReportToolbarItemKind.SaveFormat };
                formats.Elements.Add(new ListElement { Value = "pdf", Text = "Pdf" });
                formats.Elements.Add(new ListElement { Value = "xls", Text = "Xls" });
                formats.Elements.Add(new ListElement { Value = "txt", Text = "Text" });
                Items.Add(formats);
                Items.Add(Item(ReportToolbarItemKind.SaveToDisk));
                Items.Add(Item(ReportToolbarItemKind.SaveToWindow));
            }
        }

        private static ReportToolbarItem Item(ReportToolbarItemKind kind)
        {
            return kind == ReportToolbarItemKind.Separator ? new ReportToolbarItem { ItemKind = kind } : new ReportToolbarButton { ItemKind = kind };
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            command = postCollection[UniqueID];
            format = postCollection[UniqueID + "$format"];
            search = postCollection[UniqueID + "$search"];
            return !string.IsNullOrEmpty(command);
        }

        public void RaisePostDataChangedEvent()
        {
            var viewer = Viewer;
            if (viewer == null || viewer.Report == null) return;
            ReportToolbarItemKind kind;
            if (!Enum.TryParse(command, out kind)) return;
            switch (kind)
            {
                case ReportToolbarItemKind.FirstPage: viewer.PageIndex = 0; break;
                case ReportToolbarItemKind.PreviousPage: viewer.PageIndex = viewer.PageIndex - 1; break;
                case ReportToolbarItemKind.NextPage: viewer.PageIndex = viewer.PageIndex + 1; break;
                case ReportToolbarItemKind.LastPage: viewer.PageIndex = viewer.PageCount - 1; break;
                case ReportToolbarItemKind.Search:
                    viewer.SearchText = search;
                    if (!string.IsNullOrEmpty(search))
                    {
                        int page = viewer.Report.FindPage(search, viewer.PageIndex);
                        if (page >= 0) viewer.PageIndex = page;
                    }
                    break;
                case ReportToolbarItemKind.PrintReport: viewer.Export("pdf", true, -1); break;
                case ReportToolbarItemKind.PrintPage: viewer.Export("pdf", true, viewer.PageIndex); break;
                case ReportToolbarItemKind.SaveToDisk: viewer.Export(format, false, -1); break;
                case ReportToolbarItemKind.SaveToWindow: viewer.Export(format, true, -1); break;
            }
        }

        private static readonly Dictionary<ReportToolbarItemKind, string> Glyphs = new Dictionary<ReportToolbarItemKind, string>
        {
            { ReportToolbarItemKind.Search, "Search" }, { ReportToolbarItemKind.PrintReport, "Print" }, { ReportToolbarItemKind.PrintPage, "Print page" },
            { ReportToolbarItemKind.FirstPage, "|<" }, { ReportToolbarItemKind.PreviousPage, "<" }, { ReportToolbarItemKind.NextPage, ">" },
            { ReportToolbarItemKind.LastPage, ">|" }, { ReportToolbarItemKind.SaveToDisk, "Save" }, { ReportToolbarItemKind.SaveToWindow, "Open" }
        };

        protected override void RenderContents(HtmlTextWriter writer)
        {
            var viewer = Viewer;
            int index = viewer == null ? 0 : viewer.PageIndex, count = viewer == null ? 0 : viewer.PageCount;
            foreach (var item in Items)
            {
                var button = item as ReportToolbarButton;
                if (button != null)
                {
                    if (item.ItemKind == ReportToolbarItemKind.Search)
                        writer.Write("<input type=\"text\" name=\"" + UniqueID + "$search\" value=\"" + HttpUtility.HtmlAttributeEncode(viewer == null ? "" : viewer.SearchText) + "\" />");
                    bool disabled = count == 0 || ((item.ItemKind == ReportToolbarItemKind.FirstPage || item.ItemKind == ReportToolbarItemKind.PreviousPage) && index == 0)
                        || ((item.ItemKind == ReportToolbarItemKind.NextPage || item.ItemKind == ReportToolbarItemKind.LastPage) && index >= count - 1);
                    string text;
                    Glyphs.TryGetValue(item.ItemKind, out text);
                    writer.Write("<button type=\"submit\" name=\"" + UniqueID + "\" value=\"" + item.ItemKind + "\" title=\"" + HttpUtility.HtmlAttributeEncode(button.ToolTip)
                        + "\"" + (disabled ? " disabled=\"disabled\"" : "") + ">" + HttpUtility.HtmlEncode(button.Text ?? text ?? item.ItemKind.ToString()) + "</button> ");
                }
                else if (item is ReportToolbarLabel)
                    writer.Write("<span>" + HttpUtility.HtmlEncode(((ReportToolbarLabel)item).Text) + "</span> ");
                else if (item is ReportToolbarComboBox)
                {
                    writer.Write("<select name=\"" + UniqueID + "$format\">");
                    foreach (var element in ((ReportToolbarComboBox)item).Elements)
                        writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(Convert.ToString(element.Value)) + "\">" + HttpUtility.HtmlEncode(element.Text) + "</option>");
                    writer.Write("</select> ");
                }
                else if (item.ItemKind == ReportToolbarItemKind.PageNumber)
                    writer.Write("<span>" + (count == 0 ? 0 : index + 1) + "</span> ");
                else if (item.ItemKind == ReportToolbarItemKind.PagesCount)
                    writer.Write("<span>" + count + "</span> ");
                else if (item.ItemKind == ReportToolbarItemKind.Separator)
                    writer.Write("<span> | </span>");
            }
        }
    }
}
