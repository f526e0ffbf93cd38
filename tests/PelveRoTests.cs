using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using AccessLogic;
using AccessLogic.Resources.Localization;
using BioStar2SDK;
using BioStarSDK;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using pelveRo;
using PullSDK;
using zkemkeeper;
using Xunit;

// Windows Forms: needs a display (build-and-test.sh runs itself under xvfb-run when there is none).
public class PelveRoTests
{
    static T Find<T>(Control root, Func<T, bool> match) where T : Control
        => root.Controls.Cast<Control>().Select(c => c as T != null && match((T)c) ? (T)c : Find(c, match)).FirstOrDefault(c => c != null);

    static T Named<T>(Control root, string name) where T : Control => Find<T>(root, c => c.Name == name);

    static FormMainDevices Open(AccessTrack track = null)
    {
        var form = new FormMainDevices(track);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>Clicks the ribbon button of caption; returns the tool the main panel then holds.</summary>
    static Control ShowTool(FormMainDevices form, string caption)
    {
        Find<Button>(form, b => b.Text == caption).PerformClick();
        Application.DoEvents();
        return form.Controls.OfType<PanelControl>().Single().Controls.Cast<Control>().Single();
    }

    /// <summary>Searches address with a search tool and selects the first device found; returns the list.</summary>
    static DataTable Search(Control tool, string address)
    {
        Named<TextEdit>(tool, "textEditAddress").Text = address;
        Named<SimpleButton>(tool, "simpleButtonSearch").PerformClick();
        var grid = Named<DataGridView>(tool, "gridDevices");
        if (grid.Rows.Count > 0) grid.CurrentCell = grid.Rows[0].Cells[0];
        return (DataTable)grid.DataSource;
    }

    static string Status(Control tool) => Named<LabelControl>(tool, "labelStatus").Text;

    /// <summary>Starts stubs/Devices as its own program ("zk port key", "pull port count" ...), once it answers.</summary>
    internal static Process Devices(string arguments)
    {
        string dir = Path.GetDirectoryName(typeof(PelveRoTests).Assembly.Location);
        while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
        var program = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "stubs", "Devices", "bin", "Debug", "net48", "Devices.exe") + "\" " + arguments)
            { UseShellExecute = false, RedirectStandardOutput = true });
        program.StandardOutput.ReadLine();
        return program;
    }

    internal static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    [Fact]
    public void FormOpensAndEachRibbonButtonShowsItsTool()
    {
        using (var form = Open())
        {
            Assert.Equal("Pesquisa e Edição de Terminais", form.Text);
            Assert.IsType<searchZK>(ShowTool(form, "Terminais Inbio e MA500"));
            Assert.IsType<setZK>(ShowTool(form, "Terminais da ZK Software"));
            Assert.IsType<searchSuprema>(ShowTool(form, "Terminais Suprema"));
            Assert.IsType<searchSuprema2>(ShowTool(form, "Suprema 2"));
            Assert.Equal(new[] { "Suprema 2" }, form.Ribbon.Items.OfType<BarButtonItem>().Where(i => i.Down).Select(i => i.Caption));
        }
    }

    [Fact]
    public void WithAnAccessTrackTheCaptionsComeFromResx()
    {
        using (var form = Open(new AccessTrack((DataLayer.DataLayerAccess)null)))
        {
            Assert.Equal(Resx.SearchAndEditTerminals, form.Text);
            Assert.IsType<searchZK>(ShowTool(form, Resx.Devices + " Inbio / MA500"));
        }
    }

    [Fact]
    public void SearchZKListsTheControllerAndChangesItsIP()
    {
        using (var controller = new ZKController("00:17:61:01:02:03", "192.168.1.201", "AJ7E201160001", "C3-400"))
        using (var form = Open())
        {
            Control tool = ShowTool(form, "Terminais Inbio e MA500");
            DataRow device = Search(tool, "127.0.0.1:" + controller.Port).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "192.168.1.201", "00:17:61:01:02:03", "AJ7E201160001", "C3-400" }, device.ItemArray);

            device["IP"] = "192.168.1.50";
            Named<SimpleButton>(tool, "simpleButtonSave").PerformClick();
            Assert.Equal("Configuração gravada.", Status(tool));
            Assert.Equal("192.168.1.50", controller.IP);
        }
    }

    [Fact]
    public void OneSearchListsEveryControllerOfTheDevicesProgram()
    {
        int port = FreePort();
        Process controllers = Devices("pull " + port + " 2");
        try
        {
            using (var form = Open())
                Assert.Equal(new[] { "AJ7E201160001", "AJ7E201160002" },
                    Search(ShowTool(form, "Terminais Inbio e MA500"), "127.0.0.1:" + port).Rows.Cast<DataRow>().Select(r => r[2]).OrderBy(n => n));
        }
        finally
        {
            controllers.Kill();
        }
    }

    [Fact]
    public void ASearchThatFindsNothingSaysSo()
    {
        int port;
        using (var nobody = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            port = ((IPEndPoint)nobody.Client.LocalEndPoint).Port;
        using (var form = Open())
        {
            Control tool = ShowTool(form, "Terminais Inbio e MA500");
            Assert.Empty(Search(tool, "127.0.0.1:" + port).Rows);
            Assert.Equal("Nenhum terminal encontrado.", Status(tool));
        }
    }

    [Fact]
    public void SearchSupremaSetsTheReaderNetworkConfiguration()
    {
        var config = new BSIPConfig { useDHCP = true, ipAddr = "192.168.1.10", subnetMask = "255.255.255.0", gateway = "192.168.1.1", port = 1470 };
        using (var reader = new BioStarReader(534001, 2, config))
        using (var form = Open())
        {
            Control tool = ShowTool(form, "Terminais Suprema");
            DataRow device = Search(tool, "127.0.0.1:" + reader.Port).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { 534001u, 2, true, "192.168.1.10", "255.255.255.0", "192.168.1.1", 1470 }, device.ItemArray);

            device["DHCP"] = false;
            device["IP"] = "192.168.1.20";
            Named<SimpleButton>(tool, "simpleButtonSave").PerformClick();
            Assert.Equal("Configuração gravada.", Status(tool));
            Assert.False(reader.Config.useDHCP);
            Assert.Equal("192.168.1.20", reader.Config.ipAddr);
        }
    }

    [Fact]
    public void SearchSuprema2SetsTheDeviceIPConfiguration()
    {
        var config = new BS2IpConfig { useDHCP = false, ipAddress = "192.168.1.11", subnetMask = "255.255.255.0", gateway = "192.168.1.1", port = 51211 };
        using (var device2 = new BioStar2Device(544140001, config))
        using (var form = Open())
        {
            Control tool = ShowTool(form, "Suprema 2");
            DataRow device = Search(tool, "127.0.0.1:" + device2.Port).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { 544140001u, false, "192.168.1.11", "255.255.255.0", "192.168.1.1", 51211 }, device.ItemArray);

            device["Gateway"] = "192.168.1.254";
            Named<SimpleButton>(tool, "simpleButtonSave").PerformClick();
            Assert.Equal("Configuração gravada.", Status(tool));
            Assert.Equal("192.168.1.254", device2.Config.gateway);
        }
    }

    [Fact]
    public void SetZKConnectsToATerminalProgramAndRestartsIt()
    {
        int port = FreePort();
        Process terminal = Devices("zk " + port + " 1234");
        try
        {
            using (var form = Open())
            {
                Control tool = ShowTool(form, "Terminais da ZK Software");
                Named<TextEdit>(tool, "textEditIP").Text = "127.0.0.1";
                Named<TextEdit>(tool, "textEditPort").Text = port.ToString();
                Named<SimpleButton>(tool, "simpleButtonConnect").PerformClick();
                Assert.StartsWith("Não foi possível ligar", Status(tool));

                Named<TextEdit>(tool, "textEditCommKey").Text = "1234";
                Named<SimpleButton>(tool, "simpleButtonConnect").PerformClick();
                Assert.Contains("Ver 6.60 Simulated", Named<LabelControl>(tool, "labelInfo").Text);

                Named<SimpleButton>(tool, "simpleButtonRestart").PerformClick();
                Assert.Equal("Terminal reiniciado.", Status(tool));
                Assert.Equal("", Named<LabelControl>(tool, "labelInfo").Text);
                Assert.False(Named<SimpleButton>(tool, "simpleButtonRestart").Enabled);
            }
        }
        finally
        {
            terminal.Kill();
        }
    }

    [Fact]
    public void SetZKSetsTheClockOfTheTimeZoneTyped()
    {
        using (var terminal = SimulatedTerminal.Start("127.0.0.1", 14370))
        using (var form = Open())
        {
            Control tool = ShowTool(form, "Terminais da ZK Software");
            Named<TextEdit>(tool, "textEditIP").Text = "127.0.0.1";
            Named<TextEdit>(tool, "textEditPort").Text = "14371";
            Named<SimpleButton>(tool, "simpleButtonConnect").PerformClick();
            Assert.StartsWith("Não foi possível ligar", Status(tool));

            Named<TextEdit>(tool, "textEditPort").Text = "14370";
            Named<SimpleButton>(tool, "simpleButtonConnect").PerformClick();
            terminal.Clock = DateTime.Now.AddHours(-3);
            Named<SpinEdit>(tool, "spinEditTimeZone").Text = (TimeZoneInfo.Local.BaseUtcOffset.Hours + 2).ToString();
            Named<SimpleButton>(tool, "simpleButtonSetTime").PerformClick();
            Assert.Equal("Data e hora acertadas.", Status(tool));
            Assert.InRange((terminal.Clock - DateTime.Now).TotalHours, 1.99, 2.01);
        }
    }
}
