using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;
using static PortalClient;

// The configuration, services, news and warnings pages (Configurations/Configuration, Service, AddService,
// News/ListNews, AddEditNews, Warnings/EditWarning, AddWarning), each job as a user's requests through the web-server stand-in.
public class PortalConfigurationTests : IClassFixture<PortalSite>
{
    readonly PortalSite site;

    public PortalConfigurationTests(PortalSite site)
    {
        this.site = site;
    }

    static string F(string id)
    {
        return "ctl00$ContentPlaceHolder1$" + id;
    }

    // Presses the image button of the grid row that shows text; a confirmed button adds the "yes" its Confirm(...) gives.
    static Dictionary<string, string> Press(string page, string text, string button)
    {
        string row = Regex.Match(page, "<tr>(?:(?!</tr>).)*" + Regex.Escape(text) + ".*?</tr>", RegexOptions.Singleline).Value;
        var input = Regex.Match(row, "<input[^>]*name=\"([^\"]*\\$" + button + ")\"[^>]*>");
        var fields = new Dictionary<string, string> { { input.Groups[1].Value + ".x", "1" }, { input.Groups[1].Value + ".y", "1" } };
        var confirm = Regex.Match(input.Value, "Confirm\\(&quot;.*?&quot;, &quot;(.*?)&quot;\\)");
        if (confirm.Success) fields["confirm_value"] = WebUtility.HtmlDecode(confirm.Groups[1].Value);
        return fields;
    }

    // The file the page opened with window.open(url), as the browser gets it.
    byte[] Opened(PortalClient browser, HttpResponseMessage answer)
    {
        string url = Regex.Match(browser.Text(answer), "window.open\\('([^']*)'").Groups[1].Value;
        // The test module's session has no PortalUrl (FormLogin sets it on a session it makes itself): then the url is the site's.
        var file = browser.Get(url.StartsWith(site.Url) ? url.Substring(site.Url.Length) : url);
        Assert.Equal(HttpStatusCode.OK, file.StatusCode);
        return file.Content.ReadAsByteArrayAsync().Result;
    }

    static string Workbook(byte[] xlsx)
    {
        using (var zip = new ZipArchive(new MemoryStream(xlsx)))
            return string.Concat(zip.Entries.Select(e => new StreamReader(e.Open()).ReadToEnd()));
    }

    HttpResponseMessage Upload(PortalClient browser, string path, string container, string fileName, byte[] bytes)
    {
        return browser.Upload(path, new Dictionary<string, string> { { F(container + "btnUpload"), "" } }, F(container + "FileUpload1"), fileName, bytes);
    }

    [Fact]
    public void SavedParametersAreReadBackOnTheNextVisit()
    {
        var browser = site.Administrator();
        browser.Get("Configurations/Configuration.aspx");
        var saved = browser.Post("Configurations/Configuration.aspx", Fields("ASPxPageControl1$ASPxTextBoxCompanyName", "ACME Lda",
            "ASPxPageControl1$ASPxTextBoxSendServerEmails", "smtp.acme.test", "ASPxPageControl1$ASPxSpinEditPortSend", "587", "ASPxPageControl1$ASPxCheckBoxSslSend", "on", "ButtonSave", ""));
        Assert.Contains("AlertSuccess(", browser.Text(saved));

        string page = browser.Text(site.Administrator().Get("Configurations/Configuration.aspx"));
        Assert.Contains("value=\"ACME Lda\"", page);
        Assert.Contains("value=\"smtp.acme.test\"", page);
        Assert.Contains("value=\"587\"", page);
        Assert.Matches("id=\"ctl00_ContentPlaceHolder1_ASPxPageControl1_ASPxCheckBoxSslSend\"[^>]*checked", page);
    }

    [Fact]
    public void UploadedLogoIsShownOnTheNextVisit()
    {
        var png = new MemoryStream();
        using (var logo = new Bitmap(3, 2)) { logo.SetPixel(1, 1, Color.Red); logo.Save(png, System.Drawing.Imaging.ImageFormat.Png); }
        var browser = site.Administrator();
        browser.Get("Configurations/Configuration.aspx");
        Assert.Equal(HttpStatusCode.OK, Upload(browser, "Configurations/Configuration.aspx", "ASPxPageControl1$", "acme.png", png.ToArray()).StatusCode);
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Configurations/Configuration.aspx", Fields("ButtonSave", ""))));

        string next = browser.Text(site.Administrator().Get("Configurations/Configuration.aspx"));
        string src = Regex.Match(next, "id=\"ctl00_ContentPlaceHolder1_ASPxPageControl1_ASPxImagePhoto\" src=\"../([^\"]*\\.png)\"").Groups[1].Value;
        using (var shown = new Bitmap(new MemoryStream(browser.Get(src).Content.ReadAsByteArrayAsync().Result)))
            Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(1, 1).ToArgb());
    }

    [Fact]
    public void ParametersAreShownWhenTheStoredLogoIsUnreadable()
    {
        Directory.CreateDirectory(Path.Combine(site.Root, "images"));
        File.WriteAllText(Path.Combine(site.Root, "images", "broken.png"), "not a picture");
        site.Sql("UPDATE Parameters SET value = 'broken.png' WHERE name = 'companyLogo'; UPDATE Parameters SET value = 'Acme Lda' WHERE name = 'companyName'");
        var browser = site.Administrator();
        Assert.Contains("value=\"Acme Lda\"", browser.Text(browser.Get("Configurations/Configuration.aspx")));
    }

    [Fact]
    public void TestEmailQueuesNothing()
    {
        var browser = site.Administrator();
        browser.Get("Configurations/Configuration.aspx");
        var answer = browser.Post("Configurations/Configuration.aspx", Fields("ASPxPageControl1$ASPxTextBoxEmailTest", "it@acme.test", "ASPxPageControl1$ASPxButtonTestSendEmail", ""));
        Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
        Assert.Equal(0, site.Query("SELECT * FROM AlertsEmail WHERE destination = 'it@acme.test'").Rows.Count);
    }

    [Fact]
    public void ServicesAreListedExportedAndDeleted()
    {
        site.Sql("INSERT INTO CloudService (idCloudService, idCloudServiceType, name, time, date, active, `repeat`, daysToRepeat, numberDaysBack) " +
                 "VALUES ('c1000000-0000-0000-0000-000000000001', '5b8e2c40-7d1a-4f63-9c2e-000000000001', 'Night import', '02:00', NOW(), 1, 1, '2;6;', 4)");
        var browser = site.Administrator();
        string list = browser.Text(browser.Get("Configurations/Service.aspx"));
        Assert.Contains(AccessLogic.Resources.Localization.Resx.ResourceManager.GetString("Friday", new System.Globalization.CultureInfo("pt-PT")), list);
        Assert.Contains("Night import", Workbook(Opened(browser, browser.Post("Configurations/Service.aspx", Fields("ImageButtonXLS.x", "1", "ImageButtonXLS.y", "1")))));

        list = browser.Text(browser.Get("Configurations/Service.aspx"));
        Assert.EndsWith("/Configurations/AddService.aspx?idService=c1000000-0000-0000-0000-000000000001",
            browser.Post("Configurations/Service.aspx", Press(list, "Night import", "ImageEditBreakType")).Headers.Location.ToString());
        browser.Get("Configurations/Service.aspx");
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Configurations/Service.aspx", Press(list, "Night import", "ImageDeleteDepartment"))));
        Assert.Equal(0, site.Query("SELECT * FROM CloudService WHERE name = 'Night import'").Rows.Count);
    }

    [Fact]
    public void ServiceIsAdded()
    {
        var browser = site.Administrator();
        browser.Get("Configurations/AddService.aspx");
        var added = browser.Post("Configurations/AddService.aspx", Fields("ASPxTextBox1", "Attendance", "ASPxComboBoxType", "1", "ASPxTimeEditDuration", "08:30",
            "ASPxDateEditDate", "2026-02-01", "ASPxCheckBoxAtive", "on", "ASPxSpinEditNumberDays", "3", "ButtonSave", ""));
        Assert.Contains("AlertSuccess(", browser.Text(added));
        var row = site.Query("SELECT * FROM CloudService WHERE name = 'Attendance'").Rows[0];
        Assert.Equal(new object[] { "5b8e2c40-7d1a-4f63-9c2e-000000000002", "08:30", 1, 0, "1;2;3;4;5;6;7;", 3 },
            new[] { row["idCloudServiceType"], row["time"], row["active"], row["repeat"], row["daysToRepeat"], row["numberDaysBack"] });
    }

    [Fact]
    public void ServiceIsChangedAndADuplicateNameIsRefused()
    {
        site.Sql("INSERT INTO CloudService (idCloudService, idCloudServiceType, name, time, date, active, `repeat`, daysToRepeat, numberDaysBack) VALUES " +
                 "('c2000000-0000-0000-0000-000000000001', '5b8e2c40-7d1a-4f63-9c2e-000000000001', 'Weekly export', '03:00', NOW(), 1, 1, '2;', 1), " +
                 "('c2000000-0000-0000-0000-000000000002', '5b8e2c40-7d1a-4f63-9c2e-000000000001', 'Daily export', '04:00', NOW(), 1, 0, '', 1)");
        var browser = site.Administrator();
        const string path = "Configurations/AddService.aspx?idService=c2000000-0000-0000-0000-000000000001";
        Assert.Contains("value=\"Weekly export\"", browser.Text(browser.Get(path)));
        var refused = browser.Post(path, Fields("ASPxTextBox1", "Daily export", "ASPxCheckBoxAtive", "on", "ASPxCheckBoxRepeat", "on", "ButtonSave", ""));
        Assert.Contains("AlertWarning(", browser.Text(refused));
        var changed = browser.Post(path, Fields("ASPxTextBox1", "Weekly import", "ASPxCheckBoxAtive", "on", "ASPxCheckBoxRepeat", "on", "ASPxSpinEditNumberDays", "7", "ButtonSave", ""));
        Assert.Contains("AlertSuccess(", browser.Text(changed));
        var row = site.Query("SELECT * FROM CloudService WHERE idCloudService = 'c2000000-0000-0000-0000-000000000001'").Rows[0];
        Assert.Equal(new object[] { "Weekly import", 1, "2;", 7 }, new[] { row["name"], row["repeat"], row["daysToRepeat"], row["numberDaysBack"] });
    }

    [Fact]
    public void NewsIsAdded()
    {
        var browser = site.Administrator();
        browser.Get("News/AddEditNews.aspx");
        var added = browser.Post("News/AddEditNews.aspx", Fields("ASPxTextBoxName", "Opening hours", "ASPxComboBoxType", "1", "ASPxDateEditStart", "2026-01-05",
            "ASPxDateEditStop", "2026-01-09", "DemoHtmlEditor", WebUtility.HtmlEncode("<p>Open from <b>8</b> to 18</p>"), "ButtonSave", ""));
        Assert.Contains("AlertSuccess(", browser.Text(added));
        var row = site.Query("SELECT * FROM News WHERE name = 'Opening hours'").Rows[0];
        Assert.Equal(new object[] { "<p>Open from <b>8</b> to 18</p>", "3f2b7a61-0c1d-4e55-8a0b-000000000001", new DateTime(2026, 1, 5), new DateTime(2026, 1, 9, 23, 59, 59) },
            new[] { row["description"], row["idNewsType"], row["start"], row["stop"] });
    }

    [Fact]
    public void NewsIsChanged()
    {
        site.Sql("INSERT INTO News (idNews, name, description, idNewsType, start, stop) VALUES " +
                 "('a1000000-0000-0000-0000-000000000001', 'Canteen', 'Closed', '3f2b7a61-0c1d-4e55-8a0b-000000000001', '2026-03-01', '2026-03-02 23:59:59')");
        var browser = site.Administrator();
        const string path = "News/AddEditNews.aspx?idNews=a1000000-0000-0000-0000-000000000001";
        Assert.Contains("Closed</textarea>", browser.Text(browser.Get(path)));
        var changed = browser.Post(path, Fields("DemoHtmlEditor", "Open again", "ASPxDateEditStop", "2026-03-04", "ButtonSave", ""));
        Assert.Contains("AlertSuccess(", browser.Text(changed));
        var row = site.Query("SELECT * FROM News WHERE idNews = 'a1000000-0000-0000-0000-000000000001'").Rows[0];
        Assert.Equal(new object[] { "Canteen", "Open again", new DateTime(2026, 3, 4, 23, 59, 59) }, new[] { row["name"], row["description"], row["stop"] });
    }

    [Fact]
    public void NewsAreListedExportedAndDeletedOnlyWhenConfirmed()
    {
        site.Sql("INSERT INTO News (idNews, name, description, idNewsType, start, stop) VALUES " +
                 "('a2000000-0000-0000-0000-000000000001', 'Parking works', '', '3f2b7a61-0c1d-4e55-8a0b-000000000002', NOW(), NOW())");
        var browser = site.Administrator();
        string list = browser.Text(browser.Get("News/ListNews.aspx"));
        Assert.Contains("Parking works", list);
        Assert.EndsWith("/News/AddEditNews.aspx?idNews=a2000000-0000-0000-0000-000000000001",
            browser.Post("News/ListNews.aspx", Press(list, "Parking works", "ImageListNews")).Headers.Location.ToString());
        browser.Get("News/ListNews.aspx");
        var pdf = browser.Post("News/ListNews.aspx", Fields("btnExport$ImageButtonPDF.x", "1", "btnExport$ImageButtonPDF.y", "1"));
        Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
        Assert.Contains("(Parking works |", browser.Text(pdf));
        browser.Get("News/ListNews.aspx");
        Assert.Contains("Parking works", Workbook(Opened(browser, browser.Post("News/ListNews.aspx", Fields("ImageButtonXLS.x", "1", "ImageButtonXLS.y", "1")))));

        browser.Get("News/ListNews.aspx");
        var declined = Press(list, "Parking works", "ImageDeleteNews");
        declined["confirm_value"] = "No";
        Assert.DoesNotContain("AlertSuccess(", browser.Text(browser.Post("News/ListNews.aspx", declined)));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("News/ListNews.aspx", Press(list, "Parking works", "ImageDeleteNews"))));
        Assert.Equal(0, site.Query("SELECT * FROM News WHERE name = 'Parking works'").Rows.Count);
    }

    // A department under the root with two employees (e-mails stored encrypted, as the employee page keeps them) and a
    // warning for the first; then an administrator logs in (the login keeps the employees and the department tree).
    PortalClient WarningsFixture(string tag)
    {
        Func<string, string> e = AccessUtils.CryptorEngine.Encrypt;
        site.Sql("INSERT INTO Departments (idDepartment, idFather, name) VALUES ('" + tag + "0-0000-0000-0000-000000000000', '623e6c22-5f51-469d-851e-818b95d5bf33', 'Workshop " + tag + "');" +
                 "INSERT INTO Employees (idEmployees, number, name, idDepartment, companyEmail, personalEmail) VALUES " +
                 "('" + tag + "0-0000-0000-0000-000000000001', 1, 'Ana', '" + tag + "0-0000-0000-0000-000000000000', '" + e("ana@acme.test") + "', '" + e("") + "')," +
                 "('" + tag + "0-0000-0000-0000-000000000002', 2, 'Rui', '" + tag + "0-0000-0000-0000-000000000000', '" + e("") + "', '" + e("rui@home.test") + "');" +
                 "INSERT INTO Warnings (idWarnings, title, description, publishDate) VALUES ('" + tag + "0-0000-0000-0000-00000000000a', 'Fire drill " + tag + "', 'At 10', '2026-04-01');" +
                 "INSERT INTO WarningsEmployees VALUES ('" + tag + "0-0000-0000-0000-00000000000a', '" + tag + "0-0000-0000-0000-000000000001')");
        return site.Administrator();
    }

    [Fact]
    public void WarningsAreListedExportedAndDeleted()
    {
        var browser = WarningsFixture("b100000");
        string list = browser.Text(browser.Get("Warnings/EditWarning.aspx"));
        Assert.Contains("Fire drill b100000", list);
        Assert.Contains("Fire drill b100000", Workbook(Opened(browser, browser.Post("Warnings/EditWarning.aspx", Fields("ImageButtonXLS.x", "1", "ImageButtonXLS.y", "1")))));
        browser.Get("Warnings/EditWarning.aspx");
        Assert.EndsWith("/Warnings/AddWarning.aspx?idWarning=b1000000-0000-0000-0000-00000000000a",
            browser.Post("Warnings/EditWarning.aspx", Press(list, "Fire drill b100000", "ImageButtonView")).Headers.Location.ToString());
        browser.Get("Warnings/EditWarning.aspx");
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Warnings/EditWarning.aspx", Press(list, "Fire drill b100000", "ImageButtonDelete"))));
        Assert.Equal(0, site.Query("SELECT * FROM WarningsEmployees WHERE idWarnings = 'b1000000-0000-0000-0000-00000000000a'").Rows.Count);
    }

    [Fact]
    public void WarningForADepartmentGoesToItsEmployeesAndRecordsTheirEmails()
    {
        var browser = WarningsFixture("b200000");
        browser.Get("Warnings/AddWarning.aspx");
        var fields = Fields("ASPxTextBoxTitle", "Lift out of order", "ASPxMemo1", "Use the stairs", "ASPxDateEditDatePublish", "2026-05-02",
            "ASPxCheckBoxSendEmail", "on", "ButtonAddNewWarning", "");
        Assert.Contains("AlertWarning(", browser.Text(browser.Post("Warnings/AddWarning.aspx", fields)));
        fields[F("ddNodes$TreeDeps")] = "b2000000-0000-0000-0000-000000000000";
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Warnings/AddWarning.aspx", fields)));
        Assert.Equal(new object[] { "b2000000-0000-0000-0000-000000000001", "b2000000-0000-0000-0000-000000000002" }, site.Query(
            "SELECT we.idEmployees FROM WarningsEmployees we JOIN Warnings w USING (idWarnings) WHERE w.title = 'Lift out of order' ORDER BY 1").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
        Assert.Equal(new object[] { "ana@acme.test", "rui@home.test" }, site.Query(
            "SELECT destination FROM AlertsEmail WHERE subject = 'Lift out of order' ORDER BY 1").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
    }

    [Fact]
    public void WarningIsChanged()
    {
        var browser = WarningsFixture("b300000");
        const string path = "Warnings/AddWarning.aspx?idWarning=b3000000-0000-0000-0000-00000000000a";
        string page = browser.Text(browser.Get(path));
        Assert.Contains("value=\"Fire drill b300000\"", page);
        Assert.Contains("value=\"b3000000-0000-0000-0000-000000000001\" checked=\"checked\"", page);
        var changed = browser.Post(path, Fields("ASPxTextBoxTitle", "Fire drill moved", "ddNodes$TreeDeps", "b3000000-0000-0000-0000-000000000002", "ButtonAddNewWarning", ""));
        Assert.Contains("AlertSuccess(", browser.Text(changed));
        Assert.Equal("Fire drill moved", site.Query("SELECT title FROM Warnings WHERE idWarnings = 'b3000000-0000-0000-0000-00000000000a'").Rows[0][0]);
        Assert.Equal("b3000000-0000-0000-0000-000000000002", site.Query("SELECT idEmployees FROM WarningsEmployees WHERE idWarnings = 'b3000000-0000-0000-0000-00000000000a'").Rows[0][0]);
    }

    [Fact]
    public void UploadedDocumentDownloadsWithTheSameBytesAndIsDeleted()
    {
        var browser = WarningsFixture("b400000");
        const string path = "Warnings/AddWarning.aspx?idWarning=b4000000-0000-0000-0000-00000000000a";
        byte[] document = new byte[] { 0x25, 0x50, 0x44, 0x46, 0x00, 0xff, 0x10, 0x80, 0x0a };
        browser.Get(path);
        Upload(browser, path, "", "plan.pdf", document);
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(path, Fields("ddNodes$TreeDeps", "b4000000-0000-0000-0000-000000000001", "ButtonAddNewWarning", ""))));

        string page = browser.Text(browser.Get(path));
        Assert.Equal(document, Opened(browser, browser.Post(path, Press(page, "plan.pdf", "ImageButtonDownload"))));
        browser.Get(path);
        browser.Post(path, Press(page, "plan.pdf", "ImageButtonDelete"));
        Assert.Equal(0, site.Query("SELECT * FROM WarningsDocuments WHERE idWarnings = 'b4000000-0000-0000-0000-00000000000a'").Rows.Count);
    }
}
