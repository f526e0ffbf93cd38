using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;
using static PortalClient;

// The pages of the auxiliary tables, holidays, departments and profiles, worked as a user does: the list page,
// its link to the details page, the details page's post back, then the list again.
public class PortalTablesTests : IClassFixture<PortalSite>
{
    const string Content = "ctl00$ContentPlaceHolder1$";
    readonly PortalSite site;

    public PortalTablesTests(PortalSite site)
    {
        this.site = site;
    }

    // The post back of the image button named id in the grid row that shows text (with the confirm helper's answer).
    static Dictionary<string, string> Click(string page, string text, string id)
    {
        string name = Regex.Match(page, Regex.Escape(text) + "<.*?name=\"([^\"]*\\$" + id + ")\"", RegexOptions.Singleline).Groups[1].Value;
        string yes = Regex.Match(WebUtility.HtmlDecode(page), "Confirm\\(\"[^\"]*\", \"([^\"]*)\"\\)").Groups[1].Value;
        return new Dictionary<string, string> { { name + ".x", "1" }, { name + ".y", "1" }, { "confirm_value", yes } };
    }

    // The value of the tree view's check box of a function (found by its caption).
    static string Function(string page, string idFunctions)
    {
        string caption = AccessLogic.Resources.Localization.Resx.ResourceManager.GetString(idFunctions, new System.Globalization.CultureInfo("pt-PT"));
        return Regex.Match(WebUtility.HtmlDecode(page), "value=\"(\\d+)\"[^>]*><span>" + caption + "<").Groups[1].Value;
    }

    // A control's own post back (what the page's __doPostBack sends): the page's hidden fields, the target and argument.
    static HttpResponseMessage Event(PortalClient browser, string path, string page, string argument, params string[] pairs)
    {
        var fields = Fields(pairs);
        foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        fields["__EVENTTARGET"] = Content + "ASPxTreeList1";
        fields["__EVENTARGUMENT"] = argument;
        browser.Get("Common/alerts.js"); // a last page without hidden fields, so these go as they are
        return browser.Post(path, fields);
    }

    [Theory]
    [InlineData("AptitudeExams", "ImageDeleteAptitudeExams")]
    [InlineData("Cities", "ImageDeleteCities")]
    [InlineData("Countries", "ImageDeleteCountries")]
    public void AuxiliaryTableAddsRenamesExportsAndDeletes(string table, string delete)
    {
        var browser = site.Administrator();
        string list = "AuxiliaryTables/" + table + ".aspx", name = "0{" + Guid.NewGuid().ToString("N").Substring(0, 8) + "}";
        browser.Get(list);
        string details = browser.Post(list, Fields("ButtonNew", "")).Headers.Location.OriginalString.TrimStart('/');
        Assert.Equal("AuxiliaryTables/" + table + "Details.aspx", details);
        browser.Get(details);
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(details, Fields("ASPxTextBox1", name, "ButtonSave", ""))));

        string page = browser.Text(browser.Get(list));
        details = browser.Post(list, Click(page, name, "ImageCostCenterList")).Headers.Location.OriginalString.TrimStart('/');
        Assert.Contains("value=\"" + name + "\"", browser.Text(browser.Get(details)));
        Assert.Contains("window.location='" + table + ".aspx'", browser.Text(browser.Post(details, Fields("ASPxTextBox1", name + "b", "ButtonSave", ""))));

        page = browser.Text(browser.Get(list));
        Assert.DoesNotContain(name + "<", page);
        Assert.Contains("/AuxiliaryTables/" + table + ".aspx\"", page);
        Assert.Contains("window.open(", browser.Text(browser.Post(list, Fields("ImageButtonXLS.x", "1", "ImageButtonXLS.y", "1"))));
        Assert.NotEmpty(Directory.GetFiles(Path.Combine(site.Root, "Downloads", "Excel")));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(list, Click(page, name + "b", delete))));
        Assert.DoesNotContain(name, browser.Text(browser.Get(list)));
    }

    [Fact]
    public void CityOfAnExistingNameIsRefused()
    {
        var browser = site.Administrator();
        var fields = Fields("ASPxTextBox1", "Lisboa" + Guid.NewGuid().ToString("N").Substring(0, 6), "ButtonSave", "");
        browser.Get("AuxiliaryTables/CitiesDetails.aspx");
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("AuxiliaryTables/CitiesDetails.aspx", fields)));
        Assert.Contains("AlertWarning(", browser.Text(browser.Post("AuxiliaryTables/CitiesDetails.aspx", fields)));
    }

    [Fact]
    public void HolidaysFixedOrOfOneYearAreListedByYear()
    {
        var browser = site.Administrator();
        string name = "H" + Guid.NewGuid().ToString("N").Substring(0, 8), next = (DateTime.Today.Year + 1) + "-05-03";
        browser.Get("Configurations/AddHoliday.aspx");
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Configurations/AddHoliday.aspx",
            Fields("ASPxTextBoxName", name + "fixed", "ASPxDate", next, "ASPxCheckBoxFilter", "on", "ButtonSave", ""))));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Configurations/AddHoliday.aspx",
            Fields("ASPxTextBoxName", name + "once", "ASPxDate", next, "ButtonSave", ""))));

        string page = browser.Text(browser.Get("Configurations/EditHoliday.aspx"));
        Assert.Contains(name + "fixed<", page);
        Assert.DoesNotContain(name + "once<", page);
        page = browser.Text(browser.Post("Configurations/EditHoliday.aspx", Fields("ASPxComboBoxYear", "11")));
        Assert.Contains(name + "fixed<", page);
        Assert.Contains(name + "once<", page);
    }

    [Fact]
    public void HolidayIsChangedExportedAndDeleted()
    {
        var browser = site.Administrator();
        string name = "H" + Guid.NewGuid().ToString("N").Substring(0, 8);
        site.Sql("INSERT INTO Holidays (idHolidays, day, month, year, fixed, name) VALUES (UUID(), 1, 12, 0, 1, '" + name + "')");
        string page = browser.Text(browser.Get("Configurations/EditHoliday.aspx"));
        string details = browser.Post("Configurations/EditHoliday.aspx", Click(page, name, "ImageEditHoliday")).Headers.Location.OriginalString.TrimStart('/');
        Assert.Contains("value=\"" + name + "\"", browser.Text(browser.Get(details)));
        Assert.Contains("window.location='EditHoliday.aspx'", browser.Text(browser.Post(details,
            Fields("ASPxTextBoxName", name + "b", "ASPxDate", DateTime.Today.Year + "-12-08", "ButtonSave", ""))));
        Assert.Equal("8 12 " + DateTime.Today.Year + " False", string.Join(" ", site.Query("SELECT day, month, year, fixed FROM Holidays WHERE name = '" + name + "b'").Rows[0].ItemArray));

        page = browser.Text(browser.Get("Configurations/EditHoliday.aspx"));
        Assert.Contains("window.open(", browser.Text(browser.Post("Configurations/EditHoliday.aspx", Fields("ImageButtonXLS.x", "1", "ImageButtonXLS.y", "1"))));
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Configurations/EditHoliday.aspx", Click(page, name + "b", "ImageDeleteHoliday"))));
        Assert.Empty(site.Query("SELECT * FROM Holidays WHERE name = '" + name + "b'").Rows);
    }

    [Fact]
    public void ProfileAddedWithItsFunctionsGivesItsUsersOnlyTheirPages()
    {
        var browser = site.Administrator();
        string name = "P" + Guid.NewGuid().ToString("N").Substring(0, 8);
        browser.Get("Profiles/ListProfile.aspx");
        Assert.Equal("/Profiles/Profile.aspx", browser.Post("Profiles/ListProfile.aspx", Fields("ButtonNew", "")).Headers.Location.OriginalString);
        string page = browser.Text(browser.Get("Profiles/Profile.aspx"));
        var fields = Fields("TextBoxName", name, "TextBoxDescription", "desk", "ButtonAdd", "");
        fields[Content + "ASPxTreeView1"] = Function(page, "6ed1555a-481d-41e7-aee1-a5eea3c4b760");
        Assert.Contains("window.location='ListProfile.aspx'", browser.Text(browser.Post("Profiles/Profile.aspx", fields)));
        Assert.Contains(name + "<", browser.Text(browser.Get("Profiles/ListProfile.aspx")));

        string idRoles = site.Query("SELECT idRoles FROM Roles WHERE name = '" + name + "'").Rows[0][0].ToString();
        site.Sql("INSERT INTO Users (idUsers, username, password, name) VALUES ('" + idRoles + "', '" + name + "', SHA2('desk1', 256), 'Desk');" +
                 "INSERT INTO UsersRoles VALUES ('" + idRoles + "', '" + idRoles + "')");
        var desk = new PortalClient(site, "PROFESSIONAL");
        desk.LogIn(name, "desk1");
        string home = desk.Text(desk.Get("Common/Dashboard.aspx"));
        Assert.Contains("/Visitors/VisitorsList.aspx", home);
        Assert.DoesNotContain("/Profiles/ListProfile.aspx", home);
    }

    [Fact]
    public void ProfileIsChangedFromTheListAndExported()
    {
        var browser = site.Administrator();
        string name = "P" + Guid.NewGuid().ToString("N").Substring(0, 8), idRoles = Guid.NewGuid().ToString();
        site.Sql("INSERT INTO Roles (idRoles, name) VALUES ('" + idRoles + "', '" + name + "');" +
                 "INSERT INTO RolesFunctions VALUES ('" + idRoles + "', '6ed1555a-481d-41e7-aee1-a5eea3c4b740')");
        string page = browser.Text(browser.Get("Profiles/ListProfile.aspx"));
        Assert.Contains("window.open(", browser.Text(browser.Post("Profiles/ListProfile.aspx", Fields("ImageButtonXLS.x", "1", "ImageButtonXLS.y", "1"))));
        string details = browser.Post("Profiles/ListProfile.aspx", Click(page, name, "ImageEditProfile")).Headers.Location.OriginalString.TrimStart('/');
        Assert.Equal("Profiles/Profile.aspx?idRoles=" + idRoles, details);
        page = browser.Text(browser.Get(details));
        Assert.Contains("value=\"" + Function(page, "6ed1555a-481d-41e7-aee1-a5eea3c4b740") + "\" checked", page);
        var fields = Fields("TextBoxName", name + "b", "ButtonAdd", "");
        fields[Content + "ASPxTreeView1"] = Function(page, "6ed1555a-481d-41e7-aee1-a5eea3c4b770");
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(details, fields)));
        Assert.Equal("6ed1555a-481d-41e7-aee1-a5eea3c4b770", site.Query("SELECT f.idFunctions FROM RolesFunctions f JOIN Roles r USING (idRoles) WHERE r.name = '" + name + "b'").Rows[0][0]);
    }

    [Fact]
    public void DepartmentIsRenamedAndMovedInTheTreeThenSaved()
    {
        string parent = Guid.NewGuid().ToString(), child = Guid.NewGuid().ToString(), name = "D" + child.Substring(0, 8);
        site.Sql("INSERT INTO Departments (idDepartment, idFather, name) VALUES ('" + parent + "', '623e6c22-5f51-469d-851e-818b95d5bf33', '" + name + "p')," +
                 " ('" + child + "', '623e6c22-5f51-469d-851e-818b95d5bf33', '" + name + "')");
        var browser = site.Administrator();
        const string path = "Configurations/EditDepartment.aspx";
        string page = browser.Text(browser.Get(path));
        page = browser.Text(Event(browser, path, page, "edit:" + child));
        page = browser.Text(Event(browser, path, page, "update", "ASPxTreeList1$edit$name", name + "b", "ASPxTreeList1$edit$description", "moved"));
        Event(browser, path, page, "drag:" + child + ":" + parent);
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post(path, Fields("ButtonSave", ""))));
        Assert.Equal(parent + " " + name + "b moved", string.Join(" ", site.Query("SELECT idFather, name, description FROM Departments WHERE idDepartment = '" + child + "'").Rows[0].ItemArray));
    }

    [Fact]
    public void DepartmentIsAddedUnderAParentAndChanged()
    {
        string parent = Guid.NewGuid().ToString(), name = "D" + parent.Substring(0, 8);
        site.Sql("INSERT INTO Departments (idDepartment, idFather, name) VALUES ('" + parent + "', '623e6c22-5f51-469d-851e-818b95d5bf33', '" + name + "p')");
        var browser = site.Administrator();
        browser.Get("Configurations/EditDepartment.aspx");
        Assert.Equal("/Configurations/AddDepartment.aspx", browser.Post("Configurations/EditDepartment.aspx", Fields("ButtonNew", "")).Headers.Location.OriginalString);
        browser.Get("Configurations/AddDepartment.aspx");
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Configurations/AddDepartment.aspx",
            Fields("ASPxTextBoxName", name, "ASPxTextBoxDescription", "new", "ddNodes$TreeDeps$focus", parent, "ButtonSave", ""))));
        Assert.Equal(parent, site.Query("SELECT idFather FROM Departments WHERE name = '" + name + "'").Rows[0][0]);

        string page = browser.Text(browser.Get("Configurations/EditDepartment.aspx"));
        string details = browser.Post("Configurations/EditDepartment.aspx", Click(page, name, "ImageEditDepartment")).Headers.Location.OriginalString.TrimStart('/');
        Assert.Contains("value=\"" + name + "\"", browser.Text(browser.Get(details)));
        Assert.Contains("window.location='EditDepartment.aspx'", browser.Text(browser.Post(details,
            Fields("ASPxTextBoxName", name + "b", "ddNodes$TreeDeps$focus", "623e6c22-5f51-469d-851e-818b95d5bf33", "ButtonSave", ""))));
        Assert.Equal("623e6c22-5f51-469d-851e-818b95d5bf33 new", string.Join(" ", site.Query("SELECT idFather, description FROM Departments WHERE name = '" + name + "b'").Rows[0].ItemArray));
    }

    [Fact]
    public void DepartmentIsDeletedFromThePageUnlessUsersAndEmployeesAreInIt()
    {
        string kept = Guid.NewGuid().ToString(), gone = Guid.NewGuid().ToString();
        site.Sql("INSERT INTO Departments (idDepartment, idFather, name) VALUES ('" + kept + "', '623e6c22-5f51-469d-851e-818b95d5bf33', 'Kept')," +
                 " ('" + gone + "', '623e6c22-5f51-469d-851e-818b95d5bf33', 'Gone');" +
                 "INSERT INTO Employees (idEmployees, number, name, idDepartment) VALUES (UUID(), 901, 'Rui', '" + kept + "'), (UUID(), 902, 'Ana', '" + gone + "');" +
                 "INSERT INTO UsersDepartments (idUsers, idDepartment) SELECT idUsers, '" + kept + "' FROM Users LIMIT 1");
        var browser = site.Administrator();
        // The node's delete button runs the page's script, which posts the node's id and name (from the client tree) to the page method.
        string page = WebUtility.HtmlDecode(browser.Text(browser.Get("Configurations/EditDepartment.aspx")));
        Assert.Contains("(OnCustomButtonClick)(ctl00_ContentPlaceHolder1_ASPxTreeList1, {\"buttonID\":\"btnDeleteDepartment\",\"nodeKey\":\"" + gone + "\"});", page);
        Assert.Matches("\"" + gone + "\":{[^}]*\"name\":\"Gone\"", page);
        Assert.Contains("request.open('POST', 'EditDepartment.aspx/DeleteDepartment');", page);
        Func<string, string> delete = id => browser.PostJson("Configurations/EditDepartment.aspx/DeleteDepartment",
            "{\"idDepartment\":\"" + id + "\",\"departmentName\":\"x\"}");
        Assert.Equal("{\"d\":-2}", delete(kept));
        Assert.Equal("{\"d\":0}", delete(gone));
        Assert.DoesNotContain(gone, browser.Text(browser.Get("Configurations/EditDepartment.aspx")));
        Assert.Equal("1 0 1", string.Join(" ", site.Query("SELECT (SELECT COUNT(*) FROM Departments WHERE idDepartment = '" + kept + "'), " +
            "(SELECT COUNT(*) FROM Departments WHERE idDepartment = '" + gone + "'), (SELECT COUNT(*) FROM Employees WHERE number = 902 AND idDepartment IS NULL)").Rows[0].ItemArray));
    }
}
