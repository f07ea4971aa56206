namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// Where a payroll viewer reads its payroll from.
    /// </summary>
    public enum PayrollSources
    {
        DMFDatabase,
        GSCDataSource
    }
}
