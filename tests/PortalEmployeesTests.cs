using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;
using static PortalClient;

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

    // The post back of the image button named id in the grid row that shows text.
    static Dictionary<string, string> Click(string page, string text, string id)
    {
        string name = Regex.Match(page, Regex.Escape(text) + "<.*?name=\"([^\"]*\\$" + id + ")\"", RegexOptions.Singleline).Groups[1].Value;
        return new Dictionary<string, string> { { name + ".x", "1" }, { name + ".y", "1" } };
    }

    // A new employee (born in 2000) of a department; its id.
    string Employee(int number, string name, string department = "623e6c22-5f51-469d-851e-818b95d5bf33")
    {
        string id = Guid.NewGuid().ToString();
        site.Sql("INSERT INTO Employees (idEmployees, number, name, idDepartment, companyPhone, dateBirth) VALUES ('" + id + "', " + number + ", '" + name +
            "', '" + department + "', '21" + number + "', '" + AccessUtils.CryptorEngine.Encrypt("2000-01-01 00:00:00") + "')");
        return id;
    }

    static int Number() { return new Random().Next(100000, 999999); }

    [Fact]
    public void EmployeeIsAddedListedChangedAndDeleted()
    {
        string department = Guid.NewGuid().ToString();
        site.Sql("INSERT INTO Departments (idDepartment, idFather, name) VALUES ('" + department + "', '623e6c22-5f51-469d-851e-818b95d5bf33', 'Stores')");
        var browser = site.Administrator();
        string name = "Ana " + Guid.NewGuid().ToString("N").Substring(0, 8), login = "u" + name.Substring(4), number = Number().ToString();
        browser.Get(List);
        Assert.Equal("/" + Record, browser.Post(List, Fields("Button1", "")).Headers.Location.OriginalString);
        site.Sql("INSERT INTO `Groups` (idGroups, name) VALUES (UUID(), 'G" + number + "')");
        string group = Regex.Match(browser.Text(browser.Get(Record)), "value=\"(\\d+)\" />G" + number).Groups[1].Value;
        var added = browser.Post(Record, Fields("ASPxTextBoxNumber", number, "ASPxTextBoxName", name, "ASPxRadioButtonListGender", "1", "ASPxDropDownEditGroups$listBoxGroups", group,
            "ASPxPageControl1$ASPxTextBoxCardNumber", "47" + number, "ASPxPageControl1$ASPxTextBoxQRCode", "Q" + number,
            "ASPxPageControl1$ASPxTextBoxUsername", login, "ASPxPageControl1$ASPxTextBoxPassword", "Pass1234!", "ASPxPageControl1$ASPxTextBoxRePassword", "Pass1234!", "ASPxPageControl1$ASPxComboBoxRoles", "0",
            "ASPxPageControl1$ASPxDropDownEditUserDevices$ASPxListBoxUserDevices", "0", "ButtonSave", ""));
        Assert.Contains("AlertSuccess(", browser.Text(added));
        string id = site.Query("SELECT idEmployees FROM Employees WHERE name = '" + name + "'").Rows[0][0].ToString();
        Assert.Equal(1, site.Query("SELECT * FROM RfidCards c JOIN EmployeesQRCode q ON q.idEmployees = c.idEmployees JOIN Users u ON u.idEmployees = c.idEmployees " +
            "JOIN UsersRoles r ON r.idUsers = u.idUsers JOIN UsersDevices d ON d.idUsers = u.idUsers JOIN UsersDepartments ud ON ud.idUsers = u.idUsers " +
            "JOIN GroupsEmployees g ON g.idEmployees = c.idEmployees WHERE c.idEmployees = '" + id + "' AND c.number = '47" + number + "'").Rows.Count);

        string page = browser.Text(browser.Get(List));
        Assert.Equal("/" + Record + "?idEmployee=" + id, browser.Post(List, Click(page, name, "ImageEditUsers")).Headers.Location.OriginalString);
        page = browser.Text(browser.Get(Record + "?idEmployee=" + id));
        Assert.Contains("value=\"" + login + "\"", page);
        Assert.Contains("value=\"47" + number + "\"", page);
        var changed = browser.Post(Record + "?idEmployee=" + id, Fields("ASPxTextBoxNumber", number, "ASPxTextBoxName", name + " Silva", "ASPxRadioButtonListGender", "1",
            "ddNodes$TreeDeps$focus", department, "ButtonSave", ""));
        Assert.Contains("window.location='ListEmployees.aspx'", browser.Text(changed));
        Assert.Contains(name + " Silva<", browser.Text(browser.Get(List)));
        Assert.Equal(department, site.Query("SELECT idDepartment FROM Employees WHERE idEmployees = '" + id + "'").Rows[0][0].ToString());

        browser.Get(Record + "?idEmployee=" + id);
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(Record + "?idEmployee=" + id, Fields("ASPxPageControl1$ASPxButtonDeletePersonalData", ""))));
        Assert.Equal(0, site.Query("SELECT * FROM Employees WHERE idEmployees = '" + id + "'").Rows.Count);
        Assert.Contains("AlertWarning(", browser.Text(new PortalClient(site, "PROFESSIONAL").LogIn(login, "Pass1234!")));
    }

    [Fact]
    public void ListDisablesEnablesAndExportsEmployees()
    {
        var browser = site.Administrator();
        string name = "Rui " + Guid.NewGuid().ToString("N").Substring(0, 8), id = Employee(Number(), name);
        string page = browser.Text(browser.Get(List));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(List, Click(page, name, "ImageButtonDisable"))));
        Assert.Equal(false, site.Query("SELECT enable FROM Employees WHERE idEmployees = '" + id + "'").Rows[0][0]);
        page = browser.Text(browser.Post(List, Fields("ASPxCheckBoxDisable", "on")));
        var enable = Click(page, name, "ImageButtonEnable");
        enable[Content + "ASPxCheckBoxDisable"] = "on";
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(List, enable)));
        Assert.Equal(true, site.Query("SELECT enable FROM Employees WHERE idEmployees = '" + id + "'").Rows[0][0]);

        browser.Get(List);
        Assert.Contains("window.open(", browser.Text(browser.Post(List, Fields("ImageButtonXLS.x", "1", "ImageButtonXLS.y", "1"))));
        Assert.NotEmpty(Directory.GetFiles(Path.Combine(site.Root, "Downloads", "Excel"), AccessLogic.Resources.Localization.Resx.ResourceManager.GetString("Employees", new System.Globalization.CultureInfo("pt-PT")) + "_*"));
    }

    [Fact]
    public void RecordTakesPhotoAndExamAndDeletesBiometrics()
    {
        string name = "Eva " + Guid.NewGuid().ToString("N").Substring(0, 8), exam = "Exam" + name.Substring(4), number = Number().ToString();
        string id = Employee(int.Parse(number), name), record = Record + "?idEmployee=" + id;
        site.Sql("INSERT INTO AptitudeExams VALUES (UUID(), '" + exam + "'); INSERT INTO FingerPrint (idFingerPrint, idEmployees, `index`, template) VALUES (UUID(), '" + id + "', 1, 'T');" +
                 "INSERT INTO Face (idFace, idEmployees, `index`, template) VALUES (UUID(), '" + id + "', 1, 'T')");
        var browser = site.Administrator();
        browser.Get(record);

        // The photo goes up as a browser sends a file field, then Save keeps it.
        Assert.Matches("images/emp" + number + "\\.[0-9a-f]{32}\\.jpg", browser.Text(browser.Upload(record, Fields("btnUpload", ""), Content + "FileUpload1", "photo.png",
            Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg=="))));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(record, Fields("ASPxTextBoxNumber", number, "ASPxTextBoxName", name, "ASPxRadioButtonListGender", "0",
            "ASPxPageControl1$ASPxComboBoxRoles", "0", "ButtonSave", ""))));
        Assert.Matches("^emp" + number + "\\.[0-9a-f]{32}\\.jpg$", (string)site.Query("SELECT e.photo FROM Employees e JOIN EmployeesPictures p ON p.idEmployees = e.idEmployees WHERE e.idEmployees = '" + id + "'").Rows[0][0]);
        Assert.Equal(0, site.Query("SELECT * FROM Users WHERE idEmployees = '" + id + "'").Rows.Count);

        string page = browser.Text(browser.Get(record));
        string option = Regex.Match(page, "value=\"(\\d+)\">\\s*" + exam).Groups[1].Value;
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(record, Fields("ASPxPageControl1$ASPxComboBoxExam", option, "ASPxPageControl1$ASPxDateEditExamDate", "2026-01-10",
            "ASPxPageControl1$ASPxDateEditExp", "2027-01-10", "ASPxPageControl1$ASPxButton14", ""))));
        Assert.Equal(new DateTime(2027, 1, 10), site.Query("SELECT expirationDate FROM EmployeesAptitudeExams WHERE idEmployees = '" + id + "'").Rows[0][0]);
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(record, Fields("ASPxPageControl1$ASPxButtonDeleteFingerPrints", ""))));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(record, Fields("ASPxPageControl1$ASPxButtonDeleteFaces", ""))));
        Assert.Equal(0, site.Query("SELECT idEmployees FROM FingerPrint WHERE idEmployees = '" + id + "' UNION ALL SELECT idEmployees FROM Face WHERE idEmployees = '" + id + "'").Rows.Count);
    }

    [Fact]
    public void RecordOfATerminalsUserWithoutBirthDateShowsItsCard()
    {
        string serial = "REC" + Number(), number = Number().ToString();
        site.Sql("INSERT INTO Devices (idDevices, name, serialNumber, type, isAdms, updatedAt) VALUES (UUID(), '" + serial + "', '" + serial + "', '57da021f-b2a9-4104-93c2-f4a38d73524b', 1, NOW())");
        var server = site.StartPushServer();
        try
        {
            PushServerFixture.Send(server.Port, "GET /iclock/cdata?SN=" + serial + "&options=all&pushver=3.1.2");
            PushServerFixture.Send(server.Port, "POST /iclock/cdata?SN=" + serial + "&table=tabledata&tablename=user&count=1", "user uid=1\tcardno=48" + number + "\tpin=" + number + "\tname=Tia\tprivilege=0\n");
        }
        finally
        {
            server.Stop();
        }
        string id = site.Query("SELECT idEmployees FROM Employees WHERE number = " + number).Rows[0][0].ToString();
        var browser = site.Administrator();
        Assert.Contains("value=\"48" + number + "\"", browser.Text(browser.Get(Record + "?idEmployee=" + id)));
    }

    [Fact]
    public void ContactsOfTheChosenDepartmentAreListedAndExported()
    {
        string department = Guid.NewGuid().ToString(), name = "Rita " + Guid.NewGuid().ToString("N").Substring(0, 8);
        int number = Number();
        site.Sql("INSERT INTO Departments (idDepartment, idFather, name) VALUES ('" + department + "', '623e6c22-5f51-469d-851e-818b95d5bf33', 'D" + number + "')");
        Employee(number, name, department);
        Employee(number + 1, name + "x");
        var browser = site.Administrator();
        browser.Get("EmployeeContacts.aspx");
        string page = browser.Text(browser.Post("EmployeeContacts.aspx", Fields("ddNodes$TreeDeps", department, "ASPxButtonConsult", "")));
        Assert.Contains("<td>21" + number + "</td>", page);
        Assert.DoesNotContain(name + "x", page);

        Assert.Contains("window.open(", browser.Text(browser.Post("EmployeeContacts.aspx", Fields("ddNodes$TreeDeps", department, "ImageButtonXLS.x", "1", "ImageButtonXLS.y", "1"))));
        var pdf = browser.Post("EmployeeContacts.aspx", Fields("ddNodes$TreeDeps", department, "btnExport$ImageButtonPDF.x", "1", "btnExport$ImageButtonPDF.y", "1"));
        Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
        Assert.Contains(name, browser.Text(pdf));
    }

    [Fact]
    public void LicenceUsersLimitRefusesANewEmployee()
    {
        var browser = site.Administrator(users: 0);
        string page = browser.Text(browser.Get(Record));
        Assert.Contains("AlertWarning(", page);
        Assert.Matches("name=\"ctl00\\$ContentPlaceHolder1\\$ButtonSave\"[^>]*disabled", page);
    }

    [Fact]
    public void NewEmployeeWithATakenNumberIsRefused()
    {
        int number = Number();
        Employee(number, "Taken");
        var browser = site.Administrator();
        browser.Get(Record);
        Assert.Contains("AlertWarning(", browser.Text(browser.Post(Record, Fields("ASPxTextBoxNumber", number.ToString(), "ASPxTextBoxName", "Other", "ASPxRadioButtonListGender", "0", "ButtonSave", ""))));
        Assert.Equal(1, site.Query("SELECT * FROM Employees WHERE number = " + number).Rows.Count);
    }
}
