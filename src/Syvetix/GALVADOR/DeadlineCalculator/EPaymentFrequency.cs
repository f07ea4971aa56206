namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// A payment frequency of a tax and how a due date on a holiday, a Saturday or a Sunday
    /// moves: "Next", "Previous", or anything else for not at all (a reference-data row).
    /// </summary>
    public class EPaymentFrequency
    {
        public string Type { get; set; }
        public string Jurisdiction { get; set; }
        public string Frequency { get; set; }
        public string DueHolidayAdjustment { get; set; }
        public string DueSaturdayAdjustment { get; set; }
        public string DueSundayAdjustment { get; set; }
    }
}
