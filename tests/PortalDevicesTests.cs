using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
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

    // Runs a loopback terminal's requests against the push server over the site's database.
    string[] Terminal(params string[] requests)
    {
        var server = site.StartPushServer();
        try
        {
            return Array.ConvertAll(requests, r => PushServerFixture.Send(server.Port, r.Split('|')[0], r.Contains("|") ? r.Split('|')[1] : ""));
        }
        finally
        {
            server.Stop();
        }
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

        string commands = Terminal("GET /iclock/getrequest?SN=CMD0001")[0];
        Assert.Contains(":REBOOT", commands);
        Assert.Contains(":DATA QUERY USERINFO", commands);
        Assert.Contains(":DATA QUERY ATTLOG", commands);
    }

    [Fact]
    public async Task OpenDoorAsksTheAccessServerToOpenIt()
    {
        string id = Device("DOOR0001");
        var listener = new HttpListener();
        int port = new Random().Next(30000, 40000);
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        site.Sql("UPDATE Parameters SET value = '" + port + "' WHERE name = 'serverPort'");
        var asked = Task.Run(() =>
        {
            var context = listener.GetContext();
            string form = new StreamReader(context.Request.InputStream).ReadToEnd();
            using (var writer = new StreamWriter(context.Response.OutputStream)) writer.Write("200");
            return context.Request.Url.AbsolutePath + "?" + form;
        });
        try
        {
            var browser = site.Administrator();
            string page = browser.Text(browser.Get("Configurations/EditDevice.aspx"));
            Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Configurations/EditDevice.aspx", Form(InRow(page, "DOOR0001", "ImageButtonOpenDoor2") + "!", ""))));
            Assert.Equal("/opendoor?iddevices=" + id + "&doornumber=2", await asked);
        }
        finally
        {
            listener.Close();
        }
    }

    [Fact]
    public void DeviceListIsExportedToXlsAndPdf()
    {
        Device("XLS0001");
        var browser = site.Administrator();
        browser.Get("Configurations/EditDevice.aspx");
        var pdf = browser.Post("Configurations/EditDevice.aspx", Form(P + "btnExport$ImageButtonPDF!", ""));
        Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
        Assert.Contains("XLS0001", browser.Text(pdf));
        browser.Get("Configurations/EditDevice.aspx");
        string opened = Regex.Match(browser.Text(browser.Post("Configurations/EditDevice.aspx", Form(P + "ImageButtonXLS!", ""))), "window.open\\('([^']+)'").Groups[1].Value;
        Assert.True(new FileInfo(Path.Combine(site.Root, opened)).Length > 0);
    }

    [Fact]
    public void DeviceAddedWithBrandAndModelIsServedByThePushServerAndChanged()
    {
        site.Sql("INSERT INTO DevicesTypeModel (idDevicesTypeModel, idDevicesTypeBrand, reference, name) VALUES (UUID(), '7c0e1a10-5d1e-4c8e-9a51-000000000001', 'SF100', 'Face')");
        var browser = site.Administrator();
        string page = browser.Text(browser.Get("Configurations/AddDevice.aspx"));
        var brand = Choice(page, "ASPxComboBoxBrand", "ZKTeco");
        page = browser.Text(browser.Post("Configurations/AddDevice.aspx", Form(brand.Key, brand.Value)));
        var model = Choice(page, "ASPxComboBoxModel", "SF100 - Face");
        Assert.Contains("AlertSuccess(", browser.Text(browser.Post("Configurations/AddDevice.aspx", Form(model.Key, model.Value, P + "ASPxTextBoxName", "Hall",
            P + "ASPxTextBoxIP", "127.0.0.1", P + "ASPxTextBoxSerialNumber", "ADD0001", P + "ASPxCheckBoxEnable", "on", P + "ButtonSave", ""))));
        Assert.StartsWith("GET OPTION FROM:ADD0001", Terminal("GET /iclock/cdata?SN=ADD0001&options=all&pushver=2.4.1")[0]);

        string id = site.Query("SELECT idDevices FROM Devices WHERE serialNumber = 'ADD0001'").Rows[0][0].ToString();
        page = browser.Text(browser.Get("Configurations/EditDevice.aspx"));
        Assert.EndsWith("/Configurations/AddDevice.aspx?idDevice=" + id, browser.Post("Configurations/EditDevice.aspx", Form(InRow(page, "ADD0001", "ImageEditDevice") + "!", "")).Headers.Location.ToString());
        Assert.Contains("value=\"Hall\"", browser.Text(browser.Get("Configurations/AddDevice.aspx?idDevice=" + id)));
        Assert.Contains("EditDevice.aspx", browser.Text(browser.Post("Configurations/AddDevice.aspx?idDevice=" + id, Form(P + "ASPxTextBoxName", "Entrance", P + "ButtonSave", ""))));
        Assert.Equal("Entrance", site.Query("SELECT name FROM Devices WHERE idDevices = '" + id + "'").Rows[0][0]);
    }

    [Fact]
    public void DeviceWithoutSerialNumberIsNotAdded()
    {
        var browser = site.Administrator();
        browser.Get("Configurations/AddDevice.aspx");
        Assert.Contains("AlertWarning(", browser.Text(browser.Post("Configurations/AddDevice.aspx", Form(P + "ASPxTextBoxName", "Nameless", P + "ASPxTextBoxIP", "127.0.0.1", P + "ButtonSave", ""))));
        Assert.Equal(0, site.Query("SELECT idDevices FROM Devices WHERE name = 'Nameless'").Rows.Count);
    }
}
