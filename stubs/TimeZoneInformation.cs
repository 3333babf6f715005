// Replacement for the Windows time-zone list the program reads: each entry wraps a
// System.TimeZoneInfo, which does the conversions (daylight saving included).
using System;
using System.Collections.Generic;

public class TimeZoneInformation
{
    private static TimeZoneInformation[] zones;
    private static TimeZoneInformation current;
    private readonly TimeZoneInfo info;

    private TimeZoneInformation(TimeZoneInfo info)
    {
        this.info = info;
    }

    /// <summary>Every zone once, the machine's own zone among them; the same objects each call.</summary>
    public static TimeZoneInformation[] EnumZones()
    {
        if (zones == null)
        {
            List<TimeZoneInformation> list = new List<TimeZoneInformation>();
            foreach (TimeZoneInfo zone in TimeZoneInfo.GetSystemTimeZones())
                list.Add(new TimeZoneInformation(zone));
            current = list.Find(z => z.info.Id == TimeZoneInfo.Local.Id);
            if (current == null)
                list.Add(current = new TimeZoneInformation(TimeZoneInfo.Local));
            zones = list.ToArray();
        }
        return (TimeZoneInformation[])zones.Clone();
    }

    public static TimeZoneInformation CurrentTimeZone
    {
        get { EnumZones(); return current; }
    }

    /// <summary>Minutes with Windows' sign: UTC = local time + Bias.</summary>
    public int Bias
    {
        get { return -(int)info.BaseUtcOffset.TotalMinutes; }
    }

    public string DisplayName
    {
        get
        {
            TimeSpan offset = info.BaseUtcOffset;
            return string.Format("(UTC{0}{1:hh\\:mm}) {2}", offset < TimeSpan.Zero ? "-" : "+", offset, info.Id);
        }
    }

    public string Name
    {
        get { return info.StandardName; }
    }

    public DateTime FromUniversalTime(DateTime utc)
    {
        return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Utc), info);
    }

    public override string ToString()
    {
        return DisplayName;
    }
}
