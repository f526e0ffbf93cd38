using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// The home dashboard, the occupancy and people-counting pages and the temperature pages (012_portal/web: Common/Dashboard,
// DashboardCountPeople, Reports/ReportCountPeople, ReportCountPeopleByAccessZone, ReportAccessZonesCapacity,
// Common/DashTemperature, Temperature/*), each job as a user's requests through the web-server stand-in.
public class PortalOccupancyTests : IClassFixture<PortalSite>
{
    const string P = "ctl00$ContentPlaceHolder1$";
    readonly PortalSite site;

    public PortalOccupancyTests(PortalSite site)
    {
        this.site = site;
    }

    static string NewId()
    {
        return Guid.NewGuid().ToString();
    }

    // The value the form posts for the choice showing text: an option of a select, or a check box or radio button.
    static string Choice(string page, string name, string text)
    {
        Match m = Regex.Match(page, "name=\"" + Regex.Escape(name) + "\"(?:(?!</select>).)*?<option value=\"(\\d+)\"[^>]*>\\s*" + text + "\\s*</option>", RegexOptions.Singleline);
        return m.Success ? m.Groups[1].Value : Regex.Match(page, "name=\"" + Regex.Escape(name) + "\" value=\"(\\d+)\"[^>]*>" + text + "<").Groups[1].Value;
    }

    static Dictionary<string, string> Image(string name)
    {
        return new Dictionary<string, string> { { name + ".x", "1" }, { name + ".y", "1" } };
    }

    string Device(string name, string serial = null)
    {
        string id = NewId();
        site.Sql("INSERT INTO Devices (idDevices, name, serialNumber, type, isAdms, updatedAt, lastCommunication) VALUES ('" + id + "', '" + name + "', '" + (serial ?? id.Substring(0, 8)) +
            "', 'ef7d0dac-8a14-409a-9ea6-55cbafc80aa2', 1, NOW(), NOW())");
        return id;
    }

    string Employee(int number, string name)
    {
        string id = NewId();
        site.Sql("INSERT INTO Employees (idEmployees, number, name, idDepartment) VALUES ('" + id + "', " + number + ", '" + name + "', '623e6c22-5f51-469d-851e-818b95d5bf33')");
        return id;
    }

    // A zone of capacity holding a new device whose counter read 0/0 yesterday and entries/exits an hour ago.
    string ZoneWithCounter(string zone, string device, int capacity, int entries, int exits)
    {
        string idZone = NewId(), idDevice = Device(device);
        site.Sql("INSERT INTO AccessZones (idAccessZones, name, maxCapacity) VALUES ('" + idZone + "', '" + zone + "', " + capacity + ");" +
            "INSERT INTO AccessZonesDevices VALUES ('" + idZone + "', '" + idDevice + "');" +
            "INSERT INTO CountPeople (idCountPeople, idDevices, registerDate, entryValue, exitValue) VALUES (UUID(), '" + idDevice + "', NOW() - INTERVAL 1 DAY, 0, 0), " +
            "(UUID(), '" + idDevice + "', NOW() - INTERVAL 1 HOUR, " + entries + ", " + exits + ")");
        return idZone;
    }

    // A clocking with a temperature from a loopback terminal to the running push server (rtlog of PUSH 3).
    void UploadTemperature(string serial, int pin, string time, string temperature)
    {
        Device("Thermo " + serial, serial);
        Employee(pin, "Temp " + pin);
        var server = site.StartPushServer();
        try
        {
            Assert.Equal("OK", PushServerFixture.Send(server.Port, "GET /iclock/cdata?SN=" + serial + "&options=all&pushver=3.1.2&language=69"));
            Assert.Equal("OK", PushServerFixture.Send(server.Port, "POST /iclock/cdata?SN=" + serial + "&table=rtlog&Stamp=9999",
                "time=" + DateTime.Today.ToString("yyyy-MM-dd") + " " + time + "\tpin=" + pin + "\tcardno=0\teventaddr=1\tevent=0\tinoutstatus=0\tverifytype=1\tmaskflag=1\ttemperature=" + temperature + "\n"));
        }
        finally
        {
            server.Stop();
        }
    }

    // Generates the report and saves it through the toolbar as PDF and as XLS: the viewer and each file hold text.
    static void AssertReport(PortalClient browser, string page, Dictionary<string, string> fields, string text)
    {
        fields[P + "ASPxButtonReport"] = "";
        foreach (string format in new[] { "pdf", "xls" })
        {
            browser.Get(page);
            Assert.Contains("<td>" + text + "</td>", browser.Text(browser.Post(page, fields)));
            var file = browser.Post(page, new Dictionary<string, string> { { P + "ReportToolbar1", "SaveToDisk" }, { P + "ReportToolbar1$format", format } });
            Assert.EndsWith(format == "pdf" ? "pdf" : "excel", file.Content.Headers.ContentType.MediaType);
            Assert.Contains(text, browser.Text(file));
        }
    }

    [Fact]
    public void DashboardShowsTheWidgetsOfTheHomePage()
    {
        string employee = Employee(801, "Ana Lima Dias"), device = Device("Hall DSH"), id = NewId(), login = "emp" + id.Substring(0, 8);
        site.Sql("UPDATE Employees SET dateBirth = '" + AccessUtils.CryptorEngine.Encrypt(DateTime.Today.AddYears(-30).ToString("yyyy-MM-dd")) + "' WHERE idEmployees = '" + employee + "';" +
            "INSERT INTO Moviments (idMoviments, idEmployees, date, movimentType, idDevices) VALUES (UUID(), '" + employee + "', NOW(), '47dbbf47-5a16-4c7b-85eb-f85f88e83cce', '" + device + "');" +
            "INSERT INTO Warnings (idWarnings, title, description, publishDate) VALUES (UUID(), 'Fire drill', 'At ten', NOW() - INTERVAL 1 HOUR);" +
            "INSERT INTO CommandsDevices (idCommandsDevices, idDevices, idCommandsDevicesType, description, requestDate) VALUES (UUID(), '" + device + "', 'open', 'Open door', NOW());" +
            "INSERT INTO Users (idUsers, username, password, name, active, enable, idEmployees) VALUES ('" + id + "', '" + login + "', SHA2('pass1', 256), 'Ana', 1, 1, '" + employee + "');" +
            "INSERT INTO UsersRoles VALUES ('" + id + "', 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d');");
        var browser = new PortalClient(site, "PROFESSIONAL");
        Assert.EndsWith("/Common/Dashboard.aspx", browser.LogIn(login, "pass1").Headers.Location.ToString());
        string page = browser.Text(browser.Get("Common/Dashboard.aspx"));
        Assert.Contains("\"Name\": \"Ana Dias\", \"Department\"", page);
        Assert.Contains("\"Age\": \"30\"", page);
        Assert.Contains("\"Device\": \"Hall DSH\"", page);
        Assert.Contains("\"name\": \"Hall DSH\", \"ImageMovimentType\"", page);
        Assert.Contains("\"title\": \"Fire drill\"", page);
        Assert.Contains("\"description\": \"Open door\"", page);
    }

    [Fact]
    public void ZoneOverItsCapacityShowsTheRedLight()
    {
        ZoneWithCounter("Hall A", "Gate A", 4, 6, 1);
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("DashboardCountPeople.aspx"));
        page = browser.Text(browser.Post("DashboardCountPeople.aspx", new Dictionary<string, string> { { P + "ASPxComboBoxAccessZones", Choice(page, P + "ASPxComboBoxAccessZones", "Hall A") }, { P + "ButtonImport", "" } }));
        Assert.Contains(">000005<", page);
        Assert.Contains("ASPxImageRed\"", page);
        Assert.DoesNotContain("ASPxImageGreen\"", page);
        Assert.Contains("<td>Gate A</td>", page);
    }

    [Fact]
    public void ManualValuesAreAddedToTheCounter()
    {
        string zone = ZoneWithCounter("Hall B", "Gate B", 50, 3, 0);
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("DashboardCountPeople.aspx"));
        var fields = new Dictionary<string, string> { { P + "ASPxComboBoxDevice", Choice(page, P + "ASPxComboBoxDevice", "Gate B") }, { P + "ASPxSpinEditnumberEntries", "2" },
            { P + "ASPxSpinEditnumberExits", "1" }, { P + "ASPxButtonManualValues", "" } };
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("DashboardCountPeople.aspx", fields)));
        Assert.Equal(1, site.Query("SELECT 1 FROM CountPeople c JOIN AccessZonesDevices z ON z.idDevices = c.idDevices WHERE z.idAccessZones = '" + zone +
            "' AND c.manual = 1 AND c.entryValue = 5 AND c.exitValue = 1").Rows.Count);
    }

    [Fact]
    public void MovementsOfTheZonesAreExportedToXlsAndPdf()
    {
        ZoneWithCounter("Hall C", "Gate C", 10, 2, 0);
        var browser = site.Administrator();
        browser.Get("DashboardCountPeople.aspx");
        string answer = browser.Text(browser.Post("DashboardCountPeople.aspx", Image(P + "ImageButtonXLS")));
        string file = Regex.Match(answer, @"window\.open\('Downloads/Excel/([^']+\.xlsx)'").Groups[1].Value;
        Assert.True(File.Exists(Path.Combine(site.Root, "Downloads", "Excel", file)), answer);
        var pdf = browser.Post("DashboardCountPeople.aspx", Image(P + "btnExport$ImageButtonPDF"));
        Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
        Assert.Contains("Gate C", browser.Text(pdf));
    }

    [Fact]
    public void HourlyCountOfADeviceIsReported()
    {
        ZoneWithCounter("Hall D", "Gate D", 10, 7, 0);
        ZoneWithCounter("Hall G", "Gate G", 10, 7, 0);
        site.Sql("UPDATE Devices SET type = '57da021f-b2a9-4104-93c2-f4a38d73524b' WHERE name = 'Gate G';" +
            "INSERT INTO DevicesInbioConfigurations SELECT idDevices, 1, 'Left' FROM Devices WHERE name = 'Gate G';" +
            "INSERT INTO DevicesInbioConfigurations SELECT idDevices, 2, 'Right' FROM Devices WHERE name = 'Gate G'");
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("Reports/ReportCountPeople.aspx"));
        AssertReport(browser, "Reports/ReportCountPeople.aspx", new Dictionary<string, string> { { P + "ASPxDropDownEdit1$listBox", Choice(page, P + "ASPxDropDownEdit1$listBox", "Gate D") } }, "Gate D");
        // two doors of one controller: its counter, which counts no door, is reported once
        browser.Get("Reports/ReportCountPeople.aspx");
        string report = browser.Text(browser.Post("Reports/ReportCountPeople.aspx", new Dictionary<string, string> { { P + "ASPxButtonReport", "" },
            { P + "ASPxDropDownEdit1$listBox", Choice(page, P + "ASPxDropDownEdit1$listBox", "Gate G - Left") } },
            new KeyValuePair<string, string>(P + "ASPxDropDownEdit1$listBox", Choice(page, P + "ASPxDropDownEdit1$listBox", "Gate G - Right"))));
        Assert.Contains("<td>Gate G - Left</td>", report);
        Assert.DoesNotContain("Gate G - Right</td>", report);
    }

    [Fact]
    public void HourlyCountOfAZoneIsReported()
    {
        ZoneWithCounter("Hall E", "Gate E", 10, 7, 0);
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("ReportCountPeopleByAccessZone.aspx"));
        AssertReport(browser, "ReportCountPeopleByAccessZone.aspx", new Dictionary<string, string> { { P + "ASPxComboBoxAccessZones", Choice(page, P + "ASPxComboBoxAccessZones", "Hall E") } }, "Hall E");
    }

    [Fact]
    public void OccupancyLogOfAZoneIsReported()
    {
        string zone = ZoneWithCounter("Hall F", "Gate F", 10, 1, 0);
        site.Sql("INSERT INTO AccessZonesCapacityLog (idAccessZonesCapacityLog, idAccessZones, date, maxCapacity, peopleInside, entries, exits) VALUES (UUID(), '" + zone + "', NOW(), 10, 4321, 5, 1)");
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("ReportAccessZonesCapacity.aspx"));
        AssertReport(browser, "ReportAccessZonesCapacity.aspx", new Dictionary<string, string> { { P + "ASPxComboBoxAccessZones", Choice(page, P + "ASPxComboBoxAccessZones", "Hall F") } }, "4321");
    }

    [Fact]
    public void ReportWithTheStartAfterTheEndIsRefused()
    {
        var browser = site.Administrator();
        browser.Get("ReportAccessZonesCapacity.aspx");
        var fields = new Dictionary<string, string> { { P + "ASPxDateEditStart", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") }, { P + "ASPxButtonReport", "" } };
        Assert.Contains("AlertError(", browser.Text(browser.Post("ReportAccessZonesCapacity.aspx", fields)));
    }

    [Fact]
    public void TemperatureFromTheTerminalIsOnTheDashboardAndItsData()
    {
        UploadTemperature("TMP0001", 771, "07:30:00", "38.2");
        var browser = site.Administrator("Temperature");
        string page = browser.Text(browser.Get("Common/DashTemperature.aspx"));
        Assert.Matches("divOnlineTemperatureElevated\">[^<]*: 1<", page);
        page = browser.Text(browser.Post("Common/DashTemperature.aspx", new Dictionary<string, string> { { P + "ASPxRadioButtonList", "1" } }));
        Assert.Contains("LoadDataUpdateCharts();", page);
        Assert.Contains("Temperature/DashTemperatureSource.aspx?selectedDate=", page);
        string data = "Temperature/DashTemperatureSource.aspx?selectedDate=" + DateTime.Today.ToString("yyyy-MM-dd") + "&hours_selectedRange_startValue=07:00&hours_selectedRange_endValue=";
        Assert.Contains("\"Temperature\": \"38.2\"", browser.Text(browser.Get(data + "08:00")));
        Assert.DoesNotContain("38.2", browser.Text(browser.Get(data.Replace("=07:00", "=07:45") + "08:00")));
    }

    [Fact]
    public void TemperatureReadingsAreReported()
    {
        UploadTemperature("TMP0002", 772, "06:15:00", "36.4");
        var browser = site.Administrator("Temperature");
        browser.Get("Temperature/TemperatureReport.aspx");
        AssertReport(browser, "Temperature/TemperatureReport.aspx", new Dictionary<string, string> { { P + "ASPxRadioButtonList", "0" } }, "36.4");
    }

    [Theory]
    [InlineData("Common/DashTemperature.aspx")]
    [InlineData("Temperature/TemperatureReport.aspx")]
    public void TemperaturePageWithoutTheModuleSaysItIsNotBought(string page)
    {
        var browser = site.Administrator();
        Assert.Contains("AlertWarning(", browser.Text(browser.Get(page)));
    }
}
