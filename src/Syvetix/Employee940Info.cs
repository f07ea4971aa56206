/*
 * Groups reader rows by employee into one object per employee, storing each quarter's FICA wages
 * and the year-end total, then balances the quarters so they add up to the year-end amount.
 * Fill940Employees reads rows in order and starts a new object whenever the trimmed EmployeeId
 * changes, so each employee's rows must be adjacent. A finished employee is passed to Balance just
 * before it is added to the list. Balance fills or adjusts only the quarters up to the quarter in
 * which the employee ended, and that quarter is taken from the employee's first row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using Syvetix.GSUtils;

namespace Syvetix
{
    public class Employee940Info
    {
        /// <summary>
        /// 0 means all four quarters are counted, and it stays 0 when the end date falls outside
        /// the report year or in October through December; a value of 1 to 3 limits balancing to
        /// quarters 1 through that value.
        /// </summary>
        private int employeeEndQuarter;
        private string employeeId;
        private decimal qtr1FICA;
        private decimal qtr2FICA;
        private decimal qtr3FICA;
        private decimal qtr4FICA;
        /// <summary>
        /// Taken only from a quarter 4 row, so it stays 0 when an employee has none.
        /// </summary>
        private decimal yearEndFICA;
        private decimal carryOverAmount;

        public Employee940Info()
        {
            // An empty id marks an object that never received a row.
            this.employeeId = "";
            this.qtr1FICA = 0.00M;
            this.qtr2FICA = 0.00M;
            this.qtr3FICA = 0.00M;
            this.qtr4FICA = 0.00M;
            this.yearEndFICA = 0.00M;
            this.carryOverAmount = 0.00M;
            this.employeeEndQuarter = 0;
        }

        /// <summary>
        /// Returns the employees in reader order; a read error is logged and ends the loop, and the
        /// employee in progress is still balanced and returned with the rest.
        /// </summary>
        public static List<Employee940Info> Fill940Employees(GSSqlDataReader sdr)
        {
            Logger.WriteToLog("Filling 940 Employees");
            string employeeId = "";
            string prevEmployeeId = "";
            List<Employee940Info> employeeList = new List<Employee940Info>();
            // Placeholder with an empty id; it is replaced at the first row, and if no row is read
            // the empty id keeps it out of the result.
            Employee940Info employeeInfo = new Employee940Info();
            // Keeps the placeholder from being balanced and added when the first id change is
            // seen.
            bool firstEE = true;
            try
            {
                while (sdr.Read())//We have all the 940's for X period of time
                {
                    // Trimmed so ids that differ only by padding fall into one group.
                    employeeId = sdr.GetString("EmployeeId").Trim();
                    if (employeeId != prevEmployeeId)
                    {
                        Logger.WriteToLog("curEE not prevEE");
                        if (!firstEE)
                        {
                            // The previous employee is complete once the id changes, so it is
                            // balanced before being stored.
                            Balance(employeeInfo);
                            employeeList.Add(employeeInfo);
                        }
                        else
                        {
                            Logger.WriteToLog("First 940 EE");
                            firstEE = false;
                        }
                        // A fresh object starts every FICA slot at 0, which Balance later treats
                        // as an empty quarter.
                        employeeInfo = new Employee940Info();
                        Logger.WriteToLog("Setting EE940 to EE: " + employeeId);
                        employeeInfo.employeeId = employeeId;
                        // The end date and report year are read only on an employee's first row;
                        // e.g. an end date in May of the report year gives end quarter 2, and one
                        // in November leaves 0.
                        DateTime employeeEndDate = sdr.GetDate("EmployeeEndDate");
                        if (employeeEndDate.Year == sdr.GetInt("RptYr"))
                        {
                            if (employeeEndDate.Month < 4)
                            {
                                employeeInfo.employeeEndQuarter = 1;
                            }
                            else if (employeeEndDate.Month < 7)
                            {
                                employeeInfo.employeeEndQuarter = 2;
                            }
                            else if (employeeEndDate.Month < 10)
                            {
                                employeeInfo.employeeEndQuarter = 3;
                            }
                        }
                    }
                    // Each row fills one quarter slot; a later row for the same employee and
                    // quarter overwrites the earlier value, and a quarter outside 1 to 4 is
                    // ignored.
                    switch (sdr.GetInt("RptQtr"))
                    {
                        case 1:
                            employeeInfo.qtr1FICA = sdr.GetDecimal("QTDFICAWages");
                            break;
                        case 2:
                            employeeInfo.qtr2FICA = sdr.GetDecimal("QTDFICAWages");
                            break;
                        case 3:
                            employeeInfo.qtr3FICA = sdr.GetDecimal("QTDFICAWages");
                            break;
                        case 4:
                            employeeInfo.qtr4FICA = sdr.GetDecimal("QTDFICAWages");
                            employeeInfo.yearEndFICA = sdr.GetDecimal("YTDFICAWages");
                            break;

                    }
                    // Remembered so the next row can tell whether it starts a new employee.
                    prevEmployeeId = employeeId;
                }
            }
            catch (Exception e)
            {
                Logger.WriteToLog("Error while filling 940 EEs", e);
            }
            // The final employee is balanced and saved here, like the others.
            if (employeeInfo.EmployeeId != "")
            {
                Balance(employeeInfo);
                employeeList.Add(employeeInfo);
            }
            return employeeList;
        }

        /// <summary>
        /// Balances an employee's quarterly FICA wages to the year-end amount.
        /// </summary>
        private static void Balance(Employee940Info employeeInfo)
        {
            // Nothing changes when the four quarters already add up to the year-end amount.
            if (employeeInfo.QtrFICASum != employeeInfo.YearEndFICA)
            {
                Logger.WriteToLog("QSUM != Year");
                //GET THE LIST OF QUARTERS THAT ARE EMPTY
                List<int> emptyQTRS = new List<int>();
                // Only quarters up to the end quarter are checked for zero, so quarter 4 is a
                // candidate only when the end quarter is 0.
                switch (employeeInfo.employeeEndQuarter)
                {
                    case 0:
                        if (employeeInfo.qtr1FICA == 0.00M)
                        {
                            emptyQTRS.Add(1);
                        }
                        if (employeeInfo.qtr2FICA == 0.00M)
                        {
                            emptyQTRS.Add(2);
                        }
                        if (employeeInfo.qtr3FICA == 0.00M)
                        {
                            emptyQTRS.Add(3);
                        }
                        if (employeeInfo.qtr4FICA == 0.00M)
                        {
                            emptyQTRS.Add(4);
                        }
                        break;
                    case 1:
                        if (employeeInfo.qtr1FICA == 0.00M)
                        {
                            emptyQTRS.Add(1);
                        }
                        break;
                    case 2:
                        if (employeeInfo.qtr1FICA == 0.00M)
                        {
                            emptyQTRS.Add(1);
                        }
                        if (employeeInfo.qtr2FICA == 0.00M)
                        {
                            emptyQTRS.Add(2);
                        }
                        break;
                    case 3:
                        if (employeeInfo.qtr1FICA == 0.00M)
                        {
                            emptyQTRS.Add(1);
                        }
                        if (employeeInfo.qtr2FICA == 0.00M)
                        {
                            emptyQTRS.Add(2);
                        }
                        if (employeeInfo.qtr3FICA == 0.00M)
                        {
                            emptyQTRS.Add(3);
                        }
                        break;
                }
                // Positive means the quarters fall short of the year-end total; with no quarter 4
                // row the year-end amount is 0, so the difference is minus the quarter sum.
                decimal differenceAmount = employeeInfo.YearEndFICA - employeeInfo.QtrFICASum;
                if (differenceAmount > 0.00M)
                {
                    if (emptyQTRS.Count > 0)
                    {
                        // The shortfall is split evenly into the zero quarters; e.g. year-end
                        // 10000 with quarters 3000, 3000, 0, 0 and end quarter 0 gives a
                        // difference of 4000 and sets quarters 3 and 4 to 2000 each. Assigning
                        // instead of adding gives the same result here because those quarters are
                        // 0.
                        decimal dividedDifference = (decimal)(differenceAmount / (decimal)emptyQTRS.Count);
                        foreach (int i in emptyQTRS)
                        {
                            switch (i)
                            {
                                case 1:
                                    employeeInfo.qtr1FICA = dividedDifference;
                                    break;
                                case 2:
                                    employeeInfo.qtr2FICA = dividedDifference;
                                    break;
                                case 3:
                                    employeeInfo.qtr3FICA = dividedDifference;
                                    break;
                                case 4:
                                    employeeInfo.qtr4FICA = dividedDifference;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // No active quarter is zero, so the shortfall is added evenly across the
                        // active quarters; e.g. end quarter 2 and a difference of 600 adds 300 to
                        // quarters 1 and 2.
                        switch (employeeInfo.employeeEndQuarter)
                        {
                            case 0:
                                // Each of the four quarters gets a quarter of the shortfall; e.g.
                                // 400 adds 100 to each.
                                employeeInfo.qtr1FICA += (differenceAmount / 4);
                                employeeInfo.qtr2FICA += (differenceAmount / 4);
                                employeeInfo.qtr3FICA += (differenceAmount / 4);
                                employeeInfo.qtr4FICA += (differenceAmount / 4);

                                break;
                            case 1:
                                employeeInfo.qtr1FICA += differenceAmount;
                                break;
                            case 2:
                                employeeInfo.qtr1FICA += (differenceAmount / 2);
                                employeeInfo.qtr2FICA += (differenceAmount / 2);
                                break;
                            case 3:
                                employeeInfo.qtr1FICA += (differenceAmount / 3);
                                employeeInfo.qtr2FICA += (differenceAmount / 3);
                                employeeInfo.qtr3FICA += (differenceAmount / 3);
                                break;
                        }
                    }
                }
                else
                {
                    // End quarter 0 stands for a full year of four quarters.
                    int activeQuarters = employeeInfo.employeeEndQuarter == 0 ? 4 : employeeInfo.employeeEndQuarter;
                    if (emptyQTRS.Count > 0)
                    {
                        // An excess is taken evenly from the non-empty quarters the
                        // employee was active in; e.g. -300 with one empty quarter of
                        // four lowers the other three by 100 each.
                        decimal dividedDifference = (decimal)(differenceAmount / (decimal)(activeQuarters - emptyQTRS.Count));
                        // Quarters after the end quarter are left untouched even if they hold
                        // wages.
                        for (int i = 1; i <= activeQuarters; i++)
                        {
                            if (!emptyQTRS.Contains(i))
                            {
                                switch (i)
                                {
                                    case 1:
                                        employeeInfo.qtr1FICA += dividedDifference;
                                        break;
                                    case 2:
                                        employeeInfo.qtr2FICA += dividedDifference;
                                        break;
                                    case 3:
                                        employeeInfo.qtr3FICA += dividedDifference;
                                        break;
                                    case 4:
                                        employeeInfo.qtr4FICA += dividedDifference;
                                        break;
                                }
                            }
                        }

                    }
                    else
                    {
                        // Reached only when no counted quarter is zero, so the
                        // quarters the employee was active in share the excess equally.
                        decimal equalAmount = differenceAmount / activeQuarters;
                        employeeInfo.qtr1FICA += equalAmount;
                        // The checks stop at the active count, so e.g. end quarter 2 with a
                        // difference of -200 lowers quarters 1 and 2 by 100 each.
                        if (activeQuarters > 1) employeeInfo.qtr2FICA += equalAmount;
                        if (activeQuarters > 2) employeeInfo.qtr3FICA += equalAmount;
                        if (activeQuarters > 3) employeeInfo.qtr4FICA += equalAmount;
                    }
                }
            }
        }

        public string EmployeeId
        {
            get
            {
                return employeeId;
            }
            set
            {
                employeeId = value;
            }
        }

        public decimal Qtr1FICA
        {
            get
            {
                return qtr1FICA;
            }
            set
            {
                qtr1FICA = value;
            }
        }

        public decimal Qtr2FICA
        {
            get
            {
                return qtr2FICA;
            }
            set
            {
                qtr2FICA = value;
            }
        }

        public decimal Qtr3FICA
        {
            get
            {
                return qtr3FICA;
            }
            set
            {
                qtr3FICA = value;
            }
        }

        public decimal Qtr4FICA
        {
            get
            {
                return qtr4FICA;
            }
            set
            {
                qtr4FICA = value;
            }
        }

        public decimal YearEndFICA
        {
            get
            {
                return yearEndFICA;
            }
            set
            {
                yearEndFICA = value;
            }
        }

        /// <summary>
        /// Sums all four quarters whatever the end quarter, so wages in a quarter after the end
        /// quarter count toward the comparison in Balance but are never adjusted.
        /// </summary>
        public decimal QtrFICASum
        {
            get
            {
                return this.Qtr1FICA + this.Qtr2FICA + this.Qtr3FICA + this.Qtr4FICA;
            }
        }

        public decimal CarryOverAmount
        {
            get
            {
                return carryOverAmount;
            }
            set
            {
                carryOverAmount = value;
            }
        }
    }
}
