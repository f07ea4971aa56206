using System;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// One liability on its way through a payment worker: the input values, then the frequency,
    /// due date, reporting period and the explanations the worker writes into it.
    /// </summary>
    public class TaxWithheldTransaction : ICloneable
    {
        public TypeJur TJ;
        public decimal Amount;
        public DateTime TransactionDate;
        public decimal Balance;
        public decimal TaxBase;
        public bool SpecialLiabilityIndicator;
        public string SpecialLiabilityInfo;

        public string Frequency;
        public string ExplanationFrequency;
        public DateTime DueDate;
        public string ExplanationDueDate;
        public string ExplanationDueDateToSyvetix;
        public DateTime ReportingPeriodStartDate;
        public DateTime ReportingPeriodEndDate;
        public string Warning;

        public TaxWithheldTransaction(TypeJur tj, decimal amount, DateTime transactionDate, decimal balance, decimal taxBase, bool specialLiabilityIndicator, string specialLiabilityInfo)
        {
            TJ = tj;
            Amount = amount;
            TransactionDate = transactionDate;
            Balance = balance;
            TaxBase = taxBase;
            SpecialLiabilityIndicator = specialLiabilityIndicator;
            SpecialLiabilityInfo = specialLiabilityInfo;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
