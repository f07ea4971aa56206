namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// A tax that is paid electronically (a reference-data row).
    /// </summary>
    public class EPayment
    {
        public string Type { get; set; }
        public string Jurisdiction { get; set; }
    }
}
