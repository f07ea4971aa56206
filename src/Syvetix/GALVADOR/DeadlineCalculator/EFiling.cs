using System;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// A return filed electronically (a reference-data row). OnlyNeededIfPaymentFrequencyIs is
    /// "any" or the payment frequencies, comma separated, whose payers file it.
    /// </summary>
    public class EFiling
    {
        public string Type { get; set; }
        public string Jurisdiction { get; set; }
        public string DefaultFrequency { get; set; }
        public string OnlyNeededIfPaymentFrequencyIs { get; set; }
        public DateTime? StateDueDate { get; set; }
    }
}
