// Example: the caller's part of PaymentWorker. It makes a payroll, asks the worker of each
// tax for the payment schedule of some liabilities and prints the due dates with their reasons.
using System;
using System.Collections.Generic;
using Syvetix.GALVADOR.DeadlineCalculator;

namespace Syvetix.Examples
{
    static class Program
    {
        static readonly TimeZoneInfo Eastern = TimeZoneInfo.FindSystemTimeZoneById("America/New_York");

        static void Main()
        {
            // A small federal depositor: little withheld in the lookback period, so Monthly.
            TypeJur federal = new TypeJur("Withholding", "US");
            InMemoryPayrollViewer small = new InMemoryPayrollViewer(PayrollSources.GSCDataSource, "OH", FederalUSPaymentFrequencies.Monthly);
            small.Add(federal, new DateTime(2012, 9, 14), 4000);
            Print(small, federal, null, Liability(small, federal, 2014, 1, 10, 3200), Liability(small, federal, 2014, 1, 25, 3100));

            // A large one: $60,000 in the lookback period, so Semi-Weekly.
            InMemoryPayrollViewer large = new InMemoryPayrollViewer(PayrollSources.GSCDataSource, "OH", FederalUSPaymentFrequencies.Semi_Weekly);
            large.Add(federal, new DateTime(2012, 10, 5), 60000);
            Print(large, federal, null, Liability(large, federal, 2014, 7, 1, 9000));
            Print(large, federal, null, Liability(large, federal, 2014, 1, 20, 9500), Liability(large, federal, 2014, 1, 26, 9400));

            // A state: South Carolina, employer resident elsewhere.
            TypeJur sc = new TypeJur("Withholding", "US-SC");
            Print(small, sc, null, Liability(small, sc, 2014, 3, 30, 300));
            Print(small, sc, null, Liability(small, sc, 2014, 5, 16, 800));

            // Ohio cities: Ottawa Hills pays quarterly; Parma by the month's total.
            TypeJur ottawaHills = new TypeJur("Withholding", "US-OH-OttawaHillsCity");
            Print(small, ottawaHills, null, Liability(small, ottawaHills, 2014, 2, 14, 650));
            TypeJur parma = new TypeJur("Withholding", "US-OH-ParmaCity");
            Print(small, parma, null, Liability(small, parma, 2014, 8, 15, 240));
        }

        static PaymentLiabilityTransaction Liability(InMemoryPayrollViewer viewer, TypeJur tj, int year, int month, int day, decimal amount)
        {
            DateTime checkDate = new DateTime(year, month, day);
            viewer.Add(tj, checkDate, amount);
            return new PaymentLiabilityTransaction(tj, checkDate, amount, amount, amount * 10);
        }

        static void Print(InMemoryPayrollViewer viewer, TypeJur tj, string frequency, params PaymentLiabilityTransaction[] liabilities)
        {
            Console.WriteLine("== " + tj + " (" + tj.JurisdictionName + ")");
            PaymentWorker worker = PaymentWorker.GetPaymentWorker(tj, viewer);
            foreach (EPaymentDeadline deadline in worker.CreatePaymentSchedule(new List<PaymentLiabilityTransaction>(liabilities), frequency, tj, Eastern))
            {
                Console.WriteLine("  due " + deadline.DueDate.ToString("ddd yyyy-MM-dd HH:mm") + " ET: " + deadline.Amount.ToString("c"));
                foreach (TaxWithheldTransaction t in deadline.underlyingTransactions)
                {
                    Console.WriteLine("    check " + t.TransactionDate.ToString("ddd yyyy-MM-dd") + ", " + t.Frequency + ", period "
                        + t.ReportingPeriodStartDate.ToString("yyyy-MM-dd") + " to " + t.ReportingPeriodEndDate.ToString("yyyy-MM-dd"));
                    Console.WriteLine("      frequency: " + t.ExplanationFrequency);
                    Console.WriteLine("      due date: " + t.ExplanationDueDate);
                }
            }
        }
    }
}
