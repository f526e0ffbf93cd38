using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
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

    // The page's file box and its Load button posted as the browser does, on the page got anew.
    HttpResponseMessage Upload(PortalClient browser, string path, byte[] file)
    {
        browser.Get(path);
        return browser.Upload(path, new Dictionary<string, string> { { P + "ButtonUploadDocument", "" } }, P + "FileUploadDocument", "employees.xlsx", file);
    }

    // The page's template, with the cells of row written in its second row when given, uploaded and imported.
    string Import(PortalClient browser, string path, params object[] row)
    {
        browser.Get(path);
        var template = Download(browser, browser.Post(path, new Dictionary<string, string> { { P + "ASPxButtonExportTemplate", "" } }));
        for (int c = 0; c < row.Length; c++) template.Cell(2, c + 1).Value = row[c];
        Upload(browser, path, Save(template));
        return browser.Text(browser.Post(path, new Dictionary<string, string> {
            { P + "ASPxGridView1$sel", "1" }, { P + "ASPxCheckBoxAddEmployee", "on" }, { P + "ButtonImport", "" } }));
    }

    // The value a check box of the page posts for the item (list) or the grid row (tr) that shows text.
    static string Pick(string page, string text)
    {
        return Regex.Match(page, "value=\"(\\d+)\" />(?:(?!</tr>|<br).)*?" + text + "<", RegexOptions.Singleline).Groups[1].Value;
    }

    // The person shown as name sent to (or deleted from) a new v2 terminal from the sync page; what the push server then gives the terminal.
    string Sync(PortalClient browser, string path, string name, bool delete)
    {
        string serial = "G5" + Regex.Replace(name, "\\W", "");
        site.Sql("INSERT INTO Devices (idDevices, name, serialNumber, type, isAdms, updatedAt) VALUES (UUID(), '" + serial + "', '" + serial + "', 'ef7d0dac-8a14-409a-9ea6-55cbafc80aa2', 1, NOW())");
        var server = site.StartPushServer();
        try
        {
            string page = browser.Text(browser.Get(path));
            var fields = new Dictionary<string, string> { { P + "ASPxDropDownEdit1$listBox", Pick(page, serial) }, { P + "ASPxGridView1$sel", Pick(page, name) }, { P + "Button1", "" } };
            if (delete) fields[P + "ASPxCheckBoxDelete"] = "on";
            Assert.Contains("AlertSuccess(", browser.Text(browser.Post(path, fields)));
            PushServerFixture.Send(server.Port, "GET /iclock/cdata?SN=" + serial + "&options=all&pushver=2.4.1");
            return PushServerFixture.Send(server.Port, "GET /iclock/getrequest?SN=" + serial);
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void TemplateFilledInIsImportedAndItsEmployeeListed()
    {
        var browser = site.Administrator();
        Assert.Contains("AlertSuccess(", Import(browser, "IntegrationExcel.aspx", 701, "Ana Excel"));
        Assert.Contains("Ana Excel", browser.Text(browser.Get("EmployeesDeviceSync.aspx")));
    }

    [Fact]
    public void LcTemplateFilledInAtItsOwnColumnsIsImported()
    {
        var browser = site.Administrator();
        Assert.Contains("AlertSuccess(", Import(browser, "Private/IntegrationExcelLC.aspx", "", 702, "Rui Lc"));
        Assert.Contains("Rui Lc", browser.Text(browser.Get("EmployeesDeviceSync.aspx")));
    }

    [Fact]
    public void ExportHoldsTheImportedEmployees()
    {
        var browser = site.Administrator();
        Import(browser, "IntegrationExcel.aspx", 703, "Eva Export");
        browser.Get("Employees/AddNewEmployee.aspx");
        browser.Post("Employees/AddNewEmployee.aspx", PortalClient.Fields("ASPxTextBoxNumber", "706", "ASPxTextBoxName", "Rui Record", "ASPxRadioButtonListGender", "0",
            "ASPxPageControl1$ASPxComboBoxRoles", "0", "ASPxPageControl1$ASPxTextBoxPin", "4321", "ButtonSave", ""));
        foreach (string path in new[] { "IntegrationExcel.aspx", "Private/IntegrationExcelLC.aspx" })
        {
            browser.Get(path);
            var sheet = Download(browser, browser.Post(path, new Dictionary<string, string> { { P + "ASPxButtonExportCurrentExcel", "" } }));
            Assert.Contains(sheet.RowsUsed(), r => r.Cell(1).GetString() == "703" && r.Cell(2).GetString() == "Eva Export");
            Assert.Contains(sheet.RowsUsed(), r => r.Cell(1).GetString() == "706" && r.Cell(2).GetString() == "Rui Record");
            Assert.DoesNotContain(sheet.CellsUsed(), c => c.GetString() == "4321");
        }
    }

    [Fact]
    public void TemplateWithoutEmployeesIsRefused()
    {
        string answer = Import(site.Administrator(), "IntegrationExcel.aspx");
        Assert.Contains("AlertError(\"<div>Não existem utilizadores para importar", answer);
    }

    [Fact]
    public void LicenceNumberOfUsersReachedStopsTheImport()
    {
        site.Sql("INSERT INTO Employees (idEmployees, number, name) VALUES (UUID(), 704, 'Licence')");
        string answer = Import(site.Administrator("", 1), "Private/IntegrationExcelLC.aspx", "", 705, "Over Limit");
        Assert.Contains("só suporta 1 colaboradores", answer);
        Assert.Equal(0, site.Query("SELECT idEmployees FROM Employees WHERE number = 705").Rows.Count);
    }

    [Fact]
    public void EmployeeSentFromThePageReachesTheTerminal()
    {
        site.Sql("INSERT INTO Employees (idEmployees, number, name) VALUES (UUID(), 11, 'Rui Sync')");
        Assert.Contains("DATA UPDATE USERINFO PIN=11\tName=Rui Sync", Sync(site.Administrator(), "EmployeesDeviceSync.aspx", "Rui Sync", false));
    }

    [Fact]
    public void EmployeeDeletedFromThePageIsDeletedFromTheTerminal()
    {
        site.Sql("INSERT INTO Employees (idEmployees, number, name) VALUES (UUID(), 12, 'Ida Sync')");
        Assert.Contains("DELETE USERINFO PIN=12", Sync(site.Administrator(), "EmployeesDeviceSync.aspx", "Ida Sync", true));
    }

    [Fact]
    public void VisitorSentFromThePageReachesTheTerminal()
    {
        site.Sql("INSERT INTO Visitors (idVisitors, number, name) VALUES (UUID(), 13, 'Vera Visit')");
        Assert.Contains("DATA UPDATE USERINFO PIN=13\tName=Vera Visit", Sync(site.Administrator("Visitors"), "Visitors/VisitorsDeviceSync.aspx", "Vera Visit", false));
    }

    [Fact]
    public void VisitorSentToOneDoorOfAnInBioGetsThatDoorOnly()
    {
        string id = System.Guid.NewGuid().ToString();
        site.Sql("INSERT INTO Devices (idDevices, name, serialNumber, type, isAdms, updatedAt) VALUES ('" + id + "', 'G5Doors', 'G5Doors', '304014cd-fdd7-4996-ad41-fdcd0e1455f0', 1, NOW());" +
                 "INSERT INTO DevicesInbioConfigurations VALUES ('" + id + "', 1, 'Door 1'), ('" + id + "', 2, 'Door 10'); INSERT INTO Visitors (idVisitors, number, name) VALUES (UUID(), 18, 'Dora Door')");
        var browser = site.Administrator("Visitors");
        string page = browser.Text(browser.Get("Visitors/VisitorsDeviceSync.aspx"));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Visitors/VisitorsDeviceSync.aspx", new Dictionary<string, string> {
            { P + "ASPxDropDownEdit1$listBox", Pick(page, "G5Doors - Door 10") }, { P + "ASPxGridView1$sel", Pick(page, "Dora Door") }, { P + "Button1", "" } })));
        Assert.Equal("2", site.Query("SELECT parameters FROM CommandsDevices WHERE idDevices = '" + id + "'").Rows[0][0].ToString().Split('|')[7]);
    }

    [Fact]
    public void VisitorsSyncWithoutTheModuleIsRefused()
    {
        var browser = site.Administrator();
        Assert.Contains("AlertWarning(\"<div>Módulo não adquirido", browser.Text(browser.Get("Visitors/VisitorsDeviceSync.aspx")));
    }

    [Fact]
    public void SyncPagesExportTheirListsToXlsAndPdf()
    {
        site.Sql("INSERT INTO Employees (idEmployees, number, name) VALUES (UUID(), 14, 'Xana Export'); INSERT INTO Visitors (idVisitors, number, name) VALUES (UUID(), 15, 'Xavi Export')");
        var browser = site.Administrator("Visitors");
        foreach (string[] page in new[] { new[] { "EmployeesDeviceSync.aspx", "Xana Export" }, new[] { "Visitors/VisitorsDeviceSync.aspx", "Xavi Export" } })
        {
            browser.Get(page[0]);
            var sheet = Download(browser, browser.Post(page[0], new Dictionary<string, string> { { P + "ImageButtonXLS.x", "1" }, { P + "ImageButtonXLS.y", "1" } }));
            Assert.Contains(sheet.RowsUsed(), r => r.Cell(2).GetString() == page[1]);
            browser.Get(page[0]);
            var pdf = browser.Post(page[0], new Dictionary<string, string> { { P + "btnExport$ImageButtonPDF.x", "1" }, { P + "btnExport$ImageButtonPDF.y", "1" } });
            Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
            Assert.Contains(page[1], browser.Text(pdf));
        }
    }

    [Fact]
    public void ConsultListsTheEmployeesOfTheChosenDepartment()
    {
        site.Sql("INSERT INTO Departments (idDepartment, idFather, name) VALUES ('d5a00000-0000-0000-0000-000000000016', '623e6c22-5f51-469d-851e-818b95d5bf33', 'Depot');" +
                 "INSERT INTO Employees (idEmployees, number, name) VALUES (UUID(), 17, 'Nuno Fora')");
        var browser = site.Administrator();
        Import(browser, "IntegrationExcel.aspx", 16, "Dina Depot", "", "", "", "", "Depot");
        Assert.Contains("Nuno Fora", browser.Text(browser.Get("EmployeesDeviceSync.aspx")));
        string answer = browser.Text(browser.Post("EmployeesDeviceSync.aspx", new Dictionary<string, string> {
            { P + "ddNodes$TreeDeps", "d5a00000-0000-0000-0000-000000000016" }, { P + "ASPxButtonConsult", "" } }));
        Assert.Contains("<td>16</td><td>Dina Depot</td>", answer);
        Assert.DoesNotContain("Nuno Fora", answer);
    }

    [Fact]
    public void MenuLeadsToThePages()
    {
        var browser = site.Administrator();
        string home = browser.Text(browser.Get("Common/Dashboard.aspx"));
        foreach (string link in new[] { "/IntegrationExcel.aspx\">Integração Excel<", "/Private/IntegrationExcelLC.aspx\">", "/EmployeesDeviceSync.aspx\">", "/Visitors/VisitorsDeviceSync.aspx\">" })
            Assert.Contains(link, WebUtility.HtmlDecode(home));
    }
}
