namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// What the deadline tracker hands a payroll viewer when it starts it. The viewers read
    /// nothing from it.
    /// </summary>
    public interface IDeadlineTrackerInfo
    {
    }
}
