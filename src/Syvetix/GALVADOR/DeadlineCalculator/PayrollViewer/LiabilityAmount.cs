/*
 * Wraps a decimal liability with a culture so it formats as currency, defaulting to en-US, and
 * converts implicitly to string or decimal.
 */
using System.Globalization;

namespace Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer
{
    public class LiabilityAmount
    {
        public decimal Amount;
        public CultureInfo CurrencyCulture;

        public override string ToString()
        {
            return Amount.ToString("c", CurrencyCulture);
        }
        
        public LiabilityAmount()
        {
            CurrencyCulture = new CultureInfo("en-US");
        }

        public LiabilityAmount(decimal amount)
            : this()
        {
            this.Amount = amount;
        }

        /// <summary>
        /// A null LiabilityAmount makes either conversion throw NullReferenceException.
        /// </summary>
        public static implicit operator string(LiabilityAmount la)
        {
            return la.ToString();
        }

        public static implicit operator decimal(LiabilityAmount la)
        {
            return la.Amount;
        }
    }
}
