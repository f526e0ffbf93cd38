using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using AccessLogic.Resources.Localization;
using Xunit;

// The visitors' and sport pages (012_portal/web/Visitors, Visitors/Administrative, Sport) through the web-server stand-in.
public class PortalVisitorsSportTests : IClassFixture<PortalSite>
{
    const string P = "ctl00$ContentPlaceHolder1$", Tab = P + "ASPxPageControl1$";
    static readonly CultureInfo Pt = new CultureInfo("pt-PT");
    readonly PortalSite site;

    public PortalVisitorsSportTests(PortalSite site)
    {
        this.site = site;
    }

    static Dictionary<string, string> Form(params string[] pairs)
    {
        var form = new Dictionary<string, string>();
        for (int i = 0; i < pairs.Length; i += 2) form[pairs[i]] = pairs[i + 1];
        return form;
    }

    // The click of an image button: of the page, or in the grid's row that shows the text given (a name, or an id the row carries).
    static Dictionary<string, string> Click(string html, string button, string near = null)
    {
        string row = near == null ? "name=\"" + P + button + "\"" : Array.Find(html.Split(new[] { "<tr" }, StringSplitOptions.None), r => r.Contains(near));
        string name = Regex.Match(row, "name=\"([^\"]*\\$" + Regex.Escape(button) + ")\"").Groups[1].Value;
        return Form(name + ".x", "1", name + ".y", "1");
    }

    // The index a combo box posts for an item's text.
    static string Option(string html, string text)
    {
        return Regex.Match(html, "<option value=\"(\\d+)\">\\s*" + text + "\\s*</option>").Groups[1].Value;
    }

    // The value a list box's check box posts for an item's text.
    static string Index(string html, string list, string text)
    {
        return Regex.Match(html, "name=\"[^\"]*\\$" + list + "\" value=\"(\\d+)\"[^>]*>\\s*" + text).Groups[1].Value;
    }

    object Scalar(string sql)
    {
        var rows = site.Query(sql).Rows;
        return rows.Count == 0 ? null : rows[0][0];
    }

    string Insert(string table, string columns, string values)
    {
        string id = Guid.NewGuid().ToString();
        site.Sql("INSERT INTO " + table + " (id" + table + ", " + columns + ") VALUES ('" + id + "', " + values + ")");
        return id;
    }

    string Excel(string answer)
    {
        string file = Regex.Match(answer, "window.open\\('[^']*Downloads/Excel/([^']+)'").Groups[1].Value;
        Assert.NotEqual("", file);
        return Path.Combine(site.Root, "Downloads", "Excel", file);
    }

    [Fact]
    public void VisitorsListDisablesAndEnablesAVisitor()
    {
        string id = Insert("Visitors", "number, name, enable", "7001, 'Ana Lista', 1");
        var browser = site.Administrator("Visitors");
        string list = browser.Text(browser.Get("Visitors/VisitorsList.aspx"));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Visitors/VisitorsList.aspx", Click(list, "ImageButtonDisable", id))));
        Assert.False((bool)Scalar("SELECT enable FROM Visitors WHERE idVisitors = '" + id + "'"));

        string disabled = browser.Text(browser.Post("Visitors/VisitorsList.aspx", Form(P + "ASPxCheckBoxDisable", "on")));
        var enable = Click(disabled, "ImageButtonEnable", id);
        enable[P + "ASPxCheckBoxDisable"] = "on";
        browser.Post("Visitors/VisitorsList.aspx", enable);
        Assert.True((bool)Scalar("SELECT enable FROM Visitors WHERE idVisitors = '" + id + "'"));
    }

    [Fact]
    public void VisitorsListExportsXls()
    {
        Insert("Visitors", "number, name, enable", "7002, 'Bruno Excel', 1");
        var browser = site.Administrator("Visitors");
        browser.Get("Visitors/VisitorsList.aspx");
        Assert.True(File.Exists(Excel(browser.Text(browser.Post("Visitors/VisitorsList.aspx", Click(null, "ImageButtonXLS"))))));
    }

    [Fact]
    public void VisitorsListNewAndEditOpenTheRecord()
    {
        string id = Insert("Visitors", "number, name, enable", "7003, 'Carla Editar', 1");
        var browser = site.Administrator("Visitors");
        string list = browser.Text(browser.Get("Visitors/VisitorsList.aspx"));
        Assert.EndsWith("/Visitors/VisitorsDetails.aspx?idVisitors=" + id, browser.Post("Visitors/VisitorsList.aspx", Click(list, "ImageEditUsers", id)).Headers.Location.ToString());
        browser.Get("Visitors/VisitorsList.aspx");
        Assert.EndsWith("/Visitors/VisitorsDetails.aspx", browser.Post("Visitors/VisitorsList.aspx", Form(P + "ButtonNew", "")).Headers.Location.ToString());
    }

    [Fact]
    public void VisitorsDetailsAddsAVisitorWithCardGroupAndPortalUser()
    {
        string group = Insert("Groups", "name, enable", "'Recepcao', 1");
        var browser = site.Administrator("Visitors");
        string page = browser.Text(browser.Get("Visitors/VisitorsDetails.aspx"));
        string saved = browser.Text(browser.Post("Visitors/VisitorsDetails.aspx", Form(P + "ASPxTextBoxNumber", "7101", P + "ASPxTextBoxName", "Diana Nova",
            P + "ASPxCheckBoxEnable", "on", Tab + "ASPxTextBoxCardNumber", "555123", Tab + "ASPxCheckBoxActive", "on", Tab + "ASPxComboBoxGroup", Option(page, "Recepcao"),
            Tab + "ASPxTextBoxLogin", "diana", Tab + "ASPxTextBoxPassword", "diana1", P + "ButtonSave", "")));
        Assert.Contains("AlertSuccess(", saved);
        string id = (string)Scalar("SELECT idVisitors FROM Visitors WHERE number = 7101 AND name = 'Diana Nova' AND enable = 1");
        Assert.Equal("555123", Scalar("SELECT c.cardNumber FROM Visitors v JOIN VisitorCardRequisition c ON c.idVisitorCardRequisition = v.idVisitorCardRequisition WHERE v.idVisitors = '" + id + "'"));
        Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM Acounts WHERE idVisitors = '" + id + "' AND closed = 0"));
        Assert.Equal(group, Scalar("SELECT idGroups FROM GroupsVisitors WHERE idVisitors = '" + id + "'"));
        Assert.Equal("b6c925d1-3dba-4679-9679-a6ab90d85930", Scalar("SELECT r.idRoles FROM Users u JOIN UsersRoles r ON r.idUsers = u.idUsers WHERE u.idVisitors = '" + id + "' AND u.username = 'diana'"));
    }

    [Fact]
    public void VisitorsDetailsChangesAVisitorAndSendsItToTheDevices()
    {
        string id = Insert("Visitors", "number, name, enable, idDocuments, idCardProfile",
            "7102, 'Eva Antiga', 1, '751555e7-8331-42e8-ab82-f13a9ec54684', '2c795b56-1eb4-4a72-b8b3-e4e489b0c05a'");
        string group = Insert("Groups", "name, enable", "'Ginasio', 1");
        string device = Insert("Devices", "name, enable", "'Porta 7102', 1");
        site.Sql("INSERT INTO GroupsTimeZones (idGroups, idDevices, idTimeZones, doorsInBio, startDate, endDate) VALUES ('" + group + "', '" + device + "', UUID(), 3, NOW() - INTERVAL 1 DAY, NOW() + INTERVAL 1 DAY)");
        var browser = site.Administrator("Visitors");
        string page = browser.Text(browser.Get("Visitors/VisitorsDetails.aspx?idVisitors=" + id));
        Assert.Contains("Eva Antiga", page);
        string saved = browser.Text(browser.Post("Visitors/VisitorsDetails.aspx?idVisitors=" + id, Form(P + "ASPxTextBoxNumber", "7102", P + "ASPxTextBoxName", "Eva Nova",
            P + "ASPxCheckBoxEnable", "on", Tab + "ASPxComboBoxGroup", Option(page, "Ginasio"), Tab + "ASPxCheckBoxgenerateRandomQrcode", "on", P + "ASPxButtonSaveAndSync", "")));
        Assert.Contains("AlertSuccess(", saved);
        Assert.Equal("Eva Nova", Scalar("SELECT name FROM Visitors WHERE idVisitors = '" + id + "'"));
        Assert.StartsWith("7102|True|True|True|True|True|99|3|", (string)Scalar("SELECT parameters FROM CommandsDevices WHERE idDevices = '" + device + "' AND idCommandsDevicesType = 'add7ddcc-15c5-44a1-a766-b4a42aefc29a'"));
        Assert.NotNull(Scalar("SELECT text FROM EmployeesQRCode WHERE idVisitors = '" + id + "'"));
    }

    [Fact]
    public void VisitorsDetailsAddsASportMemberWithAClassInAZone()
    {
        Insert("AccessZones", "name, enable", "'Piscina', 1");
        Insert("SportClasses", "name, start, stop, maxUsers", "'Hidro', '2026-01-01 08:00', '2026-01-01 09:00', 5");
        var browser = site.Administrator("Sport");
        string page = browser.Text(browser.Get("Visitors/VisitorsDetails.aspx?sport=true"));
        string zone = Tab + "ASPxComboBoxAccessZones", type = Tab + "ASPxComboBoxAccessZonesType";
        string added = browser.Text(browser.Post("Visitors/VisitorsDetails.aspx?sport=true", Form(zone, Option(page, "Piscina"), type, Option(page, "Aulas"),
            Tab + "ASPxComboBoxTypeClasses", Option(page, "Hidro"), Tab + "ASPxDateTypeStartDate", "2026-01-01", Tab + "ASPxDateEditTypeEndDate", "2026-12-31",
            Tab + "ASPxButtonNewSportAccessZone", "")));
        Assert.Contains("Hidro", added);
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Visitors/VisitorsDetails.aspx?sport=true", Form(P + "ASPxTextBoxNumber", "7103",
            P + "ASPxTextBoxName", "Filipe Socio", P + "ASPxCheckBoxEnable", "on", P + "ButtonSave", ""))));
        Assert.Equal("Piscina", Scalar("SELECT z.name FROM VisitorsSportAccessZones s JOIN AccessZones z ON z.idAccessZones = s.idAccessZones " +
            "JOIN Visitors v ON v.idVisitors = s.idVisitors JOIN SportClasses c ON c.idSportClasses = s.idType WHERE v.number = 7103 AND s.type = 2 AND c.name = 'Hidro'"));
    }

    [Fact]
    public void VisitorsDetailsRefusesWithoutTheModuleAndAtTheUsersLimit()
    {
        var noModule = site.Administrator("Sport");
        string refused = noModule.Text(noModule.Get("Visitors/VisitorsDetails.aspx"));
        Assert.Contains("AlertWarning(\"<div>" + Resx.ResourceManager.GetString("ModuleNotPurchased", Pt) + "</div>\"); window.setTimeout(function () { window.location='/Common/Dashboard.aspx'", refused);

        Insert("Visitors", "number, name, enable", "7104, 'Gil Limite', 1");
        var full = site.Administrator("Visitors", users: 1);
        string page = full.Text(full.Get("Visitors/VisitorsDetails.aspx"));
        Assert.Contains("window.location='VisitorsList.aspx'", page);
        Assert.Matches("name=\"" + Regex.Escape(P + "ButtonSave") + "\"[^>]*disabled", page);
    }

    [Fact]
    public void ReturnCardTakesTheCardBackAndTheVisitorOffTheDevices()
    {
        string id = Insert("Visitors", "number, name, enable", "7201, 'Hugo Cartao', 1");
        string card = Insert("VisitorCardRequisition", "cardNumber, idVisitors", "'777201', '" + id + "'");
        string device = Insert("Devices", "name, enable", "'Porta 7201', 1");
        site.Sql("UPDATE Visitors SET idVisitorCardRequisition = '" + card + "' WHERE idVisitors = '" + id + "';" +
            "INSERT INTO VisitorsInDevice (idVisitors, idDevices, number) VALUES ('" + id + "', '" + device + "', 7201)");
        var browser = site.Administrator("Visitors");
        browser.Get("Visitors/Administrative/ReturnCard.aspx");
        string t1 = browser.Text(browser.Post("Visitors/Administrative/ReturnCard.aspx", Form(P + "ASPxTextBoxCard", "777201", P + "ASPxButtonConsult", "")));
        Assert.Contains("Hugo Cartao", t1);
        Assert.True(File.Exists(Excel(browser.Text(browser.Post("Visitors/Administrative/ReturnCard.aspx", Click(null, "ImageButtonXLS"))))));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Visitors/Administrative/ReturnCard.aspx", Form(P + "ASPxCheckBoxRemoveFromDevices", "on", P + "ButtonReturn", ""))));
        Assert.True((bool)Scalar("SELECT returned FROM VisitorCardRequisition WHERE idVisitorCardRequisition = '" + card + "'"));
        Assert.Equal(DBNull.Value, Scalar("SELECT idVisitorCardRequisition FROM Visitors WHERE idVisitors = '" + id + "'"));
        Assert.Equal("7201", Scalar("SELECT parameters FROM CommandsDevices WHERE idDevices = '" + device + "' AND idCommandsDevicesType = '81cc691b-22a2-4b42-8e55-370511a927bb'"));
        Assert.Null(Scalar("SELECT idVisitors FROM VisitorsInDevice WHERE idVisitors = '" + id + "'"));
    }

    [Fact]
    public void SportClassesShowExportsXls()
    {
        Insert("SportClasses", "name, start, stop", "'Yoga', '2026-01-01 10:00', '2026-01-01 11:30'");
        var browser = site.Administrator("Sport");
        Assert.Contains("Yoga", browser.Text(browser.Get("Sport/SportClassesShow.aspx")));
        Assert.True(File.Exists(Excel(browser.Text(browser.Post("Sport/SportClassesShow.aspx", Click(null, "ImageButtonXLS"))))));
    }

    [Fact]
    public void SportClassesDetailsAddsAClass()
    {
        Insert("AccessZones", "name, enable", "'Sala 1', 1");
        string trainer = Insert("Employees", "number, name, idDepartment", "7301, 'Rui Treinador', '623e6c22-5f51-469d-851e-818b95d5bf33'");
        var browser = site.Administrator("Sport");
        string list = browser.Text(browser.Get("Sport/SportClassesShow.aspx"));
        Assert.EndsWith("/Sport/SportClassesDetails.aspx", browser.Post("Sport/SportClassesShow.aspx", Form(P + "ButtonNew", "")).Headers.Location.ToString());
        string page = browser.Text(browser.Get("Sport/SportClassesDetails.aspx"));
        string days = Resx.ResourceManager.GetString("Monday", Pt) + "; " + Resx.ResourceManager.GetString("Wednesday", Pt) + "; ";
        Assert.Contains("Rui Treinador", page);
        Assert.Contains("SportClassesShow.aspx", browser.Text(browser.Post("Sport/SportClassesDetails.aspx", Form(P + "ASPxTextBoxCode", "P1", P + "ASPxTextBoxName", "Pilates", P + "ddNodes$TreeDeps$focus", trainer,
            P + "ASPxTimeEditStart", "18:00", P + "ASPxTimeEditStop", "19:00", P + "ASPxDropDownEdit1", days, P + "ASPxSpinEditMax", "12",
            P + "ASPxComboBoxAccessZones", Option(page, "Sala 1"), P + "ASPxCheckBoxAtive", "on", P + "ButtonSave", ""))));
        var row = site.Query("SELECT s.daysWeek, TIME(s.start), TIME(s.stop), s.maxUsers, z.name, s.enable, s.idEmployees FROM SportClasses s JOIN AccessZones z ON z.idAccessZones = s.idAccessZones WHERE s.code = 'P1'").Rows[0];
        Assert.Equal(new object[] { "2;4;", new TimeSpan(18, 0, 0), new TimeSpan(19, 0, 0), 12, "Sala 1", true, trainer }, row.ItemArray);
    }

    [Fact]
    public void SportClassesDetailsChangesAClass()
    {
        string id = Insert("SportClasses", "code, name, start, stop, maxUsers, daysWeek", "'Z1', 'Zumba', '2026-01-01 20:00', '2026-01-01 21:00', 8, '6;'");
        var browser = site.Administrator("Sport");
        string list = browser.Text(browser.Get("Sport/SportClassesShow.aspx"));
        Assert.EndsWith("/Sport/SportClassesDetails.aspx?idSportClasses=" + id, browser.Post("Sport/SportClassesShow.aspx", Click(list, "ImageEdit", "Zumba")).Headers.Location.ToString());
        Assert.Contains("Zumba", browser.Text(browser.Get("Sport/SportClassesDetails.aspx?idSportClasses=" + id)));
        browser.Post("Sport/SportClassesDetails.aspx?idSportClasses=" + id, Form(P + "ASPxTextBoxCode", "Z1", P + "ASPxTextBoxName", "Zumba Forte",
            P + "ASPxDropDownEdit1", Resx.ResourceManager.GetString("Friday", Pt) + "; ", P + "ASPxSpinEditMax", "20", P + "ASPxCheckBoxAtive", "on", P + "ButtonSave", ""));
        Assert.Equal(new object[] { "Zumba Forte", 20, "6;", new TimeSpan(20, 0, 0) }, site.Query("SELECT name, maxUsers, daysWeek, TIME(start) FROM SportClasses WHERE idSportClasses = '" + id + "'").Rows[0].ItemArray);
    }

    [Fact]
    public void SportTeamClassesShowExportsTheList()
    {
        Insert("SportTeamClasses", "name, enable", "'Juniores', 1");
        var browser = site.Administrator("Sport");
        string home = browser.Text(browser.Get("Common/Dashboard.aspx"));
        Assert.Contains("/Sport/SportClassesShow.aspx", home);
        Assert.Contains("/Sport/SportTeamClassesShow.aspx", home);
        Assert.Contains("Juniores", browser.Text(browser.Get("Sport/SportTeamClassesShow.aspx")));
        var answer = browser.Post("Sport/SportTeamClassesShow.aspx", Click(null, "btnExport$ImageButtonXLS"));
        Assert.Equal("application/vnd.ms-excel", answer.Content.Headers.ContentType.MediaType);
        Assert.Contains("<Data ss:Type=\"String\">Juniores</Data>", browser.Text(answer));
    }

    [Fact]
    public void SportTeamClassesDetailsAddsAndChangesAWeekOfClasses()
    {
        string monday = Insert("SportClasses", "name, start, stop", "'Futebol', '2026-01-01 17:00', '2026-01-01 18:00'");
        string friday = Insert("SportClasses", "name, start, stop", "'Basquete', '2026-01-01 17:00', '2026-01-01 18:00'");
        var browser = site.Administrator("Sport");
        string page = browser.Text(browser.Get("Sport/SportTeamClassesDetails.aspx"));
        Assert.Contains("SportTeamClassesShow.aspx", browser.Text(browser.Post("Sport/SportTeamClassesDetails.aspx", Form(P + "ASPxTextBoxName", "Equipa A",
            P + "ASPxDropDownEditMonday$listBoxMonday", Index(page, "listBoxMonday", "Futebol"), P + "ButtonSave", ""))));
        string id = (string)Scalar("SELECT idSportTeamClasses FROM SportTeamClasses WHERE name = 'Equipa A'");
        Assert.Equal(monday, Scalar("SELECT mon FROM SportTeamClassesSportClasses WHERE idSportTeamClasses = '" + id + "'"));

        page = browser.Text(browser.Get("Sport/SportTeamClassesDetails.aspx?idSportTeamClasses=" + id));
        browser.Post("Sport/SportTeamClassesDetails.aspx?idSportTeamClasses=" + id, Form(P + "ASPxTextBoxName", "Equipa B",
            P + "ASPxDropDownEditMonday$listBoxMonday", Index(page, "listBoxMonday", "Futebol"), P + "ASPxDropDownEditFriday$listBoxFriday", Index(page, "listBoxFriday", "Basquete"), P + "ButtonSave", ""));
        Assert.Equal(new object[] { "Equipa B", monday, friday }, site.Query("SELECT t.name, w.mon, w.fri FROM SportTeamClasses t JOIN SportTeamClassesSportClasses w " +
            "ON w.idSportTeamClasses = t.idSportTeamClasses WHERE t.idSportTeamClasses = '" + id + "'").Rows[0].ItemArray);
    }

    [Fact]
    public void VisitorsDetailsUploadsAPhotoThatSaveStoresAndDeleteRemoves()
    {
        Directory.CreateDirectory(Path.Combine(site.Root, "images"));
        var browser = site.Administrator("Visitors");
        browser.Get("Visitors/VisitorsDetails.aspx");
        var image = new MemoryStream();
        new Bitmap(4, 4).Save(image, ImageFormat.Png);
        string answer = browser.Text(browser.Upload("Visitors/VisitorsDetails.aspx", new Dictionary<string, string> { { P + "btnUpload", "" } }, P + "FileUpload1", "face.png", image.ToArray()));
        Assert.Matches("src=\"../images/emp.face.png\\?r=", answer);
        Assert.True(File.Exists(Path.Combine(site.Root, "images", "emp.face.png")));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Visitors/VisitorsDetails.aspx", Form(P + "ASPxTextBoxNumber", "7105", P + "ASPxTextBoxName", "Ines Foto", P + "ButtonSave", ""))));
        string id = (string)Scalar("SELECT idVisitors FROM Visitors WHERE number = 7105");
        Assert.Equal("emp.face.png", Scalar("SELECT fileName FROM VisitorsPictures WHERE idVisitors = '" + id + "'"));

        browser.Get("Visitors/VisitorsDetails.aspx?idVisitors=" + id);
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Visitors/VisitorsDetails.aspx?idVisitors=" + id, Form(P + "ASPxButtonDeletePhoto", ""))));
        Assert.Null(Scalar("SELECT fileName FROM VisitorsPictures WHERE idVisitors = '" + id + "'"));
    }
}
