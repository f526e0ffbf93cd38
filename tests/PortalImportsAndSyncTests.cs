using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using Xunit;

// The Excel imports (IntegrationExcel, Private/IntegrationExcelLC) and the synchronisation of employees and visitors with
// the devices (EmployeesDeviceSync, Visitors/VisitorsDeviceSync), worked as a user does through the web-server stand-in.
public class PortalImportsAndSyncTests : IClassFixture<PortalSite>
{
    const string P = "ctl00$ContentPlaceHolder1$";
    readonly PortalSite site;

    public PortalImportsAndSyncTests(PortalSite site)
    {
        this.site = site;
    }

    // The file the page opens (window.open) after an export, as the workbook's first sheet.
    static IXLWorksheet Download(PortalClient browser, HttpResponseMessage answer)
    {
        string url = Regex.Match(browser.Text(answer), @"window\.open\('([^']+)'").Groups[1].Value;
        return new XLWorkbook(browser.Get(url).Content.ReadAsStreamAsync().Result).Worksheet(1);
    }

    static byte[] Save(IXLWorksheet sheet)
    {
        var file = new MemoryStream();
        sheet.Workbook.SaveAs(file);
        return file.ToArray();
    }

    // The page's file box and its Load button posted as the browser does: multipart, with the hidden fields of page.
    HttpResponseMessage Upload(PortalClient browser, string path, string page, byte[] file)
    {
        var form = new MultipartFormDataContent();
        foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            form.Add(new StringContent(WebUtility.HtmlDecode(m.Groups[2].Value)), m.Groups[1].Value);
        form.Add(new StringContent(""), P + "ButtonUploadDocument");
        form.Add(new ByteArrayContent(file), P + "FileUploadDocument", "employees.xlsx");
        var flags = BindingFlags.NonPublic | BindingFlags.Instance;
        var answer = ((HttpClient)typeof(PortalClient).GetField("http", flags).GetValue(browser)).PostAsync(site.Url + path, form).Result;
        return (HttpResponseMessage)typeof(PortalClient).GetMethod("Keep", flags).Invoke(browser, new object[] { answer });
    }

    // The template of the page with one employee written at the columns of its import, uploaded and imported.
    string Import(PortalClient browser, string path, int numberColumn, int number, string name)
    {
        string page = browser.Text(browser.Get(path));
        var template = Download(browser, browser.Post(path, new Dictionary<string, string> { { P + "ASPxButtonExportTemplate", "" } }));
        template.Cell(2, numberColumn).Value = number;
        template.Cell(2, numberColumn + 1).Value = name;
        Assert.Contains(name, browser.Text(Upload(browser, path, page, Save(template))));
        return browser.Text(browser.Post(path, new Dictionary<string, string> {
            { P + "ASPxGridView1$sel", "1" }, { P + "ASPxCheckBoxAddEmployee", "on" }, { P + "ButtonImport", "" } }));
    }

    [Fact]
    public void TemplateFilledInIsImportedAndItsEmployeeListed()
    {
        var browser = site.Administrator();
        Assert.Contains("AlertSuccess(", Import(browser, "IntegrationExcel.aspx", 1, 701, "Ana Excel"));
        Assert.Contains("Ana Excel", browser.Text(browser.Get("EmployeesDeviceSync.aspx")));
    }

    [Fact]
    public void LcTemplateFilledInAtItsOwnColumnsIsImported()
    {
        var browser = site.Administrator();
        Assert.Contains("AlertSuccess(", Import(browser, "Private/IntegrationExcelLC.aspx", 2, 702, "Rui Lc"));
        Assert.Contains("Rui Lc", browser.Text(browser.Get("EmployeesDeviceSync.aspx")));
    }

    [Fact]
    public void ExportHoldsTheImportedEmployees()
    {
        var browser = site.Administrator();
        Import(browser, "IntegrationExcel.aspx", 1, 703, "Eva Export");
        foreach (string path in new[] { "IntegrationExcel.aspx", "Private/IntegrationExcelLC.aspx" })
        {
            browser.Get(path);
            var sheet = Download(browser, browser.Post(path, new Dictionary<string, string> { { P + "ASPxButtonExportCurrentExcel", "" } }));
            Assert.Contains(sheet.RowsUsed(), r => r.Cell(1).GetString() == "703" && r.Cell(2).GetString() == "Eva Export");
        }
    }
}
