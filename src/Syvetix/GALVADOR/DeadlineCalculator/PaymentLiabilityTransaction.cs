/*
 * Holds one payment liability record as plain public fields: the type-jurisdiction key, check
 * date, amount, balance and tax base, plus an optional special-liability flag and note.
 */
using System;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    public class PaymentLiabilityTransaction
    {
        public TypeJur PK;
        public DateTime CheckDate;
        public decimal Amount;
        public decimal Balance;
        public decimal TaxBase;
        public bool SpecialLiabilityIndicator;
        public string SpecialLiabilityInfo;

        /// <summary>
        /// The two special-liability arguments are optional, so callers that omit them get false
        /// and null.
        /// </summary>
        public PaymentLiabilityTransaction(TypeJur pk, DateTime checkDate, decimal amount, decimal balance, decimal taxBase, 
                                            bool specialLiabilityIndicator = false, string specialLiabilityInfo = null)
        {
            this.PK = pk;
            this.CheckDate = checkDate;
            this.Amount = amount;
            this.Balance = balance;
            this.TaxBase = taxBase;
            this.SpecialLiabilityIndicator = specialLiabilityIndicator;
            this.SpecialLiabilityInfo = specialLiabilityInfo;
        }
    }
}
