using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// The portal's reports of employees, movements, visitors and evacuation, worked as a user does: each test's employees
// sit in a department of its own, the clockings come from loopback terminals through the running push server, the
// user checks the department in the tree (its employees with it), the period and the devices or visitors, presses the
// button and saves what the page shows as PDF and as XLS.
public class PortalReportsTests : IClassFixture<PortalSite>, IDisposable
{
    const string P = "ctl00$ContentPlaceHolder1$", Entry = "'9e2bd17b-a423-48be-b412-8d1b898cd3df'", Exit = "'d4a7affe-5bb3-421f-a164-9165291a737f'";
    static int next = 100;
    readonly PortalSite site;
    readonly PushServer.PushServer push;
    readonly string department = Guid.NewGuid().ToString();

    public PortalReportsTests(PortalSite site)
    {
        this.site = site;
        push = site.StartPushServer();
        site.Sql("INSERT INTO Departments (idDepartment, idFather, name) VALUES ('" + department + "', '623e6c22-5f51-469d-851e-818b95d5bf33', 'Dep " + department.Substring(0, 8) + "')");
    }

    public void Dispose()
    {
        push.Stop();
    }

    // Employees of the test's department (or visitors, company ACME) with those names; their numbers, the terminals' PINs.
    int[] People(string table, params string[] names)
    {
        return names.Select(name =>
        {
            int number = Interlocked.Increment(ref next);
            site.Sql(table == "Employees"
                ? "INSERT INTO Employees (idEmployees, number, name, idDepartment) VALUES (UUID(), " + number + ", '" + name + "', '" + department + "')"
                : "INSERT INTO Visitors (idVisitors, number, name, company) VALUES (UUID(), " + number + ", '" + name + "', '" + AccessUtils.CryptorEngine.Encrypt("ACME") + "')");
            return number;
        }).ToArray();
    }

    // A terminal of that direction (entry or exit; an access device or not) uploads its clockings "pin date time" to the push server; its name.
    string Terminal(string direction, bool access, params string[] clockings)
    {
        string serial = "RPT" + Interlocked.Increment(ref next);
        site.Sql("INSERT INTO Devices (idDevices, name, serialNumber, type, isAdms, isAccessDevice, idMovimentsDirection, updatedAt) VALUES (UUID(), '"
            + serial + "', '" + serial + "', 'ef7d0dac-8a14-409a-9ea6-55cbafc80aa2', 1, " + access + ", " + direction + ", NOW())");
        PushServerFixture.Send(push.Port, "GET /iclock/cdata?SN=" + serial + "&options=all&pushver=2.4.1");
        Assert.Equal("OK", PushServerFixture.Send(push.Port, "POST /iclock/cdata?SN=" + serial + "&table=ATTLOG&Stamp=1",
            string.Concat(clockings.Select(c => Regex.Replace(c, "^(\\d+) ", "$1\t") + "\t0\t1\t0\t0\t0\n"))));
        return serial;
    }

    Dictionary<string, string> Choice(params string[] fieldsAndValues)
    {
        var fields = new Dictionary<string, string>();
        for (int i = 0; i < fieldsAndValues.Length; i += 2) fields[P + fieldsAndValues[i]] = fieldsAndValues[i + 1];
        return fields;
    }

    // Opens the page, chooses and presses the button; then saves the result (each save opens and chooses again: a download
    // leaves no page to post back). The page, the PDF and the XLS.
    string[] Run(PortalClient browser, string path, Dictionary<string, string> choice, Func<string, Dictionary<string, string>> save = null)
    {
        save = save ?? (format => Choice("ReportToolbar1", "SaveToDisk", "ReportToolbar1$format", format));
        return new[] { null, "PDF", "XLS" }.Select(format =>
        {
            browser.Get(path);
            string page = browser.Text(browser.Post(path, choice));
            return format == null ? page : browser.Text(browser.Post(path, save(format.ToLowerInvariant())));
        }).ToArray();
    }

    // The report's rows as the viewer shows them, each a line of its cells.
    static List<string> Rows(string page)
    {
        int at = page.IndexOf("class=\"xrReport\"");
        Assert.True(at >= 0, page);
        return Regex.Matches(page.Substring(at), "<tr>(<td>.*?)</tr>").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value.Replace("</td><td>", " | ").Replace("<td>", "").Replace("</td>", ""))).ToList();
    }

    // The PDF and the XLS are such files, and the page and both files hold the texts.
    static void Saved(string[] answers, params string[] texts)
    {
        Assert.StartsWith("%PDF", answers[1]);
        Assert.Contains("<Workbook", answers[2]);
        foreach (string text in texts)
            foreach (string answer in answers) Assert.Contains(text, answer);
    }

    // The index of a list item (devices, visitors) on the page.
    static string Item(string page, string text)
    {
        return Regex.Match(page, "value=\"(\\d+)\" />" + text + "<").Groups[1].Value;
    }

    [Fact]
    public void EmployeesDetailsShowsTheChosenEmployeesPageByPage()
    {
        string[] names = Enumerable.Range(1, 31).Select(i => "Worker " + i.ToString("00")).ToArray();
        People("Employees", names);
        var browser = site.Administrator();
        string menu = browser.Text(browser.Get("Common/Dashboard.aspx"));
        foreach (string page in new[] { "/EmployeesDetails.aspx", "/EmployeesIII/AllEmployeesDetails.aspx", "/Reports/UsersTime.aspx", "/Reports/EmployessListAllMovs.aspx",
            "/Reports/DeviceUserAcess.aspx", "/Visitors/ReportVisitorsAccess.aspx", "/Visitors/Administrative/ReportVisitorsTime.aspx", "/Monitorization/MovementsList.aspx", "/Reports/ReportEvacuation.aspx" })
            Assert.Contains(page + "\"", menu);
        var choice = Choice("ddNodes$TreeDeps", department, "ASPxButtonReport", "");
        var answers = Run(browser, "EmployeesDetails.aspx", choice);
        Assert.Equal(30, Rows(answers[0]).Count);
        Saved(answers, "Worker 01", "Worker 30");
        Assert.Contains("Worker 31", answers[1] + answers[2]);

        browser.Get("EmployeesDetails.aspx");
        browser.Post("EmployeesDetails.aspx", choice);
        Assert.Contains("| Worker 31 |", Assert.Single(Rows(browser.Text(browser.Post("EmployeesDetails.aspx", Choice("ReportToolbar1", "NextPage"))))));
    }

    [Fact]
    public void AllEmployeesDetailsCountsTheDaysOfEachSchedule()
    {
        string schedule = Guid.NewGuid().ToString();
        People("Employees", "Eva Lima", "Luis Melo");
        site.Sql("INSERT INTO Schedules (idSchedules, name, minWorkHours, entryHour, exitHour) VALUES ('" + schedule + "', 'Day shift', '2000-01-01 08:00', '2000-01-01 09:00', '2000-01-01 18:00');"
            + "INSERT INTO SchedulesBreaks VALUES (UUID(), '" + schedule + "', '2000-01-01 01:00');"
            + "INSERT INTO EmployeesSchedules SELECT idEmployees, '" + schedule + "', '2024-01-03' FROM Employees WHERE name = 'Eva Lima'");
        var answers = Run(site.Administrator(), "EmployeesIII/AllEmployeesDetails.aspx", Choice("ddNodes$TreeDeps", department,
            "ASPxDateEditStart", "2024-01-01", "ASPxDateEditEnd", "2024-01-05", "ASPxButtonReport", ""));
        var rows = Rows(answers[0]);
        Assert.Equal(3, rows.Count);
        Assert.Contains(rows, r => r.Contains("Eva Lima | Dep ") && r.Contains("| Day shift |") && r.EndsWith("| 01:00:00 | 08:00:00 | 3"));
        Assert.Contains(rows, r => r.StartsWith(" |  |  | Sem horário |") && r.EndsWith("| 2"));
        Assert.Contains(rows, r => r.Contains("Luis Melo") && r.Contains("Sem horário") && r.EndsWith("| 5"));
        Saved(answers, "Eva Lima", "Day shift", "Luis Melo");
    }

    [Fact]
    public void UsersTimePairsEachDaysEntryAndExit()
    {
        int[] pins = People("Employees", "Ines Costa", "Tiago Reis");
        string hall = Terminal(Entry, true, pins[0] + " 2024-01-15 08:00:00", pins[1] + " 2024-01-15 08:30:00");
        string gate = Terminal(Exit, true, pins[0] + " 2024-01-15 17:00:00", pins[1] + " 2024-01-15 12:30:00");
        // Device 0 is "All".
        var answers = Run(site.Administrator(), "Reports/UsersTime.aspx", Choice("ddNodes$TreeDeps", department, "ASPxDropDownEdit1$listBox", "0",
            "ASPxDateEditStart", "2024-01-15", "ASPxDateEditEnd", "2024-01-15", "ASPxButtonReport", ""));
        Assert.Equal(2, Rows(answers[0]).Count);
        Assert.Contains(Rows(answers[0]), r => r.Contains("Ines Costa") && r.Contains(hall + "; " + gate + " | 2024-01-15 08:00:00 | 2024-01-15 17:00:00 | 09:00:00"));
        Assert.Contains(Rows(answers[0]), r => r.Contains("Tiago Reis") && r.EndsWith("| 04:00:00"));
        Saved(answers, "Ines Costa", "Tiago Reis", "09:00:00");
    }

    [Fact]
    public void EmployeesListAllMovsListsEveryClockingOfThePeriod()
    {
        int[] pins = People("Employees", "Joana Pires", "Pedro Alves");
        string hall = Terminal(Entry, true, pins[0] + " 2024-02-13 08:00:00", pins[1] + " 2024-02-13 08:10:00", pins[0] + " 2024-02-15 08:00:00");
        var answers = Run(site.Administrator(), "Reports/EmployessListAllMovs.aspx", Choice("ddNodes$TreeDeps", department,
            "ASPxDateEditStart", "2024-02-13", "ASPxDateEditEnd", "2024-02-14", "ASPxButtonReport", ""));
        var rows = Rows(answers[0]);
        Assert.Equal(2, rows.Count);
        Assert.Contains(rows, r => r.Contains("Joana Pires | Dep ") && r.EndsWith("| 13-02-2024 | 08:00:00 | Entrada | " + hall));
        Assert.Contains(rows, r => r.Contains("Pedro Alves | Dep ") && r.EndsWith("| 13-02-2024 | 08:10:00 | Entrada | " + hall));
        Saved(answers, "Joana Pires", "Pedro Alves", "08:10:00");
    }

    [Fact]
    public void DeviceUserAcessListsTheAccessesOfAccessDevicesOnly()
    {
        int[] pins = People("Employees", "Rita Cruz", "Nuno Dias");
        string door = Terminal(Entry, true, pins[0] + " 2024-03-05 08:00:00", pins[1] + " 2024-03-05 09:00:00");
        Terminal(Entry, false, pins[0] + " 2024-03-05 10:00:00");
        var answers = Run(site.Administrator(), "Reports/DeviceUserAcess.aspx", Choice("ddNodes$TreeDeps", department,
            "ASPxDateEditStart", "2024-03-05", "ASPxDateEditEnd", "2024-03-05", "ASPxButtonReport", ""));
        var rows = Rows(answers[0]);
        Assert.Equal(2, rows.Count);
        Assert.All(rows, r => Assert.Contains("| Autorizado |", r));
        Assert.Contains(rows, r => r.Contains("Rita Cruz") && r.Contains("| " + door + " | Entrada |"));
        Saved(answers, "Rita Cruz", "Nuno Dias", door);
    }

    [Fact]
    public void ReportVisitorsAccessListsTheChosenVisitorsAccesses()
    {
        int[] pins = People("Visitors", "Vera Gomes", "Hugo Neves");
        string hall = Terminal(Entry, true, pins[0] + " 2024-04-02 10:00:00", pins[1] + " 2024-04-02 10:05:00");
        var browser = site.Administrator("Visitors");
        string vera = Item(browser.Text(browser.Get("Visitors/ReportVisitorsAccess.aspx")), "Vera Gomes");
        var answers = Run(browser, "Visitors/ReportVisitorsAccess.aspx", Choice("ASPxDropDownEdit1$listBox", vera,
            "ASPxDateEditStart", "2024-04-01", "ASPxDateEditEnd", "2024-04-30", "ASPxButtonReport", ""));
        var row = Assert.Single(Rows(answers[0]));
        Assert.Contains("| Autorizado | " + hall + " |  | ACME | " + pins[0] + " | Vera Gomes |", row);
        Saved(answers, "Vera Gomes", hall, "ACME");
    }

    [Fact]
    public void ReportVisitorsTimeShowsTheVisitorsTimeOnSite()
    {
        int[] pins = People("Visitors", "Sara Lopes");
        string hall = Terminal(Entry, true, pins[0] + " 2024-04-03 09:00:00"), gate = Terminal(Exit, true, pins[0] + " 2024-04-03 12:30:00");
        var browser = site.Administrator("Visitors");
        string sara = Item(browser.Text(browser.Get("Visitors/Administrative/ReportVisitorsTime.aspx")), "Sara Lopes");
        var answers = Run(browser, "Visitors/Administrative/ReportVisitorsTime.aspx", Choice("ASPxDropDownEdit1$listBox", sara,
            "ASPxDateEditStart", "2024-04-03", "ASPxDateEditEnd", "2024-04-03", "ASPxButtonReport", ""));
        Assert.Equal(pins[0] + " | Sara Lopes |  | " + hall + "; " + gate + " | 2024-04-03 09:00:00 | 2024-04-03 12:30:00 | 03:30:00", Assert.Single(Rows(answers[0])));
        Saved(answers, "Sara Lopes", "03:30:00");
    }

    [Fact]
    public void MovementsListShowsTheMovementsOfThePeriodAndExportsThem()
    {
        int[] pins = People("Employees", "Marta Silva", "Jose Faria");
        string hall = Terminal(Entry, true, pins[0] + " 2024-05-06 08:00:00", pins[1] + " 2024-05-06 08:15:00", pins[1] + " 2024-05-07 08:15:00");
        var answers = Run(site.Administrator(), "Monitorization/MovementsList.aspx", Choice("ddNodes$TreeDeps", department,
            "ASPxDateEditStartDate", "2024-05-06", "ASPxDateEditEndDate", "2024-05-06", "ASPxButtonConsult", ""),
            format => Choice("btnExport$ImageButton" + format.ToUpperInvariant() + ".x", "1", "btnExport$ImageButton" + format.ToUpperInvariant() + ".y", "1"));
        Assert.Equal(2, Regex.Matches(answers[0], "<td>" + hall + "</td>").Count);
        Saved(answers, "Marta Silva", "Jose Faria");
    }

    [Fact]
    public void ReportEvacuationShowsWhoIsStillInside()
    {
        int[] pins = People("Employees", "Ana Dentro", "Rui Dentro", "Teo Saiu"), guest = People("Visitors", "Vito Guest", "Vera Guest");
        string today = " " + DateTime.Today.ToString("yyyy-MM-dd") + " 00:00:0";
        string hall = Terminal(Entry, true, pins[0] + today + "1", pins[1] + today + "2", pins[2] + today + "1", guest[0] + today + "3", guest[1] + today + "5");
        Terminal(Exit, true, pins[2] + today + "4");
        var answers = Run(site.Administrator(), "Reports/ReportEvacuation.aspx", Choice("ddNodes$TreeDeps", department,
            "ASPxDropDownEditDevices$listBox", "0", "ASPxCheckBoxIncludeVisitors", "on", "ASPxButtonReport", ""));
        var rows = Rows(answers[0]);
        Assert.Equal(4, rows.Count);
        Assert.Contains(rows, r => r.StartsWith(pins[0] + " | Ana Dentro | Dep ") && r.EndsWith(today.Trim() + "1 | " + hall));
        Assert.Contains(rows, r => r.StartsWith(pins[1] + " | Rui Dentro | Dep "));
        Assert.Contains(rows, r => r.StartsWith(guest[0] + " | Vito Guest |"));
        Assert.Contains(rows, r => r.StartsWith(guest[1] + " | Vera Guest |"));
        Saved(answers, "Ana Dentro", "Rui Dentro", "Vito Guest");
    }

    [Fact]
    public void VisitorReportsWithoutTheVisitorsModuleSendTheUserHome()
    {
        var browser = site.Administrator();
        foreach (string path in new[] { "Visitors/ReportVisitorsAccess.aspx", "Visitors/Administrative/ReportVisitorsTime.aspx" })
        {
            string page = browser.Text(browser.Get(path));
            Assert.Contains("AlertWarning(", page);
            Assert.Contains("window.location='/Common/Dashboard.aspx'", page);
        }
    }

    [Fact]
    public void AReportWhoseStartFollowsItsEndIsRefused()
    {
        People("Employees", "Olga Neto");
        var browser = site.Administrator();
        browser.Get("Reports/EmployessListAllMovs.aspx");
        string page = browser.Text(browser.Post("Reports/EmployessListAllMovs.aspx", Choice("ddNodes$TreeDeps", department,
            "ASPxDateEditStart", "2024-06-02", "ASPxDateEditEnd", "2024-06-01", "ASPxButtonReport", "")));
        Assert.Contains("AlertError(", page);
        Assert.DoesNotContain("xrReport", page);
    }
}
