using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using DataLayer;
using MySqlConnector;
using Xunit;

// The portal (012_portal/web) served by the web-server stand-in from a temporary copy of the web root. The copy's
// Web.config adds a test-only HTTP module (App_Code): a request for the login page with the header X-Test-Licence
// puts an AccessTrack with that licence state into a session that has none. Setup goes through Common/FormDatabase into a new MariaDB
// database, dropped after the tests.
public class PortalSite : IDisposable
{
    const string Module = @"using System;
public class TestLicenceModule : System.Web.IHttpModule
{
    public void Init(System.Web.HttpApplication app)
    {
        app.PostAcquireRequestState += (s, e) =>
        {
            var context = System.Web.HttpContext.Current;
            string state = context.Request.Headers[""X-Test-Licence""];
            if (state == null || context.Session == null || context.Session[""AcTrack""] != null || !context.Request.Path.EndsWith(""FormLogin.aspx"")) return;
            var dataLayer = new DataLayer.DataLayerAccess("""", false);
            var acTrack = new AccessLogic.AccessTrack(dataLayer);
            acTrack.LoadParameters(false);
            acTrack.AppVersionType = (AccessLogic.AccessTrack.VersionType)Enum.Parse(typeof(AccessLogic.AccessTrack.VersionType), state);
            acTrack.ModulePortal = true;
            acTrack.ExpirationDate = DateTime.Today.AddYears(1);
            acTrack.NumberUsers = int.Parse(context.Request.Headers[""X-Test-Users""] ?? ""1000"");
            foreach (string module in (context.Request.Headers[""X-Test-Modules""] ?? """").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                typeof(AccessLogic.AccessTrack).GetProperty(""Module"" + module).SetValue(acTrack, true, null);
            context.Session[""DataLayer""] = dataLayer;
            context.Session[""AcTrack""] = acTrack;
        };
    }
    public void Dispose() { }
}";

    public readonly MySqlConnectionStringBuilder Admin = new MySqlConnectionStringBuilder(
        Environment.GetEnvironmentVariable("ACCESS_TEST_DB") ?? "Server=127.0.0.1;User ID=access_ci;Password=access_ci");
    public readonly string Database = "portal_" + Guid.NewGuid().ToString("N").Substring(0, 12);
    public readonly string Root = Path.Combine(Path.GetTempPath(), "portal_" + Guid.NewGuid().ToString("N"));
    public readonly string Url;
    public readonly HttpResponseMessage SetupAnswer;
    readonly Process server;

    public PortalSite()
    {
        string dir = Path.GetDirectoryName(typeof(PortalSite).Assembly.Location);
        while (!Directory.Exists(Path.Combine(dir, "012_portal", "web"))) dir = Path.GetDirectoryName(dir);
        Copy(Path.Combine(dir, "012_portal", "web"), Root);
        Directory.CreateDirectory(Path.Combine(Root, "App_Code"));
        File.WriteAllText(Path.Combine(Root, "App_Code", "TestLicenceModule.cs"), Module);
        string config = Path.Combine(Root, "Web.config");
        File.WriteAllText(config, File.ReadAllText(config).Replace("<system.web>",
            "<system.web><httpModules><add name=\"TestLicence\" type=\"TestLicenceModule\" /></httpModules>"));

        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://127.0.0.1:" + port + "/";
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "stubs", "WebServer", "bin", "Debug", "net48", "WebServer.exe") + "\" \"" + Root + "\" " + port)
        { UseShellExecute = false, RedirectStandardOutput = true };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        server = Process.Start(start);
        try
        {
            server.StandardOutput.ReadLine();

            // First run: the login page sends to the setup page; its button asks once, the second press creates.
            var setup = new PortalClient(this, null);
            Assert.EndsWith("/Common/FormDatabase.aspx", setup.Get("Common/FormLogin.aspx").Headers.Location.ToString());
            var fields = new Dictionary<string, string> { { "ASPxComboBoxDatabase", "0" }, { "ASPxTextBoxServer", Admin.Server },
                { "ASPxTextBoxLogin", Admin.UserID }, { "ASPxTextBoxPassword", Admin.Password }, { "ASPxTextBoxDatabase", Database }, { "ButtonOk", "" } };
            setup.Get("Common/FormDatabase.aspx");
            Assert.Contains("AlertInfo(", setup.Post("Common/FormDatabase.aspx", fields).Content.ReadAsStringAsync().Result);
            SetupAnswer = setup.Post("Common/FormDatabase.aspx", fields);
        }
        catch
        {
            // A fixture whose start fails is not disposed: end its web server here.
            Dispose();
            throw;
        }
    }

    static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
        foreach (string d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
    }

    public string ConnectionString { get { return Admin.ConnectionString + ";Database=" + Database; } }

    public void Sql(string sql)
    {
        new DataLayerAccess("", false) { SqlConnectionString = ConnectionString }.ExecuteNonQuery(sql);
    }

    public System.Data.DataTable Query(string sql)
    {
        return new DataLayerAccess("", false) { SqlConnectionString = ConnectionString }.ExecuteQuery(sql);
    }

    // A new user of the Administrator role, logged in behind the licence; modules ("Visitors,Sport") and the
    // licence's number of users go to the AccessTrack the test module builds.
    public PortalClient Administrator(string modules = "", int users = 1000)
    {
        string id = Guid.NewGuid().ToString(), login = "adm" + id.Substring(0, 8);
        Sql("INSERT INTO Users (idUsers, username, password, name, active, enable) VALUES ('" + id + "', '" + login + "', SHA2('pass1', 256), '" + login + "', 1, 1);" +
            "INSERT INTO UsersRoles VALUES ('" + id + "', 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d');");
        var browser = new PortalClient(this, "PROFESSIONAL", modules, users);
        Assert.EndsWith("/Common/Dashboard.aspx", browser.LogIn(login, "pass1").Headers.Location.ToString());
        return browser;
    }

    // The push server (009) in this process over the portal's database, on a free loopback port.
    public PushServer.PushServer StartPushServer()
    {
        var acTrack = new AccessLogic.AccessTrack(new DataLayerAccess(ConnectionString)) { AppVersionType = AccessLogic.AccessTrack.VersionType.STANDARD,
            ExpirationDate = DateTime.Now.AddDays(30), NumberUsers = 1000 };
        var server = new PushServer.PushServer(0, ConnectionString, acTrack);
        server.Start();
        return server;
    }

    public void Dispose()
    {
        try { server.Kill(); } catch { }
        new DataLayerAccess("", false) { SqlConnectionString = Admin.ConnectionString }.ExecuteNonQuery("DROP DATABASE IF EXISTS `" + Database + "`");
        try { Directory.Delete(Root, true); } catch { }
    }
}

// One browser: its own cookies (so its own session), posting back the page it got last.
public class PortalClient
{
    readonly HttpClient http;
    readonly PortalSite site;
    string lastPage = "";

    public PortalClient(PortalSite site, string licence, string modules = "", int users = 1000)
    {
        this.site = site;
        http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { Timeout = TimeSpan.FromMinutes(3) };
        if (licence != null) http.DefaultRequestHeaders.Add("X-Test-Licence", licence);
        http.DefaultRequestHeaders.Add("X-Test-Modules", modules);
        http.DefaultRequestHeaders.Add("X-Test-Users", users.ToString());
    }

    public HttpResponseMessage Get(string path)
    {
        return Keep(http.GetAsync(site.Url + path).Result);
    }

    public HttpResponseMessage Post(string path, Dictionary<string, string> fields, params KeyValuePair<string, string>[] more)
    {
        return Keep(http.PostAsync(site.Url + path, new FormUrlEncodedContent(WithHidden(fields).Concat(more))).Result);
    }

    // The fields of controls in the master's content (ctl00$ContentPlaceHolder1$<id>): ids and values.
    public static Dictionary<string, string> Fields(params string[] idsAndValues)
    {
        var fields = new Dictionary<string, string>();
        for (int i = 0; i < idsAndValues.Length; i += 2) fields["ctl00$ContentPlaceHolder1$" + idsAndValues[i]] = idsAndValues[i + 1];
        return fields;
    }

    // A post back with a file, multipart as a browser sends it.
    public HttpResponseMessage Upload(string path, Dictionary<string, string> fields, string fileField, string fileName, byte[] bytes)
    {
        var form = new MultipartFormDataContent();
        foreach (var field in WithHidden(fields)) form.Add(new StringContent(field.Value), field.Key);
        form.Add(new ByteArrayContent(bytes), fileField, fileName);
        return Keep(http.PostAsync(site.Url + path, form).Result);
    }

    // A page method (Page.aspx/Method) called as the page's script calls it: JSON in, JSON out.
    public string PostJson(string path, string json)
    {
        return http.PostAsync(site.Url + path, new StringContent(json, System.Text.Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;
    }

    // The fields, with the hidden fields of the page got last that they do not give.
    Dictionary<string, string> WithHidden(Dictionary<string, string> fields)
    {
        var form = new Dictionary<string, string>(fields);
        foreach (Match m in Regex.Matches(lastPage, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            if (!fields.ContainsKey(m.Groups[1].Value)) form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        return form;
    }

    public string Text(HttpResponseMessage answer)
    {
        return answer.Content.ReadAsStringAsync().Result;
    }

    HttpResponseMessage Keep(HttpResponseMessage answer)
    {
        lastPage = answer.Content.ReadAsStringAsync().Result;
        return answer;
    }

    public HttpResponseMessage LogIn(string login, string password)
    {
        Get("Common/FormLogin.aspx");
        return Post("Common/FormLogin.aspx", new Dictionary<string, string> { { "txtBoxLogin1", login }, { "txtBoxPassword1", password }, { "ButtonOk", "" } });
    }
}

public class PortalTests : IClassFixture<PortalSite>
{
    readonly PortalSite site;

    public PortalTests(PortalSite site)
    {
        this.site = site;
    }

    [Fact]
    public void FormDatabaseCreatesTheDatabaseAndTheLoginPageFollows()
    {
        Assert.EndsWith("/Common/FormLogin.aspx", site.SetupAnswer.Headers.Location.ToString());
        Assert.True(File.Exists(Path.Combine(site.Root, "AppDatabase.txt")));
    }

    [Fact]
    public void WithoutLicenceTheLoginPageSendsTheUserAway()
    {
        var answer = new PortalClient(site, null).Get("Common/FormLogin.aspx");
        Assert.Equal(HttpStatusCode.Redirect, answer.StatusCode);
        Assert.Equal("www.google.com", answer.Headers.Location.Host);
    }

    [Fact]
    public void AdminLogsInBehindTheLicenceAndSeesTheMenu()
    {
        site.Sql("INSERT INTO Warnings (idWarnings, title, description, publishDate) VALUES (UUID(), 'Drill', 'At ten', NOW() - INTERVAL 1 HOUR)");
        var browser = new PortalClient(site, "PROFESSIONAL");
        var refused = browser.LogIn("admin", "wrong");
        Assert.Equal(HttpStatusCode.OK, refused.StatusCode);
        Assert.Contains("AlertWarning(", browser.Text(refused));

        // The seeded admin must change the password at the first login.
        var answer = browser.LogIn("admin", "admin");
        Assert.EndsWith("/Common/EditAcount.aspx", answer.Headers.Location.ToString());
        var dashboard = browser.Get("Common/Dashboard.aspx");
        Assert.Equal("utf-8", dashboard.Content.Headers.ContentType.CharSet);
        string home = browser.Text(dashboard);
        Assert.Contains("Administrator", home);
        Assert.Contains("/Employees/ListEmployees.aspx", home);
        Assert.Contains("/Profiles/ListProfile.aspx", home);
        Assert.Contains("\"title\": \"Drill\"", home);
    }

    [Fact]
    public void MenuShowsOnlyTheFunctionsOfTheUsersRole()
    {
        site.Sql("INSERT INTO Roles (idRoles, name) VALUES ('0b7c6e52-1111-4c1e-9f00-000000000001', 'Desk');" +
                 "INSERT INTO RolesFunctions VALUES ('0b7c6e52-1111-4c1e-9f00-000000000001', '6ed1555a-481d-41e7-aee1-a5eea3c4b760');" +
                 "INSERT INTO Users (idUsers, username, password, name) VALUES ('0b7c6e52-1111-4c1e-9f00-000000000002', 'desk', SHA2('desk1', 256), 'Desk');" +
                 "INSERT INTO UsersRoles VALUES ('0b7c6e52-1111-4c1e-9f00-000000000002', '0b7c6e52-1111-4c1e-9f00-000000000001');");
        var browser = new PortalClient(site, "PROFESSIONAL");
        Assert.EndsWith("/Common/Dashboard.aspx", browser.LogIn("desk", "desk1").Headers.Location.ToString());
        string home = browser.Text(browser.Get("Common/Dashboard.aspx"));
        Assert.Contains("/Visitors/VisitorsList.aspx", home);
        Assert.DoesNotContain("/Employees/ListEmployees.aspx", home);
    }

    [Fact]
    public void UserChangesThePasswordAndLogsOut()
    {
        site.Sql("INSERT INTO Users (idUsers, username, password, name) VALUES ('5d0f2a10-2222-4c1e-9f00-000000000003', 'clerk', SHA2('old1', 256), 'Clerk');" +
                 "INSERT INTO UsersRoles VALUES ('5d0f2a10-2222-4c1e-9f00-000000000003', 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d');");
        var browser = new PortalClient(site, "PROFESSIONAL");
        browser.LogIn("clerk", "old1");
        browser.Get("Common/EditAcount.aspx");
        var changed = browser.Post("Common/EditAcount.aspx", new Dictionary<string, string> {
            { "ctl00$ContentPlaceHolder1$txtOldPass", "old1" }, { "ctl00$ContentPlaceHolder1$txtNewPassword1", "new2pass" },
            { "ctl00$ContentPlaceHolder1$txtNewPassword2", "new2pass" }, { "ctl00$ContentPlaceHolder1$ASPxButtonSave", "" } });
        Assert.Contains("AlertSuccess(", browser.Text(changed));

        Assert.Contains("FormLogin.aspx", browser.Get("Common/LogOut.aspx").Headers.Location.ToString());
        Assert.Equal(1, site.Query("SELECT * FROM SystemAudit WHERE idAuditType = '4a6e396f-1d89-4f5d-b315-097aa408b853' AND idUsers = '5d0f2a10-2222-4c1e-9f00-000000000003'").Rows.Count);
        Assert.Contains("FormLogin.aspx", browser.Get("Common/EditAcount.aspx").Headers.Location.ToString());
        Assert.Contains("AlertWarning(", browser.Text(new PortalClient(site, "PROFESSIONAL").LogIn("clerk", "old1")));
        Assert.EndsWith("/Common/Dashboard.aspx", new PortalClient(site, "PROFESSIONAL").LogIn("clerk", "new2pass").Headers.Location.ToString());
    }

    [Fact]
    public void AboutAndTheDatabaseCarryTheProductsVersion()
    {
        var browser = site.Administrator();
        Assert.Contains("V 6.2.77.0", browser.Text(browser.Get("Common/About.aspx")));
        Assert.Equal("6.2.77.0", site.Query("SELECT version FROM DatabaseVersion").Rows[0][0]);
    }

    [Fact]
    public void PageWithoutLoginGoesToTheLogin()
    {
        // The login page puts an AccessTrack into the session (and sends a BLOCK application away): no ticket, no page.
        var browser = new PortalClient(site, null);
        browser.Get("Common/FormLogin.aspx");
        foreach (string page in new[] { "Common/Dashboard.aspx", "Common/EditAcount.aspx", "Common/About.aspx" })
        {
            var answer = browser.Get(page);
            Assert.Equal(HttpStatusCode.Redirect, answer.StatusCode);
            Assert.Equal("/Common/FormLogin.aspx", answer.Headers.Location.OriginalString.Split('?')[0]);
        }
    }
}
