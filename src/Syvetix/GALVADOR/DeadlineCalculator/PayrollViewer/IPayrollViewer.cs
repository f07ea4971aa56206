using System;
using System.Collections.Generic;

namespace Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer
{
    /// <summary>
    /// The payroll history a worker reads: liabilities per type and jurisdiction and a few company
    /// facts. The caller of the deadline calculator hands one in. Ranges are half-open: from the
    /// start date up to, not including, the end date.
    /// </summary>
    public interface IPayrollViewer
    {
        PayrollSources PayrollViewerID { get; }
        bool IsCombinedPALocal { get; }
        bool IsBatchEFTPSBatchSubmitter { get; }

        void Init(string[] initArgs, IDeadlineTrackerInfo deadlineTrackerInfo);
        LiabilityAmount GetPaymentLiability(TypeJur pk, DateTime starting, DateTime ending);
        List<BasicLiability> GetPaymentLiabilitiesGroupedByDate(TypeJur pk, DateTime starting, DateTime ending);
        bool HasEverHadOverXLiabilityInAPayroll(TypeJur pk, decimal xLiability, DateTime minimumTransactionDate);
        bool HasEarningsBetween(string jurisdiction, DateTime start, DateTime end);
        DateTime GetFirstDateCompanyAccruedLiability(TypeJur pk);
        DateTime GetLatestDateCompanyAccruedLiability(TypeJur pk);
        string GetCorporateStateOrProvinceOfResidency();
        FederalUSPaymentFrequencies GetFederalUSPaymentFrequency();
        decimal GetFederalUSNextDueAmount();
    }
}
