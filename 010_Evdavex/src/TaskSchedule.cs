using System;
using Evdavex.Threading;

/// <summary>
/// Describes a piece of work that is executed on a schedule.
/// </summary>
internal class TaskSchedule
{
    public string Name
    {
        get;
        set;
    }

    public Action Work
    {
        get;
        set;
    }

    public TimeSpan Interval
    {
        get;
        set;
    }

    public ScheduleType Recurrence
    {
        get;
        set;
    }

    public DateTime StartTime
    {
        get;
        set;
    }
}
