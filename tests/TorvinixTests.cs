using System;
using System.Collections;
using ElriTec;
using Xunit;

public class TorvinixTests
{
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
        Assert.Equal(56, tz.Length);
        Assert.Equal("0000000008001700", tz.Substring(0, 16));
    }
}
