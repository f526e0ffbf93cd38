// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI.XtraReport, DevExpress.XtraReports.Parameters.Parameter):
// a report of a title, parameter lines under it, a table of the rows of a DataTable under column captions and lines at
// its end, cut into pages of RowsPerPage rows; it renders a page as HTML for the web viewer and exports to PDF, XLS
// (Excel 2003 XML), text and HTML.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;

namespace DevExpress.XtraReports.Parameters
{
    /// <summary>A value shown under the report's title as "Description: Value".</summary>
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
        /// <summary>
        /// Here Visible decides whether the parameter's line is printed under the title; in
        /// DevExpress it decides whether the parameter appears in the preview's parameters panel,
        /// and a value is printed only where a report control is bound to it.
        /// </summary>
        public bool Visible { get; set; } = true;
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraReports.Parameters;

    /// <summary>A column of the report's table: the DataTable column it prints, its caption and an optional format ("{0:HH:mm}").</summary>
    public class ReportColumn
    {
        public ReportColumn(string fieldName, string caption, string formatString = null)
        {
            FieldName = fieldName;
            Caption = caption;
            FormatString = formatString;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string FormatString { get; set; }
    }

    public class XtraReport : Component
    {
        /// <summary>The title.</summary>
        public string DisplayName { get; set; }
        /// <summary>A DataTable (or a DataSet, whose first table is printed).</summary>
        public object DataSource { get; set; }
        /// <summary>The columns printed; none prints every column of the table under its name.</summary>
        public List<ReportColumn> Columns { get; } = new List<ReportColumn>();
        public List<Parameter> Parameters { get; } = new List<Parameter>();
        /// <summary>Lines printed after the table (totals).</summary>
        public List<string> FooterLines { get; } = new List<string>();
        public int RowsPerPage { get; set; } = 30;

        private DataTable Table
        {
            get
            {
                var set = DataSource as DataSet;
                // A DataSet gives only its first table, and an empty one gives none; XtraReport
                // picks the table of a DataSet by its DataMember.
                return set != null ? (set.Tables.Count > 0 ? set.Tables[0] : null) : DataSource as DataTable;
            }
        }

        private List<ReportColumn> PrintedColumns()
        {
            if (Columns.Count > 0 || Table == null) return Columns.Where(c => Table == null || Table.Columns.Contains(c.FieldName)).ToList();
            return Table.Columns.Cast<DataColumn>().Select(c => new ReportColumn(c.ColumnName, c.ColumnName)).ToList();
        }

        private List<string> Captions() { return PrintedColumns().Select(c => c.Caption ?? c.FieldName).ToList(); }

        /// <summary>The table's rows as text, row by row, column by column.</summary>
        private List<string[]> Rows()
        {
            var columns = PrintedColumns();
            var rows = new List<string[]>();
            if (Table == null) return rows;
            foreach (DataRow row in Table.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                rows.Add(columns.Select(c => Format(row[c.FieldName], c.FormatString)).ToArray());
            }
            return rows;
        }

        private static string Format(object value, string format)
        {
            if (value == null || value == DBNull.Value) return "";
            return string.IsNullOrEmpty(format) ? Convert.ToString(value) : string.Format(format, value);
        }

        private List<string> ParameterLines()
        {
            return Parameters.Where(p => p.Visible && p.Value != null && Convert.ToString(p.Value) != "")
                .Select(p => string.IsNullOrEmpty(p.Description) ? Convert.ToString(p.Value) : p.Description + ": " + p.Value).ToList();
        }

        public int PageCount
        {
            // Pages are counted by rows alone: with RowsPerPage 30, 61 rows give (61 + 29) / 30 =
            // 3 pages, and no rows still give 1; DevExpress breaks pages by the height of the
            // printed bands.
            get { return Math.Max(1, (Rows().Count + RowsPerPage - 1) / RowsPerPage); }
        }

        /// <summary>The first page (from 'from' on, wrapping round) whose rows contain text; -1 when none does.</summary>
        public int FindPage(string text, int from)
        {
            var rows = Rows();
            int pages = PageCount;
            for (int k = 0; k < pages; k++)
            {
                int page = (from + k) % pages;
                if (rows.Skip(page * RowsPerPage).Take(RowsPerPage).Any(r => r.Any(c => c.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)))
                    return page;
            }
            return -1;
        }

        /// <summary>One page as HTML (page &lt; 0: every page); the text searched for is marked.</summary>
        public string ToHtml(int page, string search)
        {
            var rows = Rows();
            var sb = new StringBuilder("<div class=\"xrReport\">");
            sb.Append("<h2>").Append(Mark(DisplayName, search)).Append("</h2>");
            foreach (var line in ParameterLines()) sb.Append("<div>").Append(Mark(line, search)).Append("</div>");
            sb.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\"><tr>");
            foreach (var caption in Captions()) sb.Append("<th>").Append(HttpUtility.HtmlEncode(caption)).Append("</th>");
            sb.Append("</tr>");
            foreach (var row in page < 0 ? rows : rows.Skip(page * RowsPerPage).Take(RowsPerPage))
            {
                sb.Append("<tr>");
                foreach (var cell in row) sb.Append("<td>").Append(Mark(cell, search)).Append("</td>");
                sb.Append("</tr>");
            }
            sb.Append("</table>");
            if (page < 0 || page >= PageCount - 1)
                foreach (var line in FooterLines) sb.Append("<div>").Append(Mark(line, search)).Append("</div>");
            return sb.Append("</div>").ToString();
        }

        private static string Mark(string text, string search)
        {
            string html = HttpUtility.HtmlEncode(text ?? "");
            if (string.IsNullOrEmpty(search)) return html;
            string key = HttpUtility.HtmlEncode(search);
            var sb = new StringBuilder();
            int at = 0, i;
            while ((i = html.IndexOf(key, at, StringComparison.CurrentCultureIgnoreCase)) >= 0)
            {
                sb.Append(html, at, i - at).Append("<mark>").Append(html, i, key.Length).Append("</mark>");
                at = i + key.Length;
            }
            return sb.Append(html.Substring(at)).ToString();
        }

        public void ExportToHtml(Stream stream)
        {
            Write(stream, "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode(DisplayName) + "</title></head><body>" + ToHtml(-1, null) + "</body></html>", Encoding.UTF8);
        }

        /// <summary>Tab-separated text: the title, the parameters, the captions, the rows and the footer.</summary>
        public void ExportToText(Stream stream)
        {
            var lines = new List<string> { DisplayName ?? "" };
            lines.AddRange(ParameterLines());
            lines.Add(string.Join("\t", Captions()));
            lines.AddRange(Rows().Select(r => string.Join("\t", r)));
            lines.AddRange(FooterLines);
            Write(stream, string.Join("\r\n", lines) + "\r\n", Encoding.UTF8);
        }

        /// <summary>An Excel 2003 XML workbook of one sheet; cells of numeric columns are numbers.</summary>
        public void ExportToXls(Stream stream)
        {
            // DevExpress writes a binary .xls workbook here, not XML text.
            var sb = new StringBuilder("<?xml version=\"1.0\"?>\n<?mso-application progid=\"Excel.Sheet\"?>\n");
            sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            sb.Append("<Worksheet ss:Name=\"Report\"><Table>");
            Action<IEnumerable<string>, Func<int, bool>> row = (cells, number) =>
            {
                sb.Append("<Row>");
                int c = 0;
                foreach (var cell in cells)
                {
                    bool isNumber = number(c++) && double.TryParse(cell, out _);
                    sb.Append("<Cell><Data ss:Type=\"").Append(isNumber ? "Number" : "String").Append("\">").Append(HttpUtility.HtmlEncode(cell)).Append("</Data></Cell>");
                }
                sb.Append("</Row>");
            };
            var columns = PrintedColumns();
            Func<int, bool> numeric = c => Table != null && IsNumeric(Table.Columns[columns[c].FieldName].DataType);
            row(new[] { DisplayName ?? "" }, c => false);
            foreach (var line in ParameterLines()) row(new[] { line }, c => false);
            row(Captions(), c => false);
            foreach (var r in Rows()) row(r, numeric);
            foreach (var line in FooterLines) row(new[] { line }, c => false);
            sb.Append("</Table></Worksheet></Workbook>");
            Write(stream, sb.ToString(), Encoding.UTF8);
        }

        private static bool IsNumeric(Type type)
        {
            return type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(decimal) || type == typeof(double) || type == typeof(float);
        }

        public void ExportToPdf(Stream stream) { ExportToPdf(stream, -1); }

        public void ExportToPdf(string path) { using (var file = File.Create(path)) ExportToPdf(file); }

        public void ExportToXls(string path) { using (var file = File.Create(path)) ExportToXls(file); }

        /// <summary>A PDF of every page (page &lt; 0) or of one: Helvetica, A4, landscape when the table is too wide for portrait.</summary>
        public void ExportToPdf(Stream stream, int page)
        {
            var captions = Captions();
            var rows = Rows();
            int[] chars = new int[captions.Count];
            foreach (var r in new[] { captions.ToArray() }.Concat(rows))
                for (int c = 0; c < r.Length; c++) chars[c] = Math.Max(chars[c], Math.Min(40, r[c].Length));
            double size = 9, charWidth = 0.55, padding = 6;
            Func<double, double> width = s => chars.Sum() * charWidth * s + padding * chars.Length;
            bool landscape = width(size) > 595 - 60;
            double pageWidth = landscape ? 842 : 595, pageHeight = landscape ? 595 : 842;
            if (width(size) > pageWidth - 60) size = Math.Max(4, (pageWidth - 60 - padding * chars.Length) / (chars.Sum() * charWidth));

            // Helvetica is named, not embedded; DevExpress embeds the fonts the report uses in its
            // PDF export.
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null,
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>" };
            var kids = new List<string>();
            int pages = PageCount;
            for (int p = 0; p < pages; p++)
            {
                if (page >= 0 && p != page) continue;
                var text = new StringBuilder();
                double y = pageHeight - 40;
                Text(text, "F2", 14, 30, y, DisplayName);
                y -= 20;
                foreach (var line in ParameterLines()) { Text(text, "F1", 9, 30, y, line); y -= 13; }
                y -= 6;
                Action<string[], string> tableRow = (cells, font) =>
                {
                    double x = 30;
                    for (int c = 0; c < cells.Length; c++)
                    {
                        // Cells over 40 characters are cut to their first 38 followed by ".."; a
                        // DevExpress report prints a cell's text as its size and word-wrap
                        // settings allow.
                        Text(text, font, size, x, y, cells[c].Length > 40 ? cells[c].Substring(0, 38) + ".." : cells[c]);
                        x += chars[c] * charWidth * size + padding;
                    }
                    y -= size * 1.5;
                };
                tableRow(captions.ToArray(), "F2");
                text.Append("30 ").Append(Num(y + size)).Append(" m ").Append(Num(30 + width(size))).Append(' ').Append(Num(y + size)).Append(" l S\n");
                foreach (var r in rows.Skip(p * RowsPerPage).Take(RowsPerPage)) tableRow(r, "F1");
                if (p == pages - 1)
                {
                    y -= 6;
                    foreach (var line in FooterLines) { Text(text, "F2", 9, 30, y, line); y -= 13; }
                }
                Text(text, "F1", 8, pageWidth - 70, 20, (p + 1) + " / " + pages);
                objects.Add("<< /Length " + PdfFile.Latin.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "endstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + pageWidth + " " + pageHeight + "] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + objects.Count + " 0 R >>");
                kids.Add(objects.Count + " 0 R");
            }
            byte[] file = PdfFile.Build(objects, kids);
            stream.Write(file, 0, file.Length);
        }

        private static string Num(double d) { return d.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture); }

        private static void Text(StringBuilder sb, string font, double size, double x, double y, string s)
        {
            s = (s ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
            sb.Append("BT /").Append(font).Append(' ').Append(Num(size)).Append(" Tf ").Append(Num(x)).Append(' ').Append(Num(y)).Append(" Td (").Append(s).Append(") Tj ET\n");
        }

        private static void Write(Stream stream, string text, Encoding encoding)
        {
            var bytes = encoding.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
