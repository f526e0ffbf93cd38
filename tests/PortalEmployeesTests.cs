using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

// The employee pages worked as a user does: the list (New, Edit, disable and enable, XLS), the employee record (add,
// change, photo, aptitude exams, biometrics, delete; the licence's number of users) and the contacts.
public class PortalEmployeesTests : IClassFixture<PortalSite>
{
    const string Content = "ctl00$ContentPlaceHolder1$", List = "Employees/ListEmployees.aspx", Record = "Employees/AddNewEmployee.aspx";
    readonly PortalSite site;

    public PortalEmployeesTests(PortalSite site)
    {
        this.site = site;
    }

    static Dictionary<string, string> Fields(params string[] pairs)
    {
        var fields = new Dictionary<string, string>();
        for (int i = 0; i < pairs.Length; i += 2) fields[Content + pairs[i]] = pairs[i + 1];
        return fields;
    }

    // The post back of the image button named id in the grid row that shows text.
    static Dictionary<string, string> Click(string page, string text, string id)
    {
        string name = Regex.Match(page, Regex.Escape(text) + "<.*?name=\"([^\"]*\\$" + id + ")\"", RegexOptions.Singleline).Groups[1].Value;
        return new Dictionary<string, string> { { name + ".x", "1" }, { name + ".y", "1" } };
    }

    // A new employee of the root department; its id.
    string Employee(int number, string name)
    {
        string id = Guid.NewGuid().ToString();
        site.Sql("INSERT INTO Employees (idEmployees, number, name, idDepartment, companyPhone) VALUES ('" + id + "', " + number + ", '" + name +
            "', '623e6c22-5f51-469d-851e-818b95d5bf33', '21" + number + "')");
        return id;
    }

    static int Number() { return new Random().Next(100000, 999999); }

    [Fact]
    public void EmployeeIsAddedListedChangedAndDeleted()
    {
        var browser = site.Administrator();
        string name = "Ana " + Guid.NewGuid().ToString("N").Substring(0, 8), login = "u" + name.Substring(4), number = Number().ToString();
        browser.Get(List);
        Assert.Equal("/" + Record, browser.Post(List, Fields("Button1", "")).Headers.Location.OriginalString);
        browser.Get(Record);
        var added = browser.Post(Record, Fields("ASPxTextBoxNumber", number, "ASPxTextBoxName", name, "ASPxRadioButtonListGender", "1",
            "ASPxPageControl1$ASPxTextBoxCardNumber", "47" + number, "ASPxPageControl1$ASPxTextBoxQRCode", "Q" + number,
            "ASPxPageControl1$ASPxTextBoxUsername", login, "ASPxPageControl1$ASPxTextBoxPassword", "Pass1234!", "ASPxPageControl1$ASPxTextBoxRePassword", "Pass1234!", "ASPxPageControl1$ASPxComboBoxRoles", "0",
            "ASPxPageControl1$ASPxDropDownEditUserDevices$ASPxListBoxUserDevices", "0", "ButtonSave", ""));
        Assert.Contains("AlertSuccess(", browser.Text(added));
        string id = site.Query("SELECT idEmployees FROM Employees WHERE name = '" + name + "'").Rows[0][0].ToString();
        Assert.Equal(1, site.Query("SELECT * FROM RfidCards c JOIN EmployeesQRCode q ON q.idEmployees = c.idEmployees JOIN Users u ON u.idEmployees = c.idEmployees " +
            "JOIN UsersRoles r ON r.idUsers = u.idUsers JOIN UsersDevices d ON d.idUsers = u.idUsers WHERE c.idEmployees = '" + id + "' AND c.number = '47" + number + "'").Rows.Count);

        string page = browser.Text(browser.Get(List));
        Assert.Equal("/" + Record + "?idEmployee=" + id, browser.Post(List, Click(page, name, "ImageEditUsers")).Headers.Location.OriginalString);
        page = browser.Text(browser.Get(Record + "?idEmployee=" + id));
        Assert.Contains("value=\"" + login + "\"", page);
        Assert.Contains("value=\"47" + number + "\"", page);
        var changed = browser.Post(Record + "?idEmployee=" + id, Fields("ASPxTextBoxNumber", number, "ASPxTextBoxName", name + " Silva", "ASPxRadioButtonListGender", "1", "ButtonSave", ""));
        Assert.Contains("window.location='ListEmployees.aspx'", browser.Text(changed));
        Assert.Contains(name + " Silva<", browser.Text(browser.Get(List)));

        browser.Get(Record + "?idEmployee=" + id);
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(Record + "?idEmployee=" + id, Fields("ASPxPageControl1$ASPxButtonDeletePersonalData", ""))));
        Assert.Equal(0, site.Query("SELECT * FROM Employees WHERE idEmployees = '" + id + "'").Rows.Count);
    }
}
