using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// The access and week schedules, the groups and the assignment pages (012_portal/web/Schedules, Visitors/ShowSchedules,
// AssignScheduleToEmployeesGroupsVisitors), each job as a user's requests through the web-server stand-in.
public class PortalSchedulesTests : IClassFixture<PortalSite>
{
    const string P = "ctl00$ContentPlaceHolder1$";
    readonly PortalSite site;

    public PortalSchedulesTests(PortalSite site)
    {
        this.site = site;
    }

    // The first match of pattern inside a <tag> element of the page that holds text (a grid row, a list item).
    static string In(string page, string tag, string text, string pattern)
    {
        foreach (Match element in Regex.Matches(page, "<" + tag + "[ >](?:(?!</" + tag + ">).)*</" + tag + ">", RegexOptions.Singleline))
        {
            Match found = Regex.Match(element.Value, pattern);
            if (element.Value.Contains(text) && found.Success) return found.Groups[1].Value;
        }
        throw new Xunit.Sdk.XunitException(text + " not found in a <" + tag + ">");
    }

    static string Option(string page, string select, string text)
    {
        return Regex.Match(page, "name=\"" + Regex.Escape(P + select) + "\"(?:(?!</select>).)*?<option value=\"(\\d+)\"[^>]*>\\s*" + text + "\\s*</option>", RegexOptions.Singleline).Groups[1].Value;
    }

    static Dictionary<string, string> Image(string name)
    {
        return new Dictionary<string, string> { { name + ".x", "1" }, { name + ".y", "1" } };
    }

    // The delete button of the row that shows text, with the answer the confirm box puts in confirm_value (Common/alerts.js).
    static Dictionary<string, string> Delete(string list, string text)
    {
        var fields = Image(In(list, "tr", text, "name=\"([^\"]*ImageDeleteSchedule)\""));
        fields["confirm_value"] = WebUtility.HtmlDecode(In(list, "tr", text, "Confirm\\(&quot;.*?&quot;, &quot;(.*?)&quot;\\)"));
        return fields;
    }

    string NewId()
    {
        return Guid.NewGuid().ToString();
    }

    string AccessSchedule(string name, string start = "08:00", string stop = "17:00")
    {
        string id = NewId();
        site.Sql("INSERT INTO AccessSchedules (idAccessSchedules, code, name, enable, start, stop) VALUES ('" + id + "', 'C" + name + "', '" + name + "', 1, '2024-01-01 " + start + "', '2024-01-01 " + stop + "')");
        return id;
    }

    string Employee(int number, string name)
    {
        string id = NewId();
        site.Sql("INSERT INTO Employees (idEmployees, number, name, idDepartment) VALUES ('" + id + "', " + number + ", '" + name + "', '623e6c22-5f51-469d-851e-818b95d5bf33')");
        return id;
    }

    string Device(string serial)
    {
        string id = NewId();
        site.Sql("INSERT INTO Devices (idDevices, name, serialNumber, type, isAdms, updatedAt) VALUES ('" + id + "', 'Door " + serial + "', '" + serial + "', 'ef7d0dac-8a14-409a-9ea6-55cbafc80aa2', 1, NOW())");
        return id;
    }

    int Count(string sql)
    {
        return site.Query(sql).Rows.Count;
    }

    [Fact]
    public void AccessScheduleIsAddedAndChanged()
    {
        var browser = site.Administrator();
        browser.Get("Schedules/AccessScheduleDetails.aspx");
        var fields = new Dictionary<string, string> { { P + "ASPxTextBoxCode", "M1" }, { P + "ASPxTextBoxName", "Morning" }, { P + "ASPxTimeEditStart", "08:00" },
            { P + "ASPxTimeEditStop", "12:30" }, { P + "ASPxCheckBoxAtive", "on" }, { P + "ButtonSave", "" } };
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Schedules/AccessScheduleDetails.aspx", fields)));
        string id = site.Query("SELECT idAccessSchedules FROM AccessSchedules WHERE name = 'Morning' AND TIME(stop) = '12:30:00' AND enable = 1").Rows[0][0].ToString();

        Assert.Contains("value=\"Morning\"", browser.Text(browser.Get("Schedules/AccessScheduleDetails.aspx?idAccessSchedules=" + id)));
        fields[P + "ASPxTextBoxName"] = "Forenoon";
        fields[P + "ASPxTimeEditStart"] = "13:00";
        Assert.Contains("AlertError(", browser.Text(browser.Post("Schedules/AccessScheduleDetails.aspx?idAccessSchedules=" + id, fields)));
        fields[P + "ASPxTimeEditStart"] = "07:00";
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Schedules/AccessScheduleDetails.aspx?idAccessSchedules=" + id, fields)));
        Assert.Equal(1, Count("SELECT 1 FROM AccessSchedules WHERE idAccessSchedules = '" + id + "' AND name = 'Forenoon' AND TIME(start) = '07:00:00'"));
    }

    [Theory]
    [InlineData("Schedules/AccessScheduleShow.aspx", "INSERT INTO AccessSchedules (idAccessSchedules, name, enable, start, stop) VALUES ('{0}', 'Gone', 1, NOW(), NOW())", "AccessSchedules WHERE idAccessSchedules")]
    [InlineData("Schedules/WeekScheduleShow.aspx", "INSERT INTO TimeZones (idTimeZones, number, name) VALUES ('{0}', 90, 'Gone')", "TimeZones WHERE idTimeZones")]
    [InlineData("Schedules/GroupsShow.aspx", "INSERT INTO `Groups` (idGroups, code, name) VALUES ('{0}', 'G', 'Gone')", "`Groups` WHERE idGroups")]
    public void ListPageDeletesTheConfirmedRow(string page, string insert, string where)
    {
        string id = NewId();
        site.Sql(string.Format(insert, id));
        var browser = site.Administrator();
        Assert.DoesNotContain(">Gone<", browser.Text(browser.Post(page, Delete(browser.Text(browser.Get(page)), "Gone"))));
        Assert.Equal(0, Count("SELECT 1 FROM " + where + " = '" + id + "'"));
    }

    [Fact]
    public void AccessScheduleInUseIsNotDeleted()
    {
        string id = AccessSchedule("Busy");
        site.Sql("INSERT INTO TimeZones (idTimeZones, number, name) VALUES ('" + NewId() + "', 91, 'Uses busy'); INSERT INTO TimeZoneSchedules (idTimeZones, mon) SELECT idTimeZones, '" + id + "' FROM TimeZones WHERE number = 91");
        var browser = site.Administrator();
        string list = browser.Text(browser.Get("Schedules/AccessScheduleShow.aspx"));
        Assert.Contains("AlertError(", browser.Text(browser.Post("Schedules/AccessScheduleShow.aspx", Delete(list, "Busy"))));
        Assert.Equal(1, Count("SELECT 1 FROM AccessSchedules WHERE idAccessSchedules = '" + id + "'"));
    }

    // The page's XLS button writes the list to Downloads/Excel and opens it; the file.
    string AssertXls(string page)
    {
        var browser = site.Administrator();
        browser.Get(page);
        string answer = browser.Text(browser.Post(page, Image(P + "ImageButtonXLS")));
        string file = Path.Combine(site.Root, "Downloads", "Excel", Regex.Match(answer, @"window\.open\('Downloads/Excel/([^']+\.xlsx)'").Groups[1].Value);
        Assert.True(File.Exists(file), answer);
        return file;
    }

    [Fact]
    public void AccessSchedulesAreExportedToXls()
    {
        AccessSchedule("Evening", "18:00", "22:00");
        AssertXls("Schedules/AccessScheduleShow.aspx");
    }

    [Fact]
    public void WeekScheduleSavedToTheDevicesReachesTheTerminal()
    {
        AccessSchedule("Day");
        Device("SCH0001");
        var server = site.StartPushServer();
        try
        {
            Assert.Equal("OK", PushServerFixture.Send(server.Port, "GET /iclock/cdata?SN=SCH0001&options=all&pushver=3.1.2&language=69"));
            var browser = site.Administrator();
            string page = browser.Text(browser.Get("Schedules/WeekScheduleDetails.aspx"));
            var fields = new Dictionary<string, string> { { P + "ASPxTextBoxName", "Office week" }, { P + "ASPxCheckBoxAtive", "on" }, { P + "ASPxButtonSaveAndSync", "" },
                { P + "ASPxDropDownEditMonday$listBoxMonday", In(page, "label", "Day", "listBoxMonday\" value=\"(\\d+)\"") } };
            Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Schedules/WeekScheduleDetails.aspx", fields)));
            int number = Convert.ToInt32(site.Query("SELECT number FROM TimeZones WHERE name = 'Office week'").Rows[0][0]);
            string commands = PushServerFixture.Send(server.Port, "GET /iclock/getrequest?SN=SCH0001");
            Assert.Contains("DATA UPDATE timezone TimezoneId=" + number + "\t", commands);
            Assert.Contains("MonTime1=52430500", commands);
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void WeekScheduleIsChangedWithItsHolidays()
    {
        string day = AccessSchedule("Late");
        string id = NewId();
        site.Sql("INSERT INTO TimeZones (idTimeZones, number, name) VALUES ('" + id + "', 92, 'Late week'); INSERT INTO TimeZoneSchedules (idTimeZones, mon) VALUES ('" + id + "', '" + day + "')");
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("Schedules/WeekScheduleDetails.aspx?idTimeZones=" + id));
        Assert.Matches("listBoxMonday\" value=\"\\d+\" checked=\"checked\" />Late<", page);
        var fields = new Dictionary<string, string> { { P + "ASPxTextBoxName", "Late week" }, { P + "ButtonSave", "" },
            { P + "ASPxDropDownEditHoliday$listBoxHoliday", In(page, "label", "Late", "listBoxHoliday\" value=\"(\\d+)\"") } };
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Schedules/WeekScheduleDetails.aspx?idTimeZones=" + id, fields)));
        Assert.Equal(1, Count("SELECT 1 FROM TimeZones t JOIN TimeZoneSchedules s ON s.idTimeZones = t.idTimeZones WHERE t.idTimeZones = '" + id + "' AND t.active = 0 AND s.mon IS NULL AND s.hol = '" + day + "'"));
    }

    [Fact]
    public void MoreThanThreeBlocksADayAreRefused()
    {
        for (int i = 1; i <= 4; i++) AccessSchedule("Block" + i, "0" + i + ":00", "0" + i + ":30");
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("Schedules/WeekScheduleDetails.aspx"));
        var fields = new Dictionary<string, string> { { P + "ASPxTextBoxName", "Four blocks" }, { P + "ButtonSave", "" } };
        // Four boxes checked: the same field four times (ASP.NET reads the form's names in any case).
        string list = P + "ASPxDropDownEditMonday$listBoxMonday";
        string[] names = { list, list.ToUpper(), list.ToLower(), "C" + list.Substring(1) };
        for (int i = 0; i < 4; i++) fields[names[i]] = In(page, "label", "Block" + (i + 1), "listBoxMonday\" value=\"(\\d+)\"");
        Assert.Contains("AlertError(", browser.Text(browser.Post("Schedules/WeekScheduleDetails.aspx", fields)));
        Assert.Equal(0, Count("SELECT 1 FROM TimeZones WHERE name = 'Four blocks'"));
    }

    [Fact]
    public void GroupIsAddedAndChangedWithItsEmployees()
    {
        string ana = Employee(1, "Ana Grouped"), rui = Employee(2, "Rui Grouped");
        var browser = site.Administrator();
        browser.Get("Schedules/GroupsDetails.aspx");
        string tree = P + "ddNodes$TreeDeps";
        var fields = new Dictionary<string, string> { { P + "ASPxTextBoxCode", "7" }, { P + "ASPxTextBoxName", "Night shift" }, { P + "ASPxCheckBoxEnable", "on" },
            { P + "ASPxSpinEditDaillyEntries", "2" }, { P + "ASPxSpinEditWeekEntries", "9" }, { tree, ana }, { P + "ButtonSave", "" } };
        Assert.Contains("window.location='GroupsShow.aspx'", browser.Text(browser.Post("Schedules/GroupsDetails.aspx", fields)));
        string id = site.Query("SELECT idGroups FROM `Groups` WHERE name = 'Night shift' AND daillyEntries = 2 AND weekEntries = 9").Rows[0][0].ToString();
        string members = "SELECT idEmployees FROM GroupsEmployees WHERE idGroups = '" + id + "'";
        Assert.Equal(ana, site.Query(members).Rows[0][0]);

        Assert.Contains("value=\"" + ana + "\" checked=\"checked\"", browser.Text(browser.Get("Schedules/GroupsDetails.aspx?idGroups=" + id)));
        fields[tree] = rui;
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Schedules/GroupsDetails.aspx?idGroups=" + id, fields)));
        var now = site.Query(members);
        Assert.Equal(1, now.Rows.Count);
        Assert.Equal(rui, now.Rows[0][0]);
    }

    [Fact]
    public void ShowSchedulesListsWhoHasAWeekScheduleAndWhoHasNotAndExportsIt()
    {
        site.Sql("INSERT INTO EmployeesTimeZones (idEmployees, idDevices, idTimeZones, startDate, endDate) VALUES ('" + Employee(3, "Eva Scheduled") + "', 'd', 't', NOW(), NOW())");
        Employee(4, "Ivo Unscheduled");
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("Visitors/ShowSchedules.aspx"));
        Assert.Contains(">Eva Scheduled<", page);
        Assert.DoesNotContain(">Ivo Unscheduled<", page);
        page = browser.Text(browser.Post("Visitors/ShowSchedules.aspx", new Dictionary<string, string> { { P + "radioButtonList", "1" }, { P + "ASPxButtonConsult", "" } }));
        Assert.Contains(">Ivo Unscheduled<", page);
        Assert.DoesNotContain(">Eva Scheduled<", page);
        AssertXls("Visitors/ShowSchedules.aspx");
    }

    [Fact]
    public void SportVariantNeedsTheSportModule()
    {
        string visitor = NewId();
        site.Sql("INSERT INTO Visitors (idVisitors, number, name) VALUES ('" + visitor + "', 1, 'Vic Visitor');" +
                 "INSERT INTO VisitorsTimeZones (idVisitors, idDevices, idTimeZones, startDate, endDate) VALUES ('" + visitor + "', 'd', 't', NOW(), NOW())");
        var plain = site.Administrator();
        Assert.Contains("AlertWarning(", plain.Text(plain.Get("Visitors/ShowSchedules.aspx?option=1&sport=true")));
        var sport = site.Administrator("Sport");
        Assert.Contains(">Vic Visitor<", sport.Text(sport.Get("Visitors/ShowSchedules.aspx?option=1&sport=true")));
    }

    [Fact]
    public void GroupIsAssignedToTheChosenEmployeesInPlaceOfTheirGroup()
    {
        string old = NewId(), group = NewId(), ida = Employee(5, "Ida Assigned");
        site.Sql("INSERT INTO `Groups` (idGroups, code, name) VALUES ('" + old + "', 'O', 'Old group'), ('" + group + "', 'N', 'New group');" +
                 "INSERT INTO GroupsEmployees VALUES ('" + old + "', '" + ida + "')");
        var browser = site.Administrator();
        string home = browser.Text(browser.Get("Common/Dashboard.aspx"));
        foreach (string url in new[] { "/Schedules/AssignGroupToEmployeesVisitors.aspx", "/AssignScheduleToEmployeesGroupsVisitors.aspx", "/Visitors/ShowSchedules.aspx" })
            Assert.Contains(url, home);
        string page = browser.Text(browser.Get("Schedules/AssignGroupToEmployeesVisitors.aspx"));
        var fields = new Dictionary<string, string> { { P + "ASPxGridView1$sel", In(page, "tr", "Ida Assigned", "ASPxGridView1\\$sel\" value=\"(\\d+)\"") },
            { P + "ASPxComboBoxGroup", Option(page, "ASPxComboBoxGroup", "New group") }, { P + "ASPxButtonSave", "" } };
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Schedules/AssignGroupToEmployeesVisitors.aspx", fields)));
        var groups = site.Query("SELECT idGroups FROM GroupsEmployees WHERE idEmployees = '" + ida + "'");
        Assert.Equal(1, groups.Rows.Count);
        Assert.Equal(group, groups.Rows[0][0]);
    }

    Dictionary<string, string> Assignment(string page, string employee, string device, string week)
    {
        return new Dictionary<string, string> { { P + "ASPxGridView1$sel", In(page, "tr", employee, "ASPxGridView1\\$sel\" value=\"(\\d+)\"") },
            { P + "ASPxDropDownEdit1$listBox", In(page, "label", device, "listBox\" value=\"(\\d+)\"") },
            { P + "ASPxComboBoxTimezone", Option(page, "ASPxComboBoxTimezone", week) }, { P + "ASPxButtonSave", "" } };
    }

    [Fact]
    public void WeekScheduleIsAssignedOnTheChosenDevice()
    {
        string leo = Employee(6, "Leo Assigned"), device = Device("SCH0002"), week = NewId();
        site.Sql("INSERT INTO TimeZones (idTimeZones, number, name) VALUES ('" + week + "', 93, 'Assigned week')");
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("AssignScheduleToEmployeesGroupsVisitors.aspx"));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("AssignScheduleToEmployeesGroupsVisitors.aspx", Assignment(page, "Leo Assigned", "Door SCH0002", "Assigned week"))));
        Assert.Equal(1, Count("SELECT 1 FROM EmployeesTimeZones WHERE idEmployees = '" + leo + "' AND idDevices = '" + device + "' AND idTimeZones = '" + week + "' AND startDate = CURDATE()"));
    }

    [Fact]
    public void AssignmentStartingBeforeTodayIsRefused()
    {
        string max = Employee(8, "Max Late");
        Device("SCH0003");
        site.Sql("INSERT INTO TimeZones (idTimeZones, number, name) VALUES ('" + NewId() + "', 94, 'Past week')");
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("AssignScheduleToEmployeesGroupsVisitors.aspx"));
        var fields = Assignment(page, "Max Late", "Door SCH0003", "Past week");
        fields[P + "ASPxDateEditStartDate"] = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
        Assert.Contains("AlertWarning(", browser.Text(browser.Post("AssignScheduleToEmployeesGroupsVisitors.aspx", fields)));
        Assert.Equal(0, Count("SELECT 1 FROM EmployeesTimeZones WHERE idEmployees = '" + max + "'"));
    }

    [Fact]
    public void AssignmentListIsExportedToPdfAndXls()
    {
        Employee(9, "Zoe Exported");
        var browser = site.Administrator();
        browser.Get("Schedules/AssignGroupToEmployeesVisitors.aspx");
        var pdf = browser.Post("Schedules/AssignGroupToEmployeesVisitors.aspx", Image(P + "btnExport$ImageButtonPDF"));
        Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
        Assert.Contains("Zoe Exported", browser.Text(pdf));
        browser.Get("Schedules/AssignGroupToEmployeesVisitors.aspx");
        Assert.Contains("<Data ss:Type=\"String\">Zoe Exported</Data>", browser.Text(browser.Post("Schedules/AssignGroupToEmployeesVisitors.aspx", Image(P + "btnExport$ImageButtonXLS"))));

        site.Sql("UPDATE Employees SET password = '1234' WHERE number = 9");
        string yes = AccessLogic.Resources.Localization.Resx.ResourceManager.GetString("Yes", new System.Globalization.CultureInfo("pt-PT"));
        foreach (string page in new[] { "Schedules/AssignGroupToEmployeesVisitors.aspx", "AssignScheduleToEmployeesGroupsVisitors.aspx" })
            Assert.Contains(new ClosedXML.Excel.XLWorkbook(AssertXls(page)).Worksheet(1).RowsUsed(), r => r.Cell(2).GetString() == "Zoe Exported" && r.Cell(4).GetString() == yes);
    }
}
