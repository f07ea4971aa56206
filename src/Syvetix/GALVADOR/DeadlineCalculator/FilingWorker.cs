using System;
using System.Collections.Generic;
using System.Reflection;
using Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// Base for the per-return filing workers. As with PaymentWorker, the subclasses are found by
    /// reflection and kept as one shared instance each; the viewer is replaced whenever a worker
    /// is fetched.
    /// </summary>
    public abstract class FilingWorker : DateGetter
    {
        private static List<FilingWorker> allFilingWorkers;

        protected IPayrollViewer payrollViewer;

        public abstract bool SupportsTJ(TypeJur tj);

        /// <summary>
        /// Works out the return after the one whose period ended on
        /// periodEndDateOfMostRecentFiling; null when the frequency or the return is unknown.
        /// </summary>
        protected abstract FilingWorkerCalculations GetFilingWorkerCalculations(TypeJur tj, string frequencyOfPaymentAssociatedWithThisFiling, DateTime periodEndDateOfMostRecentFiling, DateTime lastCheckDate);

        public override string ToString()
        {
            return this.GetType().ToString();
        }

        /// <summary>
        /// May return null when no worker supports the type and jurisdiction.
        /// </summary>
        public static FilingWorker GetFilingWorker(TypeJur tj, IPayrollViewer payrollViewer)
        {
            lock (typeof(FilingWorker))
            {
                if (allFilingWorkers == null)
                {
                    ReflectLoadFilingWorkers();
                }
            }

            foreach (FilingWorker fw in allFilingWorkers)
                if (fw.SupportsTJ(tj))
                {
                    fw.payrollViewer = payrollViewer;
                    return fw;
                }
            return null;
        }

        /// <summary>
        /// The next return of the type and jurisdiction after the most recent one filed.
        /// </summary>
        public FilingWorkerCalculations GetNextFiling(TypeJur tj, string frequencyOfPaymentAssociatedWithThisFiling, DateTime periodEndDateOfMostRecentFiling, DateTime lastCheckDate)
        {
            return GetFilingWorkerCalculations(tj, frequencyOfPaymentAssociatedWithThisFiling, periodEndDateOfMostRecentFiling, lastCheckDate);
        }

        public static void ReflectLoadFilingWorkers()
        {
            allFilingWorkers = new List<FilingWorker>();

            foreach (Type t in Assembly.GetExecutingAssembly().GetTypes())
            {
                if (t.IsSubclassOf(typeof(FilingWorker)))
                {
                    allFilingWorkers.Add((FilingWorker)t.Assembly.CreateInstance(t.FullName));
                }
            }
        }
    }
}
