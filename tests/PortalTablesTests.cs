using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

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

    static Dictionary<string, string> Fields(params string[] pairs)
    {
        var fields = new Dictionary<string, string>();
        for (int i = 0; i < pairs.Length; i += 2) fields[Content + pairs[i]] = pairs[i + 1];
        return fields;
    }

    [Theory]
    [InlineData("AptitudeExams", "ImageDeleteAptitudeExams")]
    [InlineData("Cities", "ImageDeleteCities")]
    [InlineData("Countries", "ImageDeleteCountries")]
    public void AuxiliaryTableAddsRenamesExportsAndDeletes(string table, string delete)
    {
        var browser = site.Administrator();
        string list = "AuxiliaryTables/" + table + ".aspx", name = "0" + Guid.NewGuid().ToString("N").Substring(0, 8);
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
        Assert.Contains("window.open(", browser.Text(browser.Post(list, new Dictionary<string, string> { { Content + "ImageButtonXLS.x", "1" }, { Content + "ImageButtonXLS.y", "1" } })));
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
}
