/*
 * Checks the time-zone strings DayScheduleBlock builds for ZK, InBio and FK devices. Each is built
 * from a week table keyed by DayOfWeek that holds one Monday block from 8:00 to 17:00.
 */
using System;
using System.Collections;
using ElriTec;
using Xunit;

public class TorvinixTests
{
    /// <summary>
    /// Builds a week with a single block on the given day; only the time of day of the two dates
    /// matters here.
    /// </summary>
    static Hashtable Week(DayOfWeek day, int startHour, int stopHour)
    {
        var week = new Hashtable();
        var blocks = new DayScheduleBlockCollection();
        blocks.Add(new DayScheduleBlock(day, new DateTime(1, 1, 1, startHour, 0, 0), new DateTime(1, 1, 1, stopHour, 0, 0)));
        week[day] = blocks;
        return week;
    }

    [Fact]
    public void ZkStringHoldsTheMondayBlock()
    {
        string tz = new DayScheduleBlock().GetTZStringZK(Week(DayOfWeek.Monday, 8, 17));
        // 56 characters; the first 16 are eight zeros followed by 0800 and 1700 from the Monday
        // block.
        Assert.Equal(56, tz.Length);
        Assert.Equal("0000000008001700", tz.Substring(0, 16));
    }

    [Fact]
    public void InBioStringHoldsTheMondayBlockAsThePushServerBuildsIt()
    {
        var monday = new DayScheduleBlockCollection();
        // Built with the constructor that takes ids and a name, as the push server uses it.
        monday.Add(new DayScheduleBlock("7", "D1", "Day", 1, new DateTime(2024, 1, 1, 8, 0, 0), new DateTime(2024, 1, 1, 17, 0, 0)));
        var week = new Hashtable { { DayOfWeek.Monday, monday } };
        string tz = new DayScheduleBlock().GetTZStringZKInBio(week);
        Assert.StartsWith("SunTime1=00000000\tSunTime2=00000000\tSunTime3=00000000\tMonTime1=52430500\tMonTime2=00000000\t", tz);
        Assert.EndsWith("\tHol3Time3=00000000\r\n", tz);
    }

    [Fact]
    public void FkStringHoldsTheMondayBlockInHex()
    {
        string tz = new DayScheduleBlock().GetTZStringFK(Week(DayOfWeek.Monday, 8, 17), 1);
        // 08 and 11 are the hours 8 and 17 written in hex.
        Assert.StartsWith("00 00 00 00 08 00 11 00 00 00 00 00 ", tz);
    }
}
