// Stand-in for the DevExpress ASP.NET grid exporter (DevExpress.Web.ASPxGridViewExporter and its event types, the
// DevExpress.XtraPrinting.BrickStyle of a cell):
// writes the visible columns and rows of a grid to the response as a PDF document or as an Excel 2003 XML workbook.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrinting
{
    public class BrickStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
    }
}

namespace DevExpress.Web
{
    public class ExportFont
    {
        public string Name { get; set; }
        public int Size { get; set; }
        public bool Bold { get; set; }
    }

    public class ExportPageSection
    {
        public string Left { get; set; }
        public string Center { get; set; }
        public string Right { get; set; }
        public ExportFont Font { get; } = new ExportFont();
    }

    public class ASPxGridViewExportRenderingEventArgs : EventArgs
    {
        public GridViewRowType RowType { get; internal set; }
        public string Text { get; set; }
        public BrickStyle BrickStyle { get; } = new BrickStyle();
    }

    public delegate void ASPxGridViewExportRenderingEventHandler(object sender, ASPxGridViewExportRenderingEventArgs e);

    public class ASPxGridViewExporter : Control
    {
        public string GridViewID { get; set; }
        public int MaxColumnWidth { get; set; }
        public ExportPageSection PageHeader { get; } = new ExportPageSection();
        public ExportPageSection PageFooter { get; } = new ExportPageSection();
        public event ASPxGridViewExportRenderingEventHandler RenderBrick;

        public ASPxGridView GridView
        {
            get { return (ASPxGridView)(NamingContainer.FindControl(GridViewID) ?? Parent.NamingContainer.FindControl(GridViewID)); }
        }

        protected override void Render(HtmlTextWriter writer) { }

        /// <summary>The grid as text rows, the header first; each cell passes through RenderBrick.</summary>
        private List<string[]> Cells()
        {
            var grid = GridView;
            var columns = grid.VisibleColumns;
            var list = new List<string[]>();
            for (int r = -1; r < grid.VisibleRowCount; r++)
            {
                var line = new string[columns.Count];
                for (int c = 0; c < columns.Count; c++)
                {
                    var e = new ASPxGridViewExportRenderingEventArgs
                    {
                        RowType = r < 0 ? GridViewRowType.Header : GridViewRowType.Data,
                        Text = r < 0 ? (columns[c].Caption ?? columns[c].Name ?? "") : columns[c].Text(grid, r)
                    };
                    if (RenderBrick != null) RenderBrick(this, e);
                    line[c] = e.Text;
                }
                list.Add(line);
            }
            return list;
        }

        /// <summary>
        /// The file is an Excel 2003 XML spreadsheet with every cell typed as text, though it is
        /// named .xls; DevExpress writes a binary XLS workbook that keeps cell types and styles.
        /// </summary>
        public void WriteXlsToResponse(string fileName)
        {
            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n");
            sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            sb.Append("<Worksheet ss:Name=\"Sheet1\"><Table>");
            foreach (var line in Cells())
            {
                sb.Append("<Row>");
                foreach (var cell in line)
                    sb.Append("<Cell><Data ss:Type=\"String\">").Append(HttpUtility.HtmlEncode(cell)).Append("</Data></Cell>");
                sb.Append("</Row>");
            }
            sb.Append("</Table></Worksheet></Workbook>");
            Send(Encoding.UTF8.GetBytes(sb.ToString()), "application/vnd.ms-excel", fileName + ".xls");
        }

        /// <summary>
        /// Each row becomes one plain text line with its cells joined by " | "; the BrickStyle set
        /// in RenderBrick, MaxColumnWidth, the header's left and right parts and the fonts go
        /// unused, while DevExpress lays out a styled table.
        /// </summary>
        public void WritePdfToResponse(string fileName)
        {
            var lines = new List<string>();
            if (!string.IsNullOrEmpty(PageHeader.Center)) lines.Add(PageHeader.Center);
            foreach (var line in Cells()) lines.Add(string.Join(" | ", line));
            int pages = (lines.Count + 3) / 50 + 1;
            // Footer parts are printed once after the last row, and the page placeholder becomes
            // the total over itself; DevExpress prints the footer on every page with that page's
            // number.
            foreach (var s in new[] { PageFooter.Left, PageFooter.Center, PageFooter.Right })
                if (!string.IsNullOrEmpty(s))
                    lines.Add(s.Replace("[Date Printed]", DateTime.Now.ToShortDateString()).Replace("[Page # of Pages #]", pages + "/" + pages));
            Send(Pdf(lines), "application/pdf", fileName + ".pdf");
        }

        /// <summary>A PDF of text lines, 50 lines a page, in the standard Helvetica font.</summary>
        private static byte[] Pdf(List<string> lines)
        {
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kids = new List<string>();
            for (int start = 0; start < Math.Max(lines.Count, 1); start += 50)
            {
                var text = new StringBuilder("BT /F1 9 Tf 40 800 Td 14 TL\n");
                for (int i = start; i < Math.Min(start + 50, lines.Count); i++)
                    text.Append('(').Append(lines[i].Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                text.Append("ET");
                objects.Add("<< /Length " + PdfFile.Latin.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objects.Count + " 0 R >>");
                kids.Add(objects.Count + " 0 R");
            }
            return PdfFile.Build(objects, kids);
        }

        private void Send(byte[] data, string contentType, string file)
        {
            var response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = contentType;
            response.AddHeader("Content-Disposition", "attachment; filename=" + file);
            response.BinaryWrite(data);
            response.Flush();
            response.SuppressContent = true;
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
    }
}
