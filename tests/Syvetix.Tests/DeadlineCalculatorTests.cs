/*
 * Checks the deadline calculator. Most tests record check dates in an in-memory payroll viewer,
 * turn each one into a matching liability, and ask the payment worker for a schedule. They then
 * check due dates in UTC and in Eastern time, the frequency chosen, the reporting periods and the
 * explanation texts. The last two tests ask the filing worker for the next return and build weekly
 * and semi-weekly period lists directly. Each test creates its own viewers, so amounts added in
 * one test never reach another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.Examples;
using Syvetix.GALVADOR;
using Syvetix.GALVADOR.DeadlineCalculator;
using Xunit;

namespace Syvetix.Tests
{
    /// <summary>
    /// The deadline calculator: payment due dates, filing due dates, deposit periods,
    /// and the rules they rest on.
    /// </summary>
    public class DeadlineCalculatorTests
    {
        static readonly TypeJur Federal = new TypeJur("Withholding", "US");
        /// <summary>
        /// Due times are asserted both ways. 11:00 Eastern is 16:00 UTC under standard time (UTC−5,
        /// as in February) and 15:00 UTC under daylight time (UTC−4, as in July).
        /// </summary>
        static readonly TimeZoneInfo Eastern = TimeZoneInfo.FindSystemTimeZoneById("America/New_York");

        /// <summary>
        /// Each check date goes into the viewer as payroll history the worker can consult, and also
        /// becomes a 5000 liability. A frequency of null, empty or "Unsure" leaves the worker to
        /// estimate it, while a federal "Weekly" makes it throw.
        /// </summary>
        static PaymentSchedule Schedule(InMemoryPayrollViewer viewer, TypeJur tj, string frequency, params DateTime[] checkDates)
        {
            var liabilities = new List<PaymentLiabilityTransaction>();
            foreach (DateTime checkDate in checkDates)
            {
                viewer.Add(tj, checkDate, 5000);
                liabilities.Add(new PaymentLiabilityTransaction(tj, checkDate, 5000, 5000, 50000));
            }
            return PaymentWorker.GetPaymentWorker(tj, viewer).CreatePaymentSchedule(liabilities, frequency, tj, Eastern);
        }

        /// <summary>
        /// The source changes the result: with DMFDatabase instead of the default GSCDataSource,
        /// the same month's payment is due one banking day sooner.
        /// </summary>
        static InMemoryPayrollViewer Viewer(PayrollSources source = PayrollSources.GSCDataSource)
        {
            return new InMemoryPayrollViewer(source, "OH", FederalUSPaymentFrequencies.Monthly);
        }

        [Fact]
        public void FederalMonthlyPaymentIsDueThe15thMovedPastWeekendAndHoliday()
        {
            // Jan 2014 checks are due Sat Feb 15; Sun 16 and Mon 17 (Presidents' Day) follow.
            PaymentSchedule schedule = Schedule(Viewer(), Federal, null, new DateTime(2014, 1, 10), new DateTime(2014, 1, 25));

            // Both January checks fall in the one monthly period, so they merge into a single
            // deadline of 2 × 5000 = 10000.
            EPaymentDeadline deadline = Assert.Single(schedule);
            Assert.Equal(new DateTime(2014, 2, 18, 16, 0, 0), deadline.DueDateUTC);
            Assert.Equal(new DateTime(2014, 2, 18, 11, 0, 0), deadline.DueDate);
            Assert.Equal(10000m, deadline.Amount);
            Assert.All(deadline.underlyingTransactions, t => Assert.Equal("Monthly", t.Frequency));
            Assert.Contains("holiday", deadline.underlyingTransactions[0].ExplanationDueDate);
            Assert.Contains("weekend", deadline.underlyingTransactions[0].ExplanationDueDate);

            // A batch submitter's is due the banking day before: August's Mon Sep 15 gives Fri Sep 12.
            PaymentSchedule batch = Schedule(new BatchSubmitterViewer(), Federal, null, new DateTime(2014, 8, 8));
            Assert.Equal(new DateTime(2014, 9, 12, 11, 0, 0), batch[0].DueDate);
        }

        /// <summary>The payroll viewer of a company that deposits through an EFTPS batch provider.</summary>
        class BatchSubmitterViewer : InMemoryPayrollViewer, Syvetix.GALVADOR.DeadlineCalculator.PayrollViewer.IPayrollViewer
        {
            public BatchSubmitterViewer() : base(PayrollSources.GSCDataSource, "OH", FederalUSPaymentFrequencies.Monthly) { }
            /// <summary>
            /// Because the class lists IPayrollViewer again, the interface's member maps to this
            /// hiding property. Code that reads it through the interface therefore gets true even
            /// if the base property is not virtual.
            /// </summary>
            public new bool IsBatchEFTPSBatchSubmitter { get { return true; } }
        }

        [Fact]
        public void PaymentToSyvetixIsDueTheBankingDayBeforeAt11Eastern()
        {
            PaymentSchedule schedule = Schedule(Viewer(PayrollSources.DMFDatabase), Federal, "Monthly", new DateTime(2014, 1, 10));

            // Tue Feb 18 less one banking day, past Presidents' Day and the weekend.
            Assert.Equal(new DateTime(2014, 2, 14, 16, 0, 0), schedule[0].DueDateUTC);
            Assert.NotNull(schedule[0].underlyingTransactions[0].ExplanationDueDateToSyvetix);
        }

        [Fact]
        public void FederalFrequencyIsEstimatedFromTheLookbackPeriod()
        {
            // The lookback period of 2014 runs from Jul 1 2012 up to, not including, Jul 1 2013.
            InMemoryPayrollViewer large = Viewer();
            // $60,000 on Jul 1 2012 lies inside the lookback period and makes the payer
            // semi-weekly. The 5000 check that Schedule adds on Jul 1 2014 lies outside that
            // period.
            large.Add(Federal, new DateTime(2012, 7, 1), 60000);
            PaymentSchedule semiWeekly = Schedule(large, Federal, "", new DateTime(2014, 7, 1));
            Assert.Equal("Semi-Weekly", semiWeekly[0].underlyingTransactions[0].Frequency);
            // Tue Jul 1 is due Fri Jul 4, a holiday, so Mon Jul 7; its period is clipped to July.
            Assert.Equal(new DateTime(2014, 7, 7, 15, 0, 0), semiWeekly[0].DueDateUTC);
            Assert.Equal(new DateTime(2014, 7, 1), semiWeekly[0].underlyingTransactions[0].ReportingPeriodStartDate);

            InMemoryPayrollViewer small = Viewer();
            // Jul 1 2013 is the first day after the lookback period, so this payroll does not
            // count and the estimate stays monthly.
            small.Add(Federal, new DateTime(2013, 7, 1), 60000);
            Assert.Equal("Monthly", Schedule(small, Federal, "Unsure", new DateTime(2014, 7, 1))[0].underlyingTransactions[0].Frequency);

            InMemoryPayrollViewer once = Viewer();
            // A single $100,000 payroll years earlier makes the payer semi-weekly even though the
            // lookback period holds only 1000.
            once.Add(Federal, new DateTime(2005, 3, 4), 100000);
            once.Add(Federal, new DateTime(2012, 9, 14), 1000);
            Assert.Equal("Semi-Weekly", Schedule(once, Federal, null, new DateTime(2014, 7, 1))[0].underlyingTransactions[0].Frequency);
            // Nothing in the lookback period, but that payroll over $100,000 long before.
            InMemoryPayrollViewer onceOnly = Viewer();
            onceOnly.Add(Federal, new DateTime(2005, 3, 4), 100000);
            Assert.Equal("Semi-Weekly", Schedule(onceOnly, Federal, null, new DateTime(2014, 7, 1))[0].underlyingTransactions[0].Frequency);

            // Assert.Throws matches the exact type, so the worker must throw System.Exception
            // itself, not a subclass.
            Assert.Throws<Exception>(() => Schedule(Viewer(), Federal, "Weekly", new DateTime(2014, 7, 1)));
        }

        [Fact]
        public void OverOneHundredThousandIsDueTheNextBankingDay()
        {
            // A monthly depositor's $120,000 payroll on the month's last day, Fri Jan 31.
            InMemoryPayrollViewer viewer = Viewer();
            // Schedule adds its own 5000 on this same date, so the day's payroll is 115000 + 5000
            // = 120000.
            viewer.Add(Federal, new DateTime(2014, 1, 31), 115000);
            PaymentSchedule schedule = Schedule(viewer, Federal, "Monthly", new DateTime(2014, 1, 31));

            Assert.Equal(new DateTime(2014, 2, 3, 16, 0, 0), schedule[0].DueDateUTC);
            Assert.Contains("next-day", schedule[0].underlyingTransactions[0].ExplanationDueDate);
        }

        [Fact]
        public void QuarterlyPaymentIsDueTheLastDayOfTheMonthAfterTheQuarter()
        {
            TypeJur ottawaHills = new TypeJur("Withholding", "US-OH-OttawaHillsCity");
            // A February check and a November check fall in different quarters, so they give two
            // deadlines, the first quarter's one first.
            PaymentSchedule schedule = Schedule(Viewer(), ottawaHills, null, new DateTime(2014, 2, 14), new DateTime(2014, 11, 14));

            Assert.Equal(new[] { "Quarterly", "Quarterly" }, schedule.Select(d => d.underlyingTransactions[0].Frequency));
            Assert.Equal(new DateTime(2014, 4, 30, 15, 0, 0), schedule[0].DueDateUTC);
            Assert.Equal(new DateTime(2014, 3, 31), schedule[0].underlyingTransactions[0].ReportingPeriodEndDate);
            // Sat Jan 31 2015 moves to Mon Feb 2.
            Assert.Equal(new DateTime(2015, 2, 2, 16, 0, 0), schedule[1].DueDateUTC);
            Assert.Equal(new DateTime(2014, 10, 1), schedule[1].underlyingTransactions[0].ReportingPeriodStartDate);
        }

        [Fact]
        public void NextFilingOfAReturn()
        {
            TypeJur nc = new TypeJur("Withholding", "US-NC");
            InMemoryPayrollViewer viewer = Viewer();
            // This March liability is why a filing through Feb 28 returns the first quarter again
            // below.
            viewer.Add(nc, new DateTime(2014, 3, 14), 950);
            FilingWorker worker = FilingWorker.GetFilingWorker(nc, viewer);

            // A semi-weekly payer that last filed through Dec 31 2013 next files 2014's first
            // quarter, due Apr 30. Filing due dates carry no time of day.
            FilingWorkerCalculations quarterly = worker.GetNextFiling(nc, "Semi-Weekly", new DateTime(2013, 12, 31), DateTime.MinValue);
            Assert.Equal(new DateTime(2014, 1, 1), quarterly.ReportingPeriodStart);
            Assert.Equal(new DateTime(2014, 4, 30), quarterly.FilingDueDateUTC);
            Assert.Equal("1st Quarter 2014", quarterly.ReportingPeriodName);

            // A filing through Feb 28 with March liability left in the quarter files Q1 again.
            Assert.Equal(new DateTime(2014, 1, 1), worker.GetNextFiling(nc, "Quarterly", new DateTime(2014, 2, 28), DateTime.MinValue).ReportingPeriodStart);
            Assert.Equal(new DateTime(2015, 1, 31), worker.GetNextFiling(nc, "Monthly", new DateTime(2014, 11, 30), DateTime.MinValue).FilingDueDateUTC);
            Assert.Null(worker.GetNextFiling(nc, "Annual", new DateTime(2013, 12, 31), DateTime.MinValue));

            TypeJur form945 = new TypeJur("945", "US");
            Assert.Equal(new DateTime(2015, 1, 31), FilingWorker.GetFilingWorker(form945, viewer).GetNextFiling(form945, null, new DateTime(2013, 12, 31), DateTime.MinValue).FilingDueDateUTC);

            // No 1099-MISC filed yet: this calendar year's return.
            TypeJur misc = new TypeJur("1099-MISC", "US");
            // A last filing of DateTime.MinValue gives the current calendar year, so these
            // expectations follow DateTime.Now.
            FilingWorkerCalculations first1099 = FilingWorker.GetFilingWorker(misc, viewer).GetNextFiling(misc, null, DateTime.MinValue, DateTime.MinValue);
            Assert.Equal(new DateTime(DateTime.Now.Year, 1, 1), first1099.ReportingPeriodStart);
            Assert.Equal(new DateTime(DateTime.Now.Year + 1, 3, 31), first1099.FilingDueDateUTC);
        }

        [Fact]
        public void WeeklyAndSemiWeeklyPeriodsOfAQuarter()
        {
            DateTime start = new DateTime(2014, 1, 1), end = new DateTime(2014, 3, 31);
            // Weekly periods run Sunday to Saturday. Wed Jan 1 to Sat Jan 4, twelve full weeks
            // from Jan 5 to Mar 29, then Mar 30 to 31 give 14.
            List<DatePeriod> weekly = new WeeklySchedule("US-NJ", start, end).Periods;
            List<DatePeriod> semiWeekly = new SemiWeeklySchedule("US-PA", start, end).Periods;

            Assert.Equal(14, weekly.Count);
            Assert.Equal(new DateTime(2014, 1, 4, 23, 59, 59), weekly[0].End);
            // Wed Jan 1 is a start day: the first period runs to Friday.
            Assert.Equal(26, semiWeekly.Count);
            Assert.Equal(start, semiWeekly[0].Start);
            Assert.Equal(new DateTime(2014, 1, 3, 23, 59, 59), semiWeekly[0].End);
            Assert.Equal(new DateTime(2014, 3, 31, 23, 59, 59), semiWeekly.Last().End);
            // Zip pairs each period from the second on with the one before it. Every start must
            // fall one second after the previous end, leaving no gaps or overlaps.
            Assert.All(semiWeekly.Skip(1).Zip(semiWeekly, (p, previous) => p.Start == previous.End.AddSeconds(1)), Assert.True);
        }
    }
}
