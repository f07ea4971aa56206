// Example: the caller's part of FilingWorker. For each return it names the period of the
// last one filed and prints the next return's period and due date.
using System;
using Syvetix.GALVADOR.DeadlineCalculator;

namespace Syvetix.Examples
{
    static class Program
    {
        static void Main()
        {
            // The viewer holds payroll data in memory, built with the GSC source, state NC and a
            // monthly federal payment frequency. Each Add records a dated amount for one tax type
            // and jurisdiction.
            InMemoryPayrollViewer viewer = new InMemoryPayrollViewer(PayrollSources.GSCDataSource, "NC", FederalUSPaymentFrequencies.Monthly);
            TypeJur nc = new TypeJur("Withholding", "US-NC");
            TypeJur grandRapids = new TypeJur("Withholding", "US-MI-GrandRapids");
            viewer.Add(new TypeJur("945", "US"), new DateTime(2014, 6, 13), 1200);
            viewer.Add(nc, new DateTime(2014, 2, 28), 900);
            viewer.Add(nc, new DateTime(2014, 3, 14), 950);
            viewer.Add(grandRapids, new DateTime(2014, 4, 11), 120);

            // The two federal returns pass a null payment frequency, which Print shows as a dash.
            // The NC lines vary the frequency and the end of the last filed period, so their next
            // periods differ.
            Print(viewer, new TypeJur("945", "US"), null, new DateTime(2013, 12, 31));
            Print(viewer, new TypeJur("1099-MISC", "US"), null, new DateTime(2013, 12, 31));
            Print(viewer, nc, "Quarterly", new DateTime(2013, 12, 31));
            Print(viewer, nc, "Semi-Weekly", new DateTime(2014, 3, 31));
            Print(viewer, nc, "Monthly", new DateTime(2014, 2, 28));
            Print(viewer, nc, "Monthly", new DateTime(2014, 11, 30));
            Print(viewer, grandRapids, "Quarterly", new DateTime(2014, 3, 31));
        }

        static void Print(InMemoryPayrollViewer viewer, TypeJur tj, string paymentFrequency, DateTime lastFiledPeriodEnd)
        {
            // GetFilingWorker picks a worker for the tax type and jurisdiction from the viewer.
            // GetNextFiling then gives the filing that follows the period ending on
            // lastFiledPeriodEnd, with DateTime.MinValue passed as its last argument.
            FilingWorkerCalculations next = FilingWorker.GetFilingWorker(tj, viewer).GetNextFiling(tj, paymentFrequency, lastFiledPeriodEnd, DateTime.MinValue);
            Console.WriteLine(tj + " (" + tj.JurisdictionName + "), paid " + (paymentFrequency ?? "-") + ", last filed through " + lastFiledPeriodEnd.ToString("yyyy-MM-dd") + ":");
            Console.WriteLine("  next: " + next.TJ + " " + next.FilingFrequency + " " + next.ReportingPeriodName + ", period "
                + next.ReportingPeriodStart.ToString("yyyy-MM-dd") + " to " + next.ReportingPeriodEnd.ToString("yyyy-MM-dd")
                + ", due " + next.FilingDueDateUTC.ToString("ddd yyyy-MM-dd"));
        }
    }
}
