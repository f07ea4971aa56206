/*
 * Supplies a payroll viewer for the DMF database source whose members here return fixed values:
 * Init does nothing, liability is always zero, earnings are never found, and both flags are false.
 */
using System;
using Syvetix.GSUtils;
using System.Data.SqlClient;

namespace Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer
{
    partial class DMFPayrollViewer : IPayrollViewer
    {
        public DMFPayrollViewer()
        {
        }

        public void Init(string[] initArgs, IDeadlineTrackerInfo deadlineTrackerInfo)
        {

        }

        public PayrollSources PayrollViewerID
        {
            get { return PayrollSources.DMFDatabase; }
        }

        /// <summary>
        /// Every type, jurisdiction and date range yields a zero amount.
        /// </summary>
        public LiabilityAmount GetPaymentLiability(TypeJur pk, DateTime starting, DateTime ending)
        {
            return new LiabilityAmount(0);
        }

        public bool HasEarningsBetween(string jurisdiction, DateTime start, DateTime end)
        {
            return false;
        }

        public bool IsCombinedPALocal
        {
            get { return false; }
        }

        public bool IsBatchEFTPSBatchSubmitter
        {
            get { return false; }
        }
    }
}
