using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer
{
    /// <summary>
    /// The liability-history half of the DMF viewer. Like the other half it reads nothing: it
    /// reports no history and a Monthly federal depositor.
    /// </summary>
    partial class DMFPayrollViewer
    {
        public List<BasicLiability> GetPaymentLiabilitiesGroupedByDate(TypeJur pk, DateTime starting, DateTime ending)
        {
            return new List<BasicLiability>();
        }

        public bool HasEverHadOverXLiabilityInAPayroll(TypeJur pk, decimal xLiability, DateTime minimumTransactionDate)
        {
            return false;
        }

        public DateTime GetFirstDateCompanyAccruedLiability(TypeJur pk)
        {
            return DateTime.MinValue;
        }

        public DateTime GetLatestDateCompanyAccruedLiability(TypeJur pk)
        {
            return DateTime.MinValue;
        }

        public string GetCorporateStateOrProvinceOfResidency()
        {
            return null;
        }

        public FederalUSPaymentFrequencies GetFederalUSPaymentFrequency()
        {
            return FederalUSPaymentFrequencies.Monthly;
        }

        public decimal GetFederalUSNextDueAmount()
        {
            return 0;
        }
    }
}
