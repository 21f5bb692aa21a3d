namespace EdiCore.Settings
{
    /// <summary>
    /// When the service runs the send/receive pass.
    /// </summary>
    public enum EOperatingMode
    {
        Duration = 0,
        EveryDay = 1,
        Period = 2
    }

    /// <summary>
    /// The defaults are the first values that the window's spin boxes accept.
    /// </summary>
    public class OperationSettings
    {
        public EOperatingMode Mode = EOperatingMode.Duration;
        public DurationSettings Duration = new DurationSettings();
        public EveryDaySettings EveryDay = new EveryDaySettings();
        public PeriodSettings Period = new PeriodSettings();
    }

    /// <summary>
    /// Every EveryHour hours and EveryMinute minutes.
    /// </summary>
    public class DurationSettings
    {
        public int EveryHour;
        public int EveryMinute;
    }

    /// <summary>
    /// Once a day at AtHours:AtMinutes.
    /// </summary>
    public class EveryDaySettings
    {
        public int AtHours = 1;
        public int AtMinutes;
    }

    /// <summary>
    /// Every EveryHour hours and EveryMinute minutes between From and Till.
    /// </summary>
    public class PeriodSettings
    {
        public int FromHours = 1;
        public int FromMinutes;
        public int TillHours = 1;
        public int TillMinutes;
        public int EveryHour = 1;
        public int EveryMinute;
    }
}
