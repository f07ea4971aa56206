namespace Syvetix.StandAloneFiler.Form94xWebServiceSpace {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum TotalType {
        
        Total_Employees,
        
        Quarterly_Suta_Wages,
        
        Quarterly_Suta_Excess_Wages,
        
        Quarterly_Suta_Taxable_Wages,
        
        Quarterly_Suta_Payments_Made,
        
        Quarterly_Suta_Tax_Liability,
        
        Unemployment_Tax_Rate,
        
        Weeks_Worked,
        
        Hours_Worked,
        
        Worked_On_12th_1,
        
        Worked_On_12th_2,
        
        Worked_On_12th_3,
        
        Out_Of_State_Wages,
        
        Out_Of_State_Taxable_Wages,
        
        Monthly_Suta_Wages,
        
        Monthly_Suta_Excess_Wages,
        
        Monthly_Suta_Taxable_Wages,
        
        Monthly_Suta_Payments_Made,
        
        Monthly_Suta_Tax_Liability,
        
        Annual_Suta_Wages,
        
        Annual_Suta_Excess_Wages,
        
        Annual_Suta_Taxable_Wages,
        
        Annual_Suta_Payments_Made,
        
        Annual_Suta_Tax_Liability,
        
        Employee_Suta_Liability,
        
        Employer_Suta_Liability,
        
        Penalty_Liability,
        
        Interest_Liability,
        
        Previous_Underpayment_Liability,
        
        Credit,
        
        Quarterly_State_Wages,
        
        Quarterly_State_Tax_Withheld,
        
        Annual_State_Wages,
        
        Annual_State_Tax_Withheld,
        
        Quarterly_State_Advance_EIC,
        
        Annual_State_Advance_EIC,
        
        Monthly_Local_Wages,
        
        Monthly_Local_Tax_Withheld,
        
        Quarterly_Local_Wages,
        
        Quarterly_Local_Tax_Withheld,
        
        Annual_Local_Wages,
        
        Annual_Local_Tax_Withheld,
        
        Total_941_Wages,
        
        Total_941_Income_Tax_Withheld,
        
        Social_Security_Wages,
        
        Social_Security_Tips,
        
        Medicare_Wages,
        
        Medicare_Wages_Subject_to_Additional_Tax,
        
        Month_1_Liability,
        
        Month_2_Liability,
        
        Month_3_Liability,
        
        Cobra_Payments,
        
        Cobra_Recipients,
        
        Month_4_Liability,
        
        Month_5_Liability,
        
        Month_6_Liability,
        
        Month_7_Liability,
        
        Month_8_Liability,
        
        Month_9_Liability,
        
        Month_10_Liability,
        
        Month_11_Liability,
        
        Month_12_Liability,
        
        Total_1095Cs,
        
        Month_1_Full_Time_Employees_Offered_Minimum_Essential_Coverage,
        
        Month_2_Full_Time_Employees_Offered_Minimum_Essential_Coverage,
        
        Month_3_Full_Time_Employees_Offered_Minimum_Essential_Coverage,
        
        Month_4_Full_Time_Employees_Offered_Minimum_Essential_Coverage,
        
        Month_5_Full_Time_Employees_Offered_Minimum_Essential_Coverage,
        
        Month_6_Full_Time_Employees_Offered_Minimum_Essential_Coverage,
        
        Month_7_Full_Time_Employees_Offered_Minimum_Essential_Coverage,
        
        Month_8_Full_Time_Employees_Offered_Minimum_Essential_Coverage,
        
        Month_9_Full_Time_Employees_Offered_Minimum_Essential_Coverage,
        
        Month_10_Full_Time_Employees_Offered_Minimum_Essential_Coverage,
        
        Month_11_Full_Time_Employees_Offered_Minimum_Essential_Coverage,
        
        Month_12_Full_Time_Employees_Offered_Minimum_Essential_Coverage,
        
        Month_1_Total_Employees,
        
        Month_1_Full_Time_Employees,
        
        Month_2_Total_Employees,
        
        Month_2_Full_Time_Employees,
        
        Month_3_Total_Employees,
        
        Month_3_Full_Time_Employees,
        
        Month_4_Total_Employees,
        
        Month_4_Full_Time_Employees,
        
        Month_5_Total_Employees,
        
        Month_5_Full_Time_Employees,
        
        Month_6_Total_Employees,
        
        Month_6_Full_Time_Employees,
        
        Month_7_Total_Employees,
        
        Month_7_Full_Time_Employees,
        
        Month_8_Total_Employees,
        
        Month_8_Full_Time_Employees,
        
        Month_9_Total_Employees,
        
        Month_9_Full_Time_Employees,
        
        Month_10_Total_Employees,
        
        Month_10_Full_Time_Employees,
        
        Month_11_Total_Employees,
        
        Month_11_Full_Time_Employees,
        
        Month_12_Total_Employees,
        
        Month_12_Full_Time_Employees,
        
        Quarterly_Diability_Wages,
        
        Quarterly_Disability_Withheld,
        
        Quarterly_Workers_Compensation_Wages,
        
        Quarterly_Workers_Compensation_Insurance,
        
        Quarterly_Family_Leave_Wages,
        
        Quarterly_Family_Leave_Insurance,
        
        Quarterly_Other_Wages,
        
        Quarterly_Local_Payments_Made,
        
        Monthly_Local_Payments_Made,
        
        Quarterly_State_Payments_Made,
        
        Monthly_State_Payments_Made,
        
        Annual_State_Payments_Made,
        
        Total_Payments,
        
        Exempt_Payments,
        
        Payments_Over_Wage_Limit,
        
        Taxable_Futa_Wages,
        
        Adjustments_To_Futa_Tax,
        
        Quarter_1_Futa_Tax_Liability,
        
        Quarter_2_Futa_Tax_Liability,
        
        Quarter_3_Futa_Tax_Liability,
        
        Quarter_4_Futa_Tax_Liability,
        
        Total_Futa_Tax_Liability,
        
        Total_FutaDeposits,
        
        Balance_Due,
        
        Overpayment,
        
        Total_940_Futa_Tax_Before_Adjustment,
        
        Total_940_Futa_Tax_After_Adjustment,
        
        Total_940_State_Credit_Reductions_Wages,
        
        Total_940_State_Credit_Reductions,
        
        Federal_Wages,
        
        Social_Security_Tax_Withheld,
        
        Medicare_Tax_Withheld,
        
        Advanced_Earned_Income_Credit,
        
        Dependent_Care_Benefits,
        
        Deferred_Comp_401k,
        
        Deferred_Comp_403b,
        
        Deferred_Comp_408k,
        
        Deferred_Comp_457b,
        
        Deferred_Comp_501c,
        
        Non_Qualified_Plan_457,
        
        Health_Savings_Account,
        
        Non_Qualified_Plan_Not_457,
        
        Non_Taxable_Combat_Pay,
        
        Employee_Group_Life_Over_50000,
        
        Nonstatutory_Stock_Options,
        
        Deferrals_Under_Section_409a,
        
        Designated_Roth_401k,
        
        Designated_Roth_403b,
        
        Employer_Sponsored_Health_Coverage,
        
        Designated_Roth_457b,
        
        Statutory_Employees,
        
        Retirement_Plan_Employees,
        
        Third_Party_Sick_Pay_Employees,
        
        Allocated_Tips,
        
        Uncollected_Employee_Tax_On_Tips,
        
        Medical_Savings_Account,
        
        Simple_Retirement_Account,
        
        Qualified_Adoption_Expenses,
        
        Uncollected_Social_Security,
        
        Uncollected_Medicare,
        
        Income_Under_Plan_409a,
        
        Hire_Exempt_Wages,
        
        Puerto_Rico_Wages,
        
        Puerto_Rico_Commissions,
        
        Puerto_Rico_Allowances,
        
        Puerto_Rico_Tips,
        
        Puerto_Rico_Income,
        
        Puerto_Rico_Tax_Withheld,
        
        Puerto_Rico_Retirement_Fund_Contributions,
        
        VI_Guam_Other_Wages,
        
        VI_Guam_Other_Tax_Withheld,
        
        Total_T4s,
        
        Employment_Income,
        
        Canada_Pension_Plan_Contributions,
        
        Employment_Insurance_Premiums,
        
        Registered_Pension_Plan_Contributions,
        
        Income_Tax_Deducted,
        
        Pension_Adjustment,
        
        Employer_Canada_Pension_Plan_Contributions,
        
        Employer_Employment_Insurance_Premiums,
        
        CPPQPP_PensionableEarnings,
        
        Total_T4As,
        
        Pension_Or_Superannuation,
        
        Lump_Sum_Payments,
        
        Self_Employed_Commissions,
        
        Patronage_Allocations,
        
        Pension_Plan_Contributions,
        
        Annuities,
        
        RESP_Accumulated_Income_Payments,
        
        RESP_Educational_Assistance_Payments,
        
        Fees_For_Services,
        
        Other_Information_Amounts,
        
        Total_T5s,
        
        Interest_From_Canadian_Sources,
        
        Actual_Amount_Of_Dividends_Other_Than_Eligible_Dividends,
        
        Actual_Amount_Of_Eligible_Dividends,
        
        Taxable_Amount_Of_Eligible_Dividends,
        
        Dividend_Tax_Credit_For_Eligible_Dividends,
        
        Taxable_Amount_Of_Dividends_Other_Than_Eligible_Dividends,
        
        Dividend_Tax_Credit_For_Dividends_Other_Than_Eligible_Dividends,
        
        Income_From_Canadian_Sources,
        
        Foreign_Income,
        
        Royalties_From_Canadian_Sources,
        
        Capital_Gains_Dividends,
        
        Accrued_Income_Annuities,
        
        Amount_Eligible_For_Resource_Allowance_Deduction,
        
        Total_RL1s,
        
        Federal_Income_Tax_Withheld,
        
        Foreign_Tax_Paid,
        
        State_Income,
        
        State_Tax_Withheld,
        
        Local_Income,
        
        Local_Tax_Withheld,
        
        Investment_Expenses,
        
        Total_Vendors,
        
        Total_1099s,
        
        Total_1098s,
        
        Total_1042s,
        
        Total_8027s,
        
        Total_W2Gs,
        
        Rents,
        
        Royalties,
        
        Other_Income,
        
        Fishing_Boat_Proceeds,
        
        Medical_And_Health_Care_Payments,
        
        Non_Employee_Compensation,
        
        Substitute_Payments_In_Lieu_Of_Dividends,
        
        Crop_Insurance_Proceeds,
        
        Excess_Golden_Parachute_Payments,
        
        Gross_Proceeds_Paid_To_Attorney,
        
        Section_409A_Deferrals,
        
        Section_409A_Income,
        
        Ordinary_Dividends,
        
        Qualified_Dividends,
        
        Capital_Gain_Distribution,
        
        Unrecaptured_Section_1250_Gain,
        
        Section_1202_Gain,
        
        Collectibles_Gain,
        
        Nondividend_Distributions,
        
        Cash_Liquidation_Distributions,
        
        Exempt_Interest_Dividends,
        
        Specified_Private_Activity_Bond_Interest_Dividends,
        
        Interest_Income,
        
        Interest_On_Bonds,
        
        Tax_Exempt_Interest,
        
        Specified_Private_Bond_Interest,
        
        MarketDiscount,
        
        BondPremium,
        
        Gross_Winnings,
        
        Winnings_From_Identical_Wagers,
        
        Gross_Distribution,
        
        Taxable_Amount,
        
        Capital_Gain,
        
        Employee_Contributions,
        
        Net_Unrealized_Appreciation,
        
        Other,
        
        Total_Employee_Contributions,
        
        Traditional_Distribution_Or_Conversion,
        
        Amount_Allocable_To_IRR,
        
        State_Distribution,
        
        Local_Distribution,
        
        Stocks_Bonds,
        
        Proceeds,
        
        Bartering,
        
        Wash_Sale_Loss_Disallowed,
        
        Adjustments,
        
        Realized_Profit,
        
        Unrealized_Profit_Previous_Year,
        
        Unrealized_Profit_Current_Year,
        
        Aggregate_Profit,
        
        Cost_Or_Other_Basis,
        
        Amount_Of_Debt_Discharged,
        
        Interest_If_Included,
        
        Fair_Market_Value,
        
        Gross_Proceeds,
        
        Buyers_Part_Of_Real_Estate_Tax,
        
        Gross_Merchant_Payments,
        
        Card_Not_Present_Transactions,
        
        Number_Of_Purchase_Transactions,
        
        January_Gross_Payments,
        
        February_Gross_Payments,
        
        March_Gross_Payments,
        
        April_Gross_Payments,
        
        May_Gross_Payments,
        
        June_Gross_Payments,
        
        July_Gross_Payments,
        
        August_Gross_Payments,
        
        September_Gross_Payments,
        
        October_Gross_Payments,
        
        November_Gross_Payments,
        
        December_Gross_Payments,
        
        Patronage_Dividends,
        
        Non_Patronage_Dividends,
        
        Per_Unit_Retain_Allocations,
        
        Redemption_Of_Nonqualified_Notices,
        
        Domestic_Production_Activities_Deduction,
        
        Investment_Credit,
        
        Work_Opportunity_Credit,
        
        Patrons_AMT_Adjustment,
        
        Other_Credits_And_Deductions,
        
        Original_IssueDiscount_Current_Year,
        
        Other_Periodic_Interest,
        
        Early_Withdrawal_Penalty,
        
        Original_Issue_Discount,
        
        AquisitionPremium,
        
        Mortgage_Interest_Received,
        
        Points_Paid_On_Purchase,
        
        Refund_Of_Overpaid_Interest,
        
        Mortgage_Insurance_Premiums,
        
        Gross_Proceeds_From_Sales,
        
        Value_Of_Goods_And_Service_Provided,
        
        Student_Loan_Interest,
        
        Amounts_Billed_For_Qualified_Tuition_And_Expenses,
        
        Adjustments_Made_For_Prior_Year,
        
        Scholarships_Or_Grants,
        
        Adjustments_To_Scholarships_Or_Grants_For_Prior_Year,
        
        Reimbursements_Of_Qualified_Tuition_From_Insurance,
        
        Non_Cash_Liquidation_Distributions,
        
        Payments_Received_For_Qualified_Tuition,
        
        Gross_Income,
        
        Net_Income,
        
        Withholding_By_Other_Agents,
        
        Total_Withholding_Credit,
        
        Amount_Repaid,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void Update941DataCompletedEventHandler(object sender, Update941DataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void Update940DataCompletedEventHandler(object sender, Update940DataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void UpdateBusinessNameControlCodesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void UpdateSnapshotTablesCompletedEventHandler(object sender, UpdateSnapshotTablesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void UploadFilingSnapshotDataCompletedEventHandler(object sender, UploadFilingSnapshotDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    public delegate void ValidateFilingSnapshotCompletedEventHandler(object sender, ValidateFilingSnapshotCompletedEventArgs e);
}
