using System;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// The next return a filing worker works out: its period, name, frequency and due date.
    /// </summary>
    public class FilingWorkerCalculations
    {
        public TypeJur TJ { get; set; }
        public DateTime ReportingPeriodStart { get; set; }
        public DateTime ReportingPeriodEnd { get; set; }
        public DateTime FilingDueDateUTC { get; set; }
        public string FilingFrequency { get; set; }
        public string ReportingPeriodName { get; set; }
    }
}
