/*
 * Runs the AccessTrack logic that portal pages call against a real database from the CoreDatabase
 * fixture, and checks each operation by reading back what it stored. All four tests share that
 * database. Each test finds its rows by the id the add call returned or by a name it just used.
 * Return codes are checked as well: 0 or an id on success, and -1 where a second delete finds
 * nothing.
 */
using System;
using System.Data;
using AccessLogic;
using AccessLogic.appCode.Common.Setup;
using Xunit;

// The logic the portal's pages call on AccessTrack, on a database made through UtilsDatabase.
public class PortalLogicTests : IClassFixture<CoreDatabase>
{
    readonly AccessTrack acTrack;

    /// <summary>
    /// The database is created only when UtilsDatabase reports it missing, because xUnit builds
    /// this class once per test and the fixture's database is meant to be reused by all of them.
    /// </summary>
    public PortalLogicTests(CoreDatabase db)
    {
        if (!UtilsDatabase.CheckDatabaseExists(db.Server, db.Name))
            db.Create();
        acTrack = db.NewAccessTrack();
    }

    [Fact]
    public void HolidayIsAddedChangedAndDeleted()
    {
        Holidays holidays = acTrack.Holidays;
        // With the fourth argument true the holiday is stored with year 0, as checked next. The
        // change below passes false and 2026, and the stored year then becomes 2026.
        Assert.NotEqual(-1, holidays.AddHolidays(25, 12, 2026, true, "Natal", "fixed"));
        // GetAllHolidays gives a DataTable, filtered here with DataTable.Select on the name just
        // added to find the new row and its idHolidays.
        DataRow row = holidays.GetAllHolidays().Select("name = 'Natal'")[0];
        Assert.Equal(0, Convert.ToInt32(row["year"]));
        string id = row["idHolidays"].ToString();
        Assert.Equal(0, holidays.ChangeHolidays(id, 1, 5, 2026, false, "Trabalhador", ""));
        Assert.Equal(2026, Convert.ToInt32(holidays.GetHolidaysByID(id).Rows[0]["year"]));
        // The first delete returns 0; a second delete of the same id returns -1 because the row is
        // already gone.
        Assert.Equal(0, holidays.DelHolidays(id));
        Assert.Equal(-1, holidays.DelHolidays(id));
    }

    [Fact]
    public void CityIsAddedRenamedAndDeleted()
    {
        AllAuxTables aux = acTrack.Param.AllAuxTab;
        // AddCity returns 0 rather than an id, so the id is taken from the Cities table by the
        // name just added.
        Assert.Equal(0, aux.AddCity("Evora"));
        string id = aux.Cities.Select("name = 'Evora'")[0]["idCity"].ToString();
        Assert.Equal(0, aux.ChangeCityById(id, "Beja"));
        Assert.Equal("Beja", aux.GetCityById(id).Rows[0]["name"]);
        Assert.Equal(0, aux.DelCity(id));
        // After DelCity the lookup by id gives an empty table rather than throwing.
        Assert.Equal(0, aux.GetCitiesById(id).Rows.Count);
    }

    [Fact]
    public void AddedDeviceIsListedAndItsCounterGivesHourlyEntries()
    {
        var devs = acTrack.Devs;
        // AddDevices returns the new device's id as a string; the assert rules out the "-1"
        // answer.
        string id = devs.AddDevices("Door 1", "Hall", true, 0, "127.0.0.1", 4370, 0, 0, null, false, 7, "", 1, 1, true, 1, "", true, false, false, false, false, 1, 1, 1,
            "SN1", "10", "", "", false, 0, 0, true, true, 0m, false, false, 0, 0, false, false, false, 0, "", false, true, 0, 0, "9e2bd17b-a423-48be-b412-8d1b898cd3df",
            0, 0, 0, "NULL", "", 0, 0, false, false, 0, "", "7c0e1a10-5d1e-4c8e-9a51-000000000001", "", 0, "", "", false, 0, 0, "", 0, "", false, false, 0, false,
            0, 0, 0, true, "", 0, false, false, 0, 0, false);
        Assert.NotEqual("-1", id);
        // DtDevices is filled only by LoadDtAllDevices, so it is reloaded after the add. Besides
        // the new device, it holds exactly one row for Devices.AppDevice.
        devs.LoadDtAllDevices();
        Assert.Equal("Door 1", devs.DtDevices.Select("idDevices = '" + id + "'")[0]["name"]);
        Assert.Single(devs.DtDevices.Select("idDevices = '" + AccessLogic.AccessDevices.Devices.AppDevice + "'"));
        // BuildDevicesList turns the loaded rows into DeviceConnection objects in AllDevices,
        // keyed by device id.
        devs.BuildDevicesList(false, false, false, false, "", 0, "", "");
        Assert.Equal("Door 1", ((DeviceConnections.DeviceConnection)devs.AllDevices[id]).Name);

        DateTime day = new DateTime(2026, 3, 2);
        // Two manual readings on 2 March 2026: 5 and 0 at 09:00, then 3 and 2 at 10:00. The hourly
        // chart row is expected to hold 3 both in column "10" and in total.
        devs.AddCountPeopleManualValues(id, day.AddHours(9), 5, 0);
        devs.AddCountPeopleManualValues(id, day.AddHours(10), 3, 2);
        DataRow chart = devs.GetChartByHourCountPeople(id, "", day, 0).Rows[0];
        Assert.Equal(3, chart["10"]);
        Assert.Equal(3, chart["total"]);

        // Counting per zone needs the device in a zone, so the zone Hall and its link to the
        // device are inserted directly, with the device id bound as @p0.
        acTrack.DataLayer.ExecuteNonQuery("INSERT INTO AccessZones (idAccessZones, name, maxCapacity) VALUES ('z1', 'Hall', 10); INSERT INTO AccessZonesDevices VALUES ('z1', @p0)", id);
        DataTable readings = devs.GetCountPeople("", day, day.AddDays(1), "00000000-0000-0000-0000-000000000000");
        // entryValue 8 matches the first values of the two readings, 5 and 3, added together.
        Assert.Equal(new object[] { "Hall", 8 }, new[] { readings.Rows[0]["zone"], readings.Rows[0]["entryValue"] });
    }

    [Fact]
    public void EmployeeComesWithItsDepartmentAndDecryptedOnlyWhenAsked()
    {
        DateTime none = DateTime.MinValue;
        string id = acTrack.Employees.AddOrUpdateEmployee(901, "Ana Lima", 1, new DateTime(1990, 5, 4), "623e6c22-5f51-469d-851e-818b95d5bf33", "", "", none, "", "", "",
            none, "", "", "", "", "", "", "", "", "ana@mail.pt", "", "", "", "", "", "", "", "", "", true, "", "", true, "", "", false, none, false, false, "", 2, "", "",
            "", "", none, none, none, none, false);
        // With true, GetEmployee returns the e-mail as given and joins the department name. With
        // false, the stored e-mail differs from the plain text, as the next assert checks.
        DataRow row = acTrack.Employees.GetEmployee(id, true).Rows[0];
        Assert.Equal(new object[] { "ana@mail.pt", "Company", 2 }, new[] { row["personalEmail"], row["depName"], row["devicePrivilege"] });
        Assert.NotEqual("ana@mail.pt", acTrack.Employees.GetEmployee(id, false).Rows[0]["personalEmail"]);
        // The new employee is found by number 901 in the list that GetAllEmployees returns for the
        // given id, under the id that AddOrUpdateEmployee returned.
        Assert.Equal(id, acTrack.Employees.GetAllEmployees("8e1f0a52-6a4b-4c35-9d0e-2f5a0c7b1d11").Select("number = 901")[0]["id"]);
    }
}
