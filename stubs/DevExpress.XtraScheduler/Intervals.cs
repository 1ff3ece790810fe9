// Plain stand-in for the commercial DevExpress.XtraScheduler library, which no registry serves.
// It keeps the library's names for the members this program calls, and nothing else.
using System;

namespace DevExpress.XtraScheduler
{
    /// <summary>A span between two moments.</summary>
    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }
    }

    /// <summary>A span between two times of day; an end before the start is refused.</summary>
    public class TimeOfDayInterval
    {
        public TimeOfDayInterval(TimeSpan start, TimeSpan end)
        {
            if (end < start)
            {
                throw new ArgumentException("The end of a time of day interval cannot be before its start.");
            }
            Start = start;
            End = end;
        }

        public TimeSpan Start { get; private set; }
        public TimeSpan End { get; private set; }

        public override string ToString()
        {
            return Start.ToString(@"hh\:mm") + "-" + (End.Days > 0 || End.Hours == 23 && End.Minutes == 59 ? "24:00" : End.ToString(@"hh\:mm"));
        }
    }

    public enum SchedulerViewType
    {
        Day,
        WorkWeek,
        Week,
        Month,
        Timeline
    }
}
