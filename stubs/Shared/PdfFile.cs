// Part of the DevExpress stand-ins (built into stubs/DevExpress.Web for the grid exporter and into
// stubs/DevExpress.XtraReports for the reports): writes a PDF file from its objects, with the cross-reference table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

internal static class PdfFile
{
    /// <summary>The encoding of the text in the files (Helvetica's WinAnsiEncoding).</summary>
    internal static readonly Encoding Latin = Encoding.GetEncoding(1252);

    /// <summary>
    /// The file of objects (object 1 the catalog, object 2 left for the page tree, which is made from kids: the
    /// references of the page objects).
    /// </summary>
    internal static byte[] Build(List<string> objects, List<string> kids)
    {
        objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + kids.Count + " >>";
        var ms = new MemoryStream();
        var offsets = new List<long>();
        Action<string> write = s => { var b = Latin.GetBytes(s); ms.Write(b, 0, b.Length); };
        write("%PDF-1.4\n");
        for (int i = 0; i < objects.Count; i++)
        {
            offsets.Add(ms.Length);
            write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
        }
        long xref = ms.Length;
        write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
        foreach (var o in offsets) write(o.ToString("0000000000") + " 00000 n \n");
        write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
        return ms.ToArray();
    }
}
