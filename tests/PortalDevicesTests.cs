using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// The devices, authentication paths, command queue and per-device report pages, as a user works them through the
// web-server stand-in; the commands and the clockings go through the push server (009) and a loopback terminal.
public class PortalDevicesTests : IClassFixture<PortalSite>
{
    const string P = "ctl00$ContentPlaceHolder1$";
    readonly PortalSite site;

    public PortalDevicesTests(PortalSite site)
    {
        this.site = site;
    }

    // A ZK push terminal (v2) named after its serial number; its id.
    string Device(string serialNumber)
    {
        string id = Guid.NewGuid().ToString();
        site.Sql("INSERT INTO Devices (idDevices, name, serialNumber, ipAddress, type, isAdms, updatedAt) VALUES ('" + id + "', '" + serialNumber + "', '"
            + serialNumber + "', '127.0.0.1', 'ef7d0dac-8a14-409a-9ea6-55cbafc80aa2', 1, NOW())");
        return id;
    }

    // A loopback terminal talks to the push server over the site's database: send takes "request line|body" and gives the answer.
    T Terminal<T>(Func<Func<string, string>, T> talk)
    {
        var server = site.StartPushServer();
        try
        {
            return talk(request => PushServerFixture.Send(server.Port, request.Split('|')[0], request.Contains("|") ? request.Split('|')[1] : ""));
        }
        finally
        {
            server.Stop();
        }
    }

    // A terminal with an employee of that number, whose clockings (times of 2024-03-05) the push server stores.
    void Clockings(string serialNumber, int number, params string[] times)
    {
        Device(serialNumber);
        site.Sql("INSERT INTO Employees (idEmployees, number, name) VALUES (UUID(), " + number + ", 'Rita')");
        Assert.All(Terminal(send => Array.ConvertAll(times, time => send("POST /iclock/cdata?SN=" + serialNumber + "&table=ATTLOG&Stamp=1|" + number
            + "\t2024-03-05 " + time + ":00\t0\t1\t0\t0\t0\n"))), answer => Assert.Equal("OK", answer));
    }

    // Makes a report page's report of a device on 2024-03-05 and exports it to PDF and to XLS, both holding the device; the report shown.
    static string Report(PortalClient browser, string path, string serialNumber)
    {
        string report = null;
        foreach (string format in new[] { "pdf", "xls" })
        {
            var device = Choice(browser.Text(browser.Get(path)), "ASPxDropDownEdit1$listBox", serialNumber);
            report = browser.Text(browser.Post(path, Form(device.Key, device.Value, P + "ASPxDateEditStart", "2024-03-05", P + "ASPxDateEditEnd", "2024-03-05", P + "ASPxButtonReport", "")));
            Assert.Contains(serialNumber, browser.Text(browser.Post(path, Form(P + "ReportToolbar1", "SaveToDisk", P + "ReportToolbar1$format", format))));
        }
        return report;
    }

    // The page's XLS button opens the workbook it wrote; the export control's PDF holds text.
    void ExportsXlsAndPdf(PortalClient browser, string path, string text)
    {
        string opened = Regex.Match(browser.Text(browser.Post(path, Form(P + "ImageButtonXLS!", ""))), "window.open\\('([^']+)'").Groups[1].Value;
        Assert.True(new FileInfo(Path.Combine(site.Root, opened)).Length > 0);
        var pdf = browser.Post(path, Form(P + "btnExport$ImageButtonPDF!", ""));
        Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
        Assert.Contains(text, browser.Text(pdf));
    }

    // The posted name of a control in the grid row that shows text (the row's cells come before its template cell).
    static string InRow(string page, string text, string id)
    {
        return Regex.Match(page, Regex.Escape(text) + "[\\s\\S]*?name=\"([^\"]*\\$" + id + ")\"").Groups[1].Value;
    }

    // The name and value of the choice (option, check box or radio button) that shows text, in the list named list.
    static KeyValuePair<string, string> Choice(string page, string list, string text)
    {
        Match m = Regex.Match(page, "name=\"(" + Regex.Escape(P + list) + ")\"[\\s\\S]*?value=\"(\\d+)\"[^>]*>\\s*" + Regex.Escape(text) + "\\s*<");
        return new KeyValuePair<string, string>(m.Groups[1].Value, m.Groups[2].Value);
    }

    // The fields posted: names and values; a name ending in "!" is an image button clicked.
    static Dictionary<string, string> Form(params string[] fields)
    {
        var form = new Dictionary<string, string>();
        for (int i = 0; i < fields.Length; i += 2)
        {
            if (fields[i].EndsWith("!")) { form[fields[i].TrimEnd('!') + ".x"] = "1"; form[fields[i].TrimEnd('!') + ".y"] = "1"; }
            else form[fields[i]] = fields[i + 1];
        }
        return form;
    }

    [Fact]
    public void DeviceCommandsQueuedOnTheDeviceListReachTheTerminalThroughThePushServer()
    {
        Device("CMD0001");
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("Configurations/EditDevice.aspx"));
        Assert.DoesNotContain("Access application", page);
        foreach (string button in new[] { "ImageRestartDevice", "ImageImportEmployees", "ImageImportMovements" })
            Assert.Contains("AlertInfo(", browser.Text(browser.Post("Configurations/EditDevice.aspx", Form(InRow(page, "CMD0001", button) + "!", ""))));

        string commands = Terminal(send => send("GET /iclock/getrequest?SN=CMD0001"));
        Assert.Contains(":REBOOT", commands);
        Assert.Contains(":DATA QUERY USERINFO", commands);
        Assert.Contains(":DATA QUERY ATTLOG", commands);
    }

    [Fact]
    public void OpenDoorAsksTheAccessServiceToOpenIt()
    {
        string id = Device("DOOR0001");
        int port = PelveRoTests.FreePort();
        var service = PelveRoTests.Devices("opendoor " + port);
        try
        {
            var browser = site.Administrator();
            browser.Get("Configurations/Configuration.aspx");
            browser.Post("Configurations/Configuration.aspx", Form(P + "ASPxPageControl1$ASPxTextBoxIPServer", "127.0.0.1", P + "ASPxPageControl1$ASPxSpinEditServerPort", port.ToString(), P + "ButtonSave", ""));
            string page = browser.Text(browser.Get("Configurations/EditDevice.aspx"));
            Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Configurations/EditDevice.aspx", Form(InRow(page, "DOOR0001", "ImageButtonOpenDoor2") + "!", ""))));
            Assert.Equal("/opendoor iddevices=" + id + " doornumber=2: 200", service.StandardOutput.ReadLine());
        }
        finally
        {
            service.Kill();
        }
    }

    [Fact]
    public void DeviceListIsExportedToXlsAndPdf()
    {
        Device("XLS0001");
        var browser = site.Administrator();
        browser.Get("Configurations/EditDevice.aspx");
        ExportsXlsAndPdf(browser, "Configurations/EditDevice.aspx", "XLS0001");
    }

    [Fact]
    public void DeviceAddedWithBrandAndModelIsServedByThePushServerAndChanged()
    {
        var browser = site.Administrator();
        // Two in one session, the second from the page opened anew.
        foreach (string serialNumber in new[] { "ADD0001", "ADD0002" })
        {
            string added = browser.Text(browser.Get("Configurations/AddDevice.aspx"));
            var brand = Choice(added, "ASPxComboBoxBrand", "ZKTeco");
            added = browser.Text(browser.Post("Configurations/AddDevice.aspx", Form(brand.Key, brand.Value)));
            var model = Choice(added, "ASPxComboBoxModel", "ASFR1500 - ASFR1500");
            Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Configurations/AddDevice.aspx", Form(model.Key, model.Value, P + "ASPxTextBoxName", "Hall",
                P + "ASPxTextBoxIP", "127.0.0.1", P + "ASPxTextBoxSerialNumber", serialNumber, P + "ASPxCheckBoxEnable", "on", P + "ButtonSave", ""))));
        }
        Assert.StartsWith("GET OPTION FROM:ADD0002", Terminal(send => send("GET /iclock/cdata?SN=ADD0002&options=all&pushver=2.4.1")));

        string id = site.Query("SELECT idDevices FROM Devices WHERE serialNumber = 'ADD0001'").Rows[0][0].ToString();
        string page = browser.Text(browser.Get("Configurations/EditDevice.aspx"));
        Assert.EndsWith("/Configurations/AddDevice.aspx?idDevice=" + id, browser.Post("Configurations/EditDevice.aspx", Form(InRow(page, "ADD0001", "ImageEditDevice") + "!", "")).Headers.Location.ToString());
        Assert.Contains("value=\"Hall\"", browser.Text(browser.Get("Configurations/AddDevice.aspx?idDevice=" + id)));
        Assert.Contains("EditDevice.aspx", browser.Text(browser.Post("Configurations/AddDevice.aspx?idDevice=" + id, Form(P + "ASPxTextBoxName", "Entrance", P + "ButtonSave", ""))));
        Assert.Equal("Entrance", site.Query("SELECT name FROM Devices WHERE idDevices = '" + id + "'").Rows[0][0]);
        Assert.Equal(false, site.Query("SELECT enable FROM Devices WHERE idDevices = '" + id + "'").Rows[0][0]);
    }

    [Fact]
    public void DeviceWithoutSerialNumberIsNotAdded()
    {
        var browser = site.Administrator();
        browser.Get("Configurations/AddDevice.aspx");
        Assert.Contains("AlertWarning(", browser.Text(browser.Post("Configurations/AddDevice.aspx", Form(P + "ASPxTextBoxName", "Nameless", P + "ASPxTextBoxIP", "127.0.0.1", P + "ButtonSave", ""))));
        Assert.Equal(0, site.Query("SELECT idDevices FROM Devices WHERE name = 'Nameless'").Rows.Count);
    }

    [Fact]
    public void AuthenticationPathIsAddedWithItsOrderedDevicesAndChanged()
    {
        Device("PATH001");
        string pair = Device("PATH002");
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("Devices/AuthenticationPathDetails.aspx"));
        var form = Form(P + "ASPxSpinEditOrder", "1", P + "ASPxSpinEditDeviceGrantedRelay", "1", P + "ASPxSpinEditDeviceGrantedRelayExit", "0",
            P + "ASPxSpinEditDeviceDeniedRelay", "2", P + "ASPxButtonAddAuthenticationPathDevices", "");
        foreach (var choice in new[] { Choice(page, "ASPxComboBoxAuthenticationDevice", "PATH001"), Choice(page, "ASPxComboBoxDeviceType", "Terminal de controlo"),
            Choice(page, "ASPxComboBoxDeviceGranted", "PATH002"), Choice(page, "ASPxComboBoxDeviceDenied", "PATH001"), Choice(page, "ASPxDropDownEditDevicesPair$listBoxDevicesPair", "PATH002") })
            form[choice.Key] = choice.Value;
        Assert.Contains("<td>PATH001</td><td>Terminal de controlo</td><td>PATH002</td>", browser.Text(browser.Post("Devices/AuthenticationPathDetails.aspx", form)));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Devices/AuthenticationPathDetails.aspx", Form(P + "ASPxTextBoxName", "Gate", P + "ASPxCheckBoxValidateEnable", "on", P + "ButtonSave", ""))));
        var path = site.Query("SELECT p.idAuthenticationPath, d.relayDenied, d.idDevicesPair FROM AuthenticationPath p JOIN AuthenticationPathDevices d ON d.idAuthenticationPath = p.idAuthenticationPath "
            + "WHERE p.name = 'Gate' AND p.validateEnable = 1 AND d.orderPath = 1").Rows[0];
        Assert.Equal(2, Convert.ToInt32(path["relayDenied"]));
        Assert.Equal(pair, path["idDevicesPair"]);

        string url = "Devices/AuthenticationPathDetails.aspx?idAuthenticationPath=" + path[0];
        Assert.Contains("<td>PATH002;</td>", browser.Text(browser.Get(url)));
        Assert.Contains("AuthenticationPathShow.aspx", browser.Text(browser.Post(url, Form(P + "ASPxTextBoxName", "Gate 2", P + "ButtonSave", ""))));
        Assert.Equal(1, site.Query("SELECT d.idDevices FROM AuthenticationPath p JOIN AuthenticationPathDevices d ON d.idAuthenticationPath = p.idAuthenticationPath "
            + "WHERE p.name = 'Gate 2' AND p.validateEnable = 0").Rows.Count);
    }

    [Fact]
    public void AuthenticationPathsAreListedExportedAndDeletedWhenConfirmed()
    {
        string id = Guid.NewGuid().ToString();
        site.Sql("INSERT INTO AuthenticationPath (idAuthenticationPath, name) VALUES ('" + id + "', 'Lobby')");
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("Devices/AuthenticationPathShow.aspx"));
        Assert.EndsWith("/Devices/AuthenticationPathDetails.aspx?idAuthenticationPath=" + id,
            browser.Post("Devices/AuthenticationPathShow.aspx", Form(InRow(page, "Lobby", "ImageAuthenticationPathShow") + "!", "")).Headers.Location.ToString());
        browser.Get("Devices/AuthenticationPathShow.aspx");
        Assert.Contains("Lobby", browser.Text(browser.Post("Devices/AuthenticationPathShow.aspx", Form(P + "btnExport$ImageButtonPDF!", ""))));

        string delete = InRow(browser.Text(browser.Get("Devices/AuthenticationPathShow.aspx")), "Lobby", "ImageDeleteHoliday");
        browser.Post("Devices/AuthenticationPathShow.aspx", Form(delete + "!", "", "confirm_value", "No"));
        Assert.Equal(1, site.Query("SELECT name FROM AuthenticationPath WHERE idAuthenticationPath = '" + id + "'").Rows.Count);
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Devices/AuthenticationPathShow.aspx", Form(delete + "!", "", "confirm_value", "Confirmar"))));
        Assert.Equal(0, site.Query("SELECT name FROM AuthenticationPath WHERE idAuthenticationPath = '" + id + "'").Rows.Count);
    }

    [Fact]
    public void CommandQueueShowsThePushServersResultsAndWithdrawsOnlyPendingCommands()
    {
        string id = Device("QUE0001");
        var data = new DataLayer.DataLayerAccess(site.ConnectionString);
        data.CreateCommand(id, "19023c07-3c3b-4a30-b17f-63a8ed6d419e", "", "", "Reboot");
        data.CreateCommand(id, "f080e568-b1bc-48ad-a13e-3d2baeed800f", "15|false|true", "", "Users");
        Terminal(send => send("POST /iclock/devicecmd?SN=QUE0001|ID=" + Regex.Match(send("GET /iclock/getrequest?SN=QUE0001"), "C:(\\w+):REBOOT").Groups[1].Value
            + "&Return=0&CMD=REBOOT\n"));

        var browser = site.Administrator();
        string home = browser.Text(browser.Get("Common/Dashboard.aspx"));
        foreach (string url in new[] { "/EmployeesDeviceComms.aspx", "/CountAcessDeviceHour.aspx", "/Reports/DeviceAccess.aspx" })
            Assert.Contains(url, home);
        var device = Choice(browser.Text(browser.Get("EmployeesDeviceComms.aspx")), "ASPxDropDownEdit1$listBox", "QUE0001");
        string today = DateTime.Today.ToString("yyyy-MM-dd");
        string queue = browser.Text(browser.Post("EmployeesDeviceComms.aspx", Form(device.Key, device.Value, P + "ASPxDateEdit1", today, P + "ASPxDateEdit2", today, P + "ButtonImport", "")));
        Assert.Matches("<td>Reboot</td><td>\\s*<img id=\"[^\"]*ImageHasDone\"", queue);
        Assert.Matches("<td>Users</td><td>\\s*<img id=\"[^\"]*ImageNotHasDone\"", queue);

        foreach (string description in new[] { "Reboot", "Users" })
        {
            string row = Regex.Match(queue, "value=\"(\\d+)\" /></td>(<td>[^<]*</td>){3}<td>" + description + "<").Groups[1].Value;
            queue = browser.Text(browser.Post("EmployeesDeviceComms.aspx", Form(P + "ASPxGridView1$sel", row, P + "ASPxButtonDeleteSelected", "")));
        }
        Assert.Equal(2, site.Query("SELECT idCommandsDevices FROM CommandsDevices WHERE idDevices = '" + id + "' AND done = 1").Rows.Count);
        Assert.StartsWith("Registo eliminado pelo utilizador adm",
            (string)site.Query("SELECT result FROM CommandsDevices WHERE description = 'Users' AND idDevices = '" + id + "'").Rows[0][0]);
        Assert.Equal("", site.Query("SELECT result FROM CommandsDevices WHERE description = 'Reboot' AND idDevices = '" + id + "'").Rows[0][0]);
        ExportsXlsAndPdf(browser, "EmployeesDeviceComms.aspx", "QUE0001");
    }

    [Fact]
    public void DailyAccessesReportCountsThePushServersClockingsPerDeviceAndHour()
    {
        Clockings("REP0001", 901, "08:10", "08:40", "09:05");
        string report = Report(site.Administrator(), "CountAcessDeviceHour.aspx", "REP0001");
        Assert.Contains("<td>2024-03-05</td><td>REP0001</td><td>0</td><td>0</td><td>0</td><td>0</td><td>0</td><td>0</td><td>0</td><td>0</td><td>2</td><td>1</td>", report);
        Assert.Contains("Total: 3", report);
    }

    [Fact]
    public void DeviceAccessesReportListsThePushServersClockingsOfTheDevice()
    {
        Clockings("REP0002", 902, "10:15");
        Assert.Matches("<td>2024-03-05 10:15:00</td><td>Autorizado</td><td>REP0002</td><td>[^<]*</td><td></td><td>Rita</td>", Report(site.Administrator(), "Reports/DeviceAccess.aspx", "REP0002"));
    }

    [Fact]
    public void ReportWhoseStartIsAfterItsEndIsRefused()
    {
        var browser = site.Administrator();
        browser.Get("CountAcessDeviceHour.aspx");
        string answer = browser.Text(browser.Post("CountAcessDeviceHour.aspx", Form(P + "ASPxDateEditStart", "2024-03-06", P + "ASPxDateEditEnd", "2024-03-05", P + "ASPxButtonReport", "")));
        Assert.Contains("AlertError(", answer);
        Assert.DoesNotContain("xrReport", answer);
    }
}
