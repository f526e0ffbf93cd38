using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AccessUtils;
using DevExpress.XtraEditors;
using SqlServer;
using Xunit;

// 014 runs as its own program: each opening runs Program.Main in an application domain whose folder is a copy of the
// build output, since the form keeps its files beside the entry assembly. Windows Forms: needs a display.
public class MonitorConfigurationTests
{
    static readonly string[] Connection = { "textEditServer", "textEditDatabase", "textEditLogin", "textEditPassword" };

    /// <summary>The build output copied to a new folder app/ of a new temporary folder.</summary>
    static string NewInstall()
    {
        string app = Path.Combine(Path.GetTempPath(), "monitor-" + Guid.NewGuid().ToString("N"), "app");
        Directory.CreateDirectory(app);
        foreach (string file in Directory.GetFiles(Path.GetDirectoryName(typeof(MonitorConfigurationTests).Assembly.Location)).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".config")))
            File.Copy(file, Path.Combine(app, Path.GetFileName(file)));
        return app;
    }

    /// <summary>Starts the program in app, runs steps on its form, then clicks Sair: the program must end.</summary>
    static void Run(string app, Action<Configurator> steps)
    {
        var domain = AppDomain.CreateDomain("monitor", null, new AppDomainSetup { ApplicationBase = app, ConfigurationFile = Path.Combine(app, "MonitorConfiguration.exe.config") });
        try
        {
            var form = (Configurator)domain.CreateInstanceAndUnwrap(typeof(Configurator).Assembly.FullName, typeof(Configurator).FullName);
            form.Start();
            steps(form);
            Assert.True(form.CloseAndWait());
        }
        finally { AppDomain.Unload(domain); }
    }

    [Fact]
    public void SettingsSavedAreReadBackOnTheNextOpening()
    {
        string app = NewInstall();
        using (var sql = TdsLoginServer.Start("127.0.0.1", 0))
        {
            string[] values = { "127.0.0.1," + sql.Port, "access", "sa", "secret", "EN", "D:\\Shots", "True", "3", "True", "True", "True", "06:30",
                "True", "12", "Data Source=pos;Initial Catalog=pos", "True", "True", "False", "True", "True" };
            string[] names = Connection.Concat(new[] { "lookUpEditLanguage", "textEditPathToSaveScreenShot", "checkEditCheckZonesCapacity",
                "spinEditCheckZonesCapacityInterval", "checkEditTaskCheckDevice", "checkEditTaskKeepAlive", "checkEditVerifyDeleteInactiveEmployees",
                "textEditCleanDailyVisitorsTickets", "checkEditSyncPosUsers", "spinEditSyncPosInterval", "textEditPosConnSQLServer",
                "checkEditVerifyQualeno", "checkEditFCP", "checkEditOnlySendUserIfHaveSchedule", "checkEditBraveroUdpCommunication",
                "checkEditInbioMultiCard" }).ToArray();

            Run(app, form =>
            {
                form.Fill(names, values);
                Assert.Equal("Dados guardados com sucesso!", form.Click("simpleButtonOk"));
            });
            Assert.Equal(new[] { "sa" }, sql.Logins);
            Assert.Equal("False|Data Source=" + values[0] + ";Initial Catalog=access;User ID=sa;Password=secret|False|" + Path.Combine(app, "MonitorConfiguration.exe") + "|EN",
                Globals.Decode(File.ReadAllText(Path.Combine(app, "AppDatabase.txt")), app));
            Run(app, form => Assert.Equal(values, form.Values(names)));
        }
        Directory.Delete(Path.GetDirectoryName(app), true);
    }

    [Fact]
    public void ARefusedConnectionSavesNothingAndSaysSo()
    {
        string app = NewInstall();
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();

        Run(app, form =>
        {
            form.Fill(Connection, new[] { "127.0.0.1," + port, "access", "sa", "secret" });
            Assert.Equal("Não foi possível obter ligação ao servidor! Verique os dados introduzidos!", form.Click("simpleButtonOk"));
        });
        Assert.Empty(Directory.GetFiles(app, "App*.txt"));
        Directory.Delete(Path.GetDirectoryName(app), true);
    }

    [Fact]
    public void WithoutItsOwnAppDatabaseItTakesTheParentFoldersOne()
    {
        string app = NewInstall(), parent = Path.GetDirectoryName(app);
        File.WriteAllText(Path.Combine(parent, "AppDatabase.txt"),
            Globals.Encode("False|Data Source=db1;Initial Catalog=access;User ID=sa;Password=pw|False|" + parent + "|PT", parent));

        Run(app, form => Assert.Equal(new[] { "db1", "access", "sa", "pw" }, form.Values(Connection)));
        Assert.True(File.Exists(Path.Combine(app, "AppDatabase.txt")));
        Directory.Delete(parent, true);
    }
}

/// <summary>
/// Runs MonitorConfiguration.exe's Main on a thread of the application domain it is created in and works its form from
/// the test's thread: fills and reads controls by name, clicks buttons, and reads and closes the message box they show.
/// </summary>
public class Configurator : MarshalByRefObject
{
    Thread main;
    Form form;
    Exception failure;

    public void Start()
    {
        main = new Thread(() =>
        {
            try { AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MonitorConfiguration.exe")); }
            catch (Exception ex) { failure = ex; }
        });
        main.SetApartmentState(ApartmentState.STA);
        main.Start();
        for (int i = 0; i < 300 && form == null && main.IsAlive; i++)
        {
            Thread.Sleep(100);
            form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "FormConfigurations" && f.IsHandleCreated);
        }
        if (form == null) throw new InvalidOperationException("The form did not open. " + failure);
    }

    Control Find(string name) => form.Controls.Find(name, true).Single();

    T OnForm<T>(Func<T> action) => (T)form.Invoke(action);

    public void Fill(string[] names, string[] values) => OnForm(() =>
    {
        for (int i = 0; i < names.Length; i++)
        {
            Control control = Find(names[i]);
            if (control is CheckEdit check) check.Checked = bool.Parse(values[i]);
            else if (control is SpinEdit spin) spin.Value = decimal.Parse(values[i]);
            else if (control is LookUpEdit lookUp) lookUp.EditValue = values[i];
            else control.Text = values[i];
        }
        return 0;
    });

    public string[] Values(string[] names) => OnForm(() => names.Select(Find).Select(control =>
        control is CheckEdit check ? check.Checked.ToString() : control is SpinEdit spin ? spin.Value.ToString()
        : control is LookUpEdit lookUp ? Convert.ToString(lookUp.EditValue) : control.Text).ToArray());

    /// <summary>Clicks a button; returns the text of the message box it shows once the box is closed and the click is over.</summary>
    public string Click(string button)
    {
        IAsyncResult click = form.BeginInvoke((Action)(() => ((Button)Find(button)).PerformClick()));
        for (int i = 0; i < 600; i++)
        {
            Thread.Sleep(100);
            string text = OnForm(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                box?.Close();
                return box == null ? null : string.Join(" ", box.Controls.OfType<Label>().Select(l => l.Text));
            });
            if (text != null && click.AsyncWaitHandle.WaitOne(10000)) return text;
        }
        throw new TimeoutException("No message box after " + button);
    }

    /// <summary>Clicks Sair; true when the program's Main has returned.</summary>
    public bool CloseAndWait()
    {
        form.BeginInvoke((Action)(() => ((Button)Find("simpleButtonClose")).PerformClick()));
        return main.Join(10000) && failure == null;
    }
}
