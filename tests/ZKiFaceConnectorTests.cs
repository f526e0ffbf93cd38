using System;
using System.Collections;
using System.Data;
using ElriTec;
using Xunit;
using zkemkeeper;

public class ZKiFaceConnectorTests
{
    static ZKiFaceConnector.ZKiFaceConnector Device(int password = 0)
    {
        // The password argument must match the terminal's CommKey; the other arguments are the
        // same for every test.
        return new ZKiFaceConnector.ZKiFaceConnector("dev-1", "iFace", "Hall", password, "127.0.0.1", 4370, true, 1, true, false, false, "SN1", false, false, false, false, 0);
    }

    static ZKiFaceConnector.ZKiFaceConnector Connected()
    {
        var device = Device();
        Assert.True(device.ConnectEthernet());
        return device;
    }

    static SimulatedTerminal TerminalWithUser7()
    {
        var terminal = SimulatedTerminal.Start("127.0.0.1", 4370);
        terminal.Users["7"] = new SimulatedTerminal.User { EnrollNumber = "7", Name = "Ana" };
        return terminal;
    }

    [Fact]
    public void ConnectsAndDisconnectsAndIsRefusedWhereNoTerminalAnswers()
    {
        // No terminal is started yet, so nothing answers on the port and connecting fails.
        Assert.False(Device().ConnectEthernet());
        using (var terminal = SimulatedTerminal.Start("127.0.0.1", 4370))
        {
            terminal.CommKey = 55;
            // With CommKey 55 on the terminal, the default password 0 is refused and 55 is
            // accepted.
            Assert.False(Device().ConnectEthernet());
            var device = Device(55);
            Assert.True(device.ConnectEthernet() && device.Connected && device.CheckConnection());
            Assert.True(device.Disconnect());
            // After Disconnect, both Connected and CheckConnection report no connection.
            Assert.False(device.Connected || device.CheckConnection());
        }
    }

    [Fact]
    public void ReadsTheDeviceInformation()
    {
        using (var terminal = TerminalWithUser7())
        {
            // Info slot 1 is set on the terminal and read back through GetDeviceInfo(1).
            terminal.Info[1] = 30;
            var device = Connected();
            Assert.Equal("Ver 6.60 Simulated", device.FirmwareVersion());
            Assert.Equal("iFace", device.ProductCode());
            Assert.Equal(30, device.GetDeviceInfo(1));
            // Status 2 reads 1 here, matching the one user the terminal was started with.
            Assert.Equal(1, device.GetDeviceStatus(2));
        }
    }

    [Fact]
    public void SetsTheClock()
    {
        using (var terminal = SimulatedTerminal.Start("127.0.0.1", 4370))
        {
            terminal.Clock = new DateTime(2001, 1, 1);
            var device = Connected();
            // Argument 99 sets the terminal to the PC's local time within 2 seconds. Passing the
            // base UTC offset hours minus 1 sets it about an hour behind; with a base offset of 0,
            // for example, the call passes -1.
            Assert.True(device.SetDeviceTime(99));
            Assert.InRange((terminal.Clock - DateTime.Now).TotalSeconds, -2, 2);
            Assert.True(device.SetDeviceTime(TimeZoneInfo.Local.BaseUtcOffset.Hours - 1));
            Assert.InRange((terminal.Clock - DateTime.Now).TotalMinutes, -61, -59);
        }
    }

    [Fact]
    public void AddsChangesAndDeletesAUserWithCardAndFingerprint()
    {
        using (var terminal = SimulatedTerminal.Start("127.0.0.1", 4370))
        {
            var device = Connected();
            // Adds user 7 named Ana with card 4711; SetEnrollData then gives that user a
            // fingerprint template.
            Assert.True(device.SetUserInfo(7, "Ana", "123", 0, true, "4711", "", ""));
            Assert.True(device.SetEnrollData(7, 0, 0, "TPL-ANA-0", 0));
            DataRow user = device.GetUserInfo(7).Rows[0];
            // Name, card and first template are joined with | so that one assert checks all three.
            Assert.Equal("Ana|4711|TPL-ANA-0", user["name"] + "|" + user["card"] + "|" + ((DataTable)user["fingerPrints"]).Rows[0]["template"]);

            // Calling SetUserInfo again for number 7 changes the name and card and keeps the
            // fingerprint.
            Assert.True(device.SetUserInfo(7, "Ana Silva", "123", 0, true, "4712", "", ""));
            user = device.GetAllUserInfo().Rows[0];
            Assert.Equal("Ana Silva|4712|TPL-ANA-0", user["name"] + "|" + user["card"] + "|" + ((DataTable)user["fingerPrints"]).Rows[0]["template"]);

            // After DeleteEnrollData with these arguments, the terminal lists no users.
            Assert.True(device.DeleteEnrollData(7, 12));
            Assert.Equal(0, device.GetAllUserInfo().Rows.Count);
        }
    }

    [Fact]
    public void ReadsAndClearsTheAttendanceLog()
    {
        using (var terminal = TerminalWithUser7())
        {
            foreach (int day in new[] { 1, 15, 28 })
            {
                // The terminal's clock gives each punch its time, making records on 1, 15 and 28
                // January at 08:00.
                terminal.Clock = new DateTime(2024, 1, day, 8, 0, 0);
                Assert.True(terminal.Punch("7", 1, 0, 0));
            }
            var device = Connected();
            DataTable log = device.GetGeneralLogData(false, DateTime.MinValue, DateTime.MaxValue);
            Assert.Equal(3, log.Rows.Count);
            // Row 1 is the 15 January record, the second punch made.
            Assert.Equal("7 " + new DateTime(2024, 1, 15, 8, 0, 0), log.Rows[1]["enrollNumber"] + " " + log.Rows[1]["date"]);

            // Clearing from 10 to 20 January removes only the 15th, so status 6 reads 2, the
            // records left. A full clear then brings it to 0.
            Assert.True(device.ClearLog(true, new DateTime(2024, 1, 10), new DateTime(2024, 1, 20)));
            Assert.Equal(2, device.GetDeviceStatus(6));
            Assert.True(device.ClearLog(false, DateTime.MinValue, DateTime.MinValue));
            Assert.Equal(0, device.GetDeviceStatus(6));
        }
    }

    [Fact]
    public void SendsTimeZones()
    {
        using (var terminal = TerminalWithUser7())
        {
            var monday = new DayScheduleBlockCollection();
            monday.Add(new DayScheduleBlock(DayOfWeek.Monday, new DateTime(1, 1, 1, 8, 0, 0), new DateTime(1, 1, 1, 17, 0, 0)));
            var device = Connected();
            Assert.True(device.SetTZInfo(2, new Hashtable { { DayOfWeek.Monday, monday } }));
            // Time zone 2 is written into the terminal's slots 4 and 5, the second one all zeros,
            // and user 7 is then given slots 4, 5 and 6.
            Assert.Equal("0000000008001700", terminal.TimeZones[4].Substring(0, 16));
            Assert.Equal(new string('0', 56), terminal.TimeZones[5]);
            Assert.True(device.SetUserTZ(7, new ArrayList { 2 }));
            Assert.Equal(new[] { 4, 5, 6 }, terminal.Users["7"].TimeZones);
        }
    }

    [Fact]
    public void OpensTheDoor()
    {
        using (var terminal = SimulatedTerminal.Start("127.0.0.1", 4370))
        {
            var device = Connected();
            Assert.False(terminal.DoorOpen);
            // UnlockDoor with these arguments opens the terminal's door.
            Assert.True(device.UnlockDoor(5, 1));
            Assert.True(terminal.DoorOpen);
        }
    }
}
