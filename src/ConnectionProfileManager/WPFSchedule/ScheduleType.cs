/*
 * Lists the kinds of schedule, from time-based runs to application-start and folder-change
 * triggers.
 */
namespace ConnectionProfileManager.WPFSchedule
{
    public enum ScheduleType
    {
        OneTime,
        Daily,
        Weekly,
        Monthly,
        OnApplicationStart,
        OnFolderChange
    }
}
