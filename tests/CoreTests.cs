using System;
using System.IO;
using AccessLogic;
using AccessLogic.appCode.Common.Setup;
using DataLayer;
using Xunit;

// A database made through UtilsDatabase as the portal's FormDatabase makes it; dropped after the tests.
public class CoreDatabase : IDisposable
{
    public readonly string Server = Environment.GetEnvironmentVariable("ACCESS_TEST_DB") ?? "Server=127.0.0.1;User ID=access_ci;Password=access_ci";
    public readonly string Name = "access_core_" + Guid.NewGuid().ToString("N").Substring(0, 12);
    public string Connection { get { return Server + ";Initial Catalog=" + Name; } }

    public void Create()
    {
        Assert.Equal(0, UtilsDatabase.CreateDatabase(Server, Name));
        for (int script = 0; script <= 2; script++)
            Assert.Equal(0, UtilsDatabase.RunScripts(Connection, script, Path.GetDirectoryName(typeof(CoreDatabase).Assembly.Location), "PT", Name));
    }

    public AccessTrack NewAccessTrack()
    {
        return new AccessTrack(new DataLayerAccess("", false) { SqlConnectionString = Connection });
    }

    public void Dispose()
    {
        new DataLayerAccess("", false) { SqlConnectionString = Server }.ExecuteNonQuery("DROP DATABASE IF EXISTS `" + Name + "`");
    }
}

public class CoreTests : IClassFixture<CoreDatabase>
{
    readonly CoreDatabase db;

    public CoreTests(CoreDatabase db)
    {
        this.db = db;
        if (!UtilsDatabase.CheckDatabaseExists(db.Server, db.Name))
            db.Create();
    }

    [Fact]
    public void DatabaseIsCreatedScriptedAndVersioned()
    {
        using (var fresh = new CoreDatabase())
        {
            Assert.True(UtilsDatabase.TestSqlConnection(fresh.Server));
            Assert.False(UtilsDatabase.CheckDatabaseExists(fresh.Server, fresh.Name));
            fresh.Create();
            Assert.True(UtilsDatabase.CheckDatabaseExists(fresh.Server, fresh.Name));
            Assert.Equal("VERSION_NUMBER", UtilsDatabase.GetDatabaseVersion(fresh.Connection));
            Assert.Equal(0, UtilsDatabase.UpdateDatabaseVersion(fresh.Connection, "6.2.77"));
            Assert.Equal(0, UtilsDatabase.RunScripts(fresh.Connection, 3, "", "PT", fresh.Name));
            Assert.Equal("6.2.77", UtilsDatabase.GetDatabaseVersion(fresh.Connection));
            Assert.Equal(1, fresh.NewAccessTrack().DataLayer.ExecuteQuery("SELECT name FROM Countries WHERE name = 'Portugal'").Rows.Count);
        }
    }

    [Fact]
    public void SeededAdminLogsInAndAWrongPasswordIsRefused()
    {
        AccessTrack acTrack = db.NewAccessTrack();
        var user = acTrack.Users.GetUsers("admin", "admin");
        Assert.Equal(1, user.Rows.Count);
        Assert.Equal("d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d", user.Rows[0]["idRoles"].ToString());
        Assert.True(Convert.ToBoolean(user.Rows[0]["changePasswordNextLogin"]));
        Assert.Equal(0, acTrack.Users.GetUsers("admin", "wrong").Rows.Count);
    }

    [Fact]
    public void AuditRowIsWritten()
    {
        AccessTrack acTrack = db.NewAccessTrack();
        acTrack.addSystemAudit("4a6e396f-1d89-4f5d-b315-097aa408b852", "admin", "8e1f0a52-6a4b-4c35-9d0e-2f5a0c7b1d11", "Portal");
        var rows = acTrack.DataLayer.ExecuteQuery("SELECT a.description, t.name FROM SystemAudit a JOIN AuditTypes t ON t.idAuditTypes = a.idAuditType WHERE a.source = 'Portal'");
        Assert.Equal(1, rows.Rows.Count);
        Assert.Equal("Login", rows.Rows[0]["name"]);
    }

    [Fact]
    public void WithoutLicenceTheApplicationIsBlockAndUpdateLicenceIsRefused()
    {
        AccessTrack acTrack = db.NewAccessTrack();
        acTrack.GetLicenceInfo();
        Assert.Equal(AccessTrack.VersionType.BLOCK, acTrack.AppVersionType);
        Assert.False(acTrack.ModulePortal || acTrack.ModuleSport || acTrack.ModuleVisitors);
        Assert.True(acTrack.NeedToRegister());

        string bin = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(bin);
        try
        {
            Assert.False(acTrack.UpdateLicence(bin));
            Assert.False(File.Exists(Path.Combine(bin, AccessTrack.LicenceFileName)));
            Assert.Equal(AccessTrack.VersionType.BLOCK, acTrack.AppVersionType);
        }
        finally
        {
            Directory.Delete(bin, true);
        }
    }

    [Fact]
    public void AppDatabaseWrittenAsFormDatabaseWritesItIsReadBack()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;   // the application folder DataLayerAccess reads
        string connection = string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3}", "127.0.0.1", db.Name, "access_ci", "access_ci");
        // FormDatabase.cmdLogin_Click
        string encode = AccessUtils.Globals.Encode(false.ToString() + "|" + connection + "|" + false.ToString() + "|" + root + "|PT", root);
        File.WriteAllText(Path.Combine(root, "AppDatabase.txt"), encode);
        try
        {
            var dataLayer = new DataLayerAccess("", false);
            Assert.True(dataLayer.HasAppDatabase);
            Assert.False(dataLayer.UseCloud);
            Assert.Equal(connection, dataLayer.SqlConnectionString);
            Assert.Equal("PT", dataLayer.Language);
        }
        finally
        {
            File.Delete(Path.Combine(root, "AppDatabase.txt"));
        }
    }
}
