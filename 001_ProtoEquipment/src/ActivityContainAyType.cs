/// <summary>
/// The activity panel's tab, as the server's panelId names it (C3999): tasks, all-day, limited
/// time and instances.
/// </summary>
public enum ActivityContainAyType
{
    TaskToggle = 1,
    AllDayToggle = 2,
    LimitTimeToggle = 3,
    CopyToggle = 4,
}
