namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// The federal deposit schedules; the name with "_" as "-" is the frequency text.
    /// </summary>
    public enum FederalUSPaymentFrequencies
    {
        Semi_Weekly,
        Monthly,
        Quarterly
    }
}
