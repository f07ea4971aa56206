/*
 * Provides static helpers for the editor forms. It builds a process-wide table of grid sum
 * definitions, wires required-field checks onto text boxes, gathers the data fields that specs
 * use, finds edit control types by reflection, and turns raw data provider field names into
 * display labels. The sum table and the service display info are each built on first access into a
 * private static field and then reused. A required-field check keeps its messages in a dictionary
 * the caller owns; each Validating event updates that dictionary, rebuilds one ErrorProvider
 * tooltip from it, and then refreshes the current edit form's labels. Label conversion looks in
 * the cached display info first, and only on a miss runs StripPrefixCharacters and then splits the
 * name before capital letters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Syvetix.GALVADOR.Editor.Controls;
using Syvetix.GALVADOR.GALVADORCommon;
using static Syvetix.GALVADOR.UtilizedDataCollector;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using GALVADORWebService = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService;
using System.Text.RegularExpressions;

namespace Syvetix.GALVADOR.Editor {
    /// <summary>
    /// Static helpers shared by the editor forms. Every member is static, and the two cached lists
    /// live for the whole process, so every open form sees the same instances.
    /// </summary>
    public class PTSEditorUtils {
        #region ControlProperties

        /// <summary>
        /// Stays null until TotalColumns is first read. Nothing in this class sets it back to null,
        /// so once built the same list is kept until the process ends. Nothing here can rebuild it
        /// after a caller has changed it.
        /// </summary>
        private static List<SummaryInfoItem> _totalColumns;
        /// <summary>
        /// Returns the live cached List, not a read-only view or a copy. A caller that needs a
        /// narrower set, such as only the State entries, should filter into a new list instead of
        /// removing items from this one. Each entry's level comes from its first constructor
        /// argument, and a filter by JurisdictionLevel sees that level whatever words appear in the
        /// field name.
        /// </summary>
        public static List<SummaryInfoItem> TotalColumns {
            // The whole table is built inside this getter. The first reader pays for constructing
            // more than three hundred SummaryInfoItem objects, and every later reader pays only
            // for the null test. No argument affects the content, so every caller receives the
            // same entries.
            get {
                // The list is built on first access and the same instance is returned afterwards.
                // Any caller that adds, removes or reorders entries changes the totals for every
                // later caller. The check-then-assign has no lock, so two threads hitting the
                // first access together could each build a list, and the last assignment wins.
                if (_totalColumns == null) {
                    // The field is assigned before any entry is added, and the Add calls below
                    // fill that same instance in place. List position follows the order of these
                    // calls exactly, and that is the order a consumer sees when it enumerates
                    // without sorting. As the later blocks show, it is not the order of the final
                    // numbers.
                    _totalColumns = new List<SummaryInfoItem>();
                    // Each entry pairs a jurisdiction level, a data field name and a DevExpress
                    // sum with a display format and a final numeric value. The field name has to
                    // match the bound column name exactly for the summary to attach to anything.
                    // "{0:c}" formats the sum as currency in the current culture, so 1234.5 shows
                    // as $1,234.50 under en-US.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "FederalWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 1));
                    // Every entry in the table uses SummaryItemType.Sum, and each line states its
                    // own format, so there is no shared default to change. FederalTaxWithheld here
                    // (2) and FederalIncomeTaxWithheld further down (385) are separate field names
                    // with separate entries, so a grid bound to both gets two independent totals.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "FederalTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 2));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "SocialSecurityWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 3));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "SocialSecurityTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 4));
                    // From 1 to 6 the wage and tax-withheld fields come in pairs: FederalWages and
                    // FederalTaxWithheld, SocialSecurityWages and SocialSecurityTaxWithheld, then
                    // MedicareWages and MedicareTaxWithheld. In each pair the tax field is one
                    // above its wages field, so MedicareTaxWithheld is 5 + 1 = 6.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "MedicareWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 5));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "MedicareTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 6));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "SocialSecurityTips", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 7));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "AllocatedTips", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 8));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "AdvancedEarnedIncomeCredit", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 9));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "DependentCareBenefits", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 10));
                    // The digits 457 belong to the field name only and play no part in the
                    // numbering. NonQualifiedPlan457 takes 11 and NonQualifiedPlanNot457 takes 12,
                    // following straight on from DependentCareBenefits at 10.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "NonQualifiedPlan457", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 11));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "NonQualifiedPlanNot457", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 12));
                    // The PuertoRico fields take 13 to 18 in a row.
                    // RetirementFundAnnualContributions follows at 19 and the two VIGuam fields at
                    // 20 and 21. The Federal band has no free whole number between 1 and 57, so
                    // inserting a field in the middle means shifting later numbers or using a
                    // decimal, as the later blocks do.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PuertoRicoWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 13));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PuertoRicoCommissions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 14));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PuertoRicoAllowances", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 15));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PuertoRicoTips", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 16));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PuertoRicoTotalIncome", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 17));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PuertoRicoTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 18));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "RetirementFundAnnualContributions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 19));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "VIGuamOtherWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 20));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "VIGuamOtherTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 21));
                    // The Box12 fields run from 22 (Box12A) to 47 (Box12DD), one step per entry.
                    // There are no entries for Box12I, Box12O, Box12U or Box12X, so a letter does
                    // not map to a fixed offset: Box12H is 29 and Box12J is 30, not 31. Adding one
                    // of the missing letters in letter order would mean renumbering everything
                    // after it up to 47.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12A", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 22));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12B", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 23));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12C", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 24));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12D", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 25));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12E", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 26));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12F", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 27));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12G", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 28));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12H", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 29));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12J", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 30));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12K", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 31));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12L", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 32));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12M", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 33));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12N", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 34));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12P", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 35));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12Q", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 36));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12R", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 37));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12S", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 38));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12T", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 39));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12V", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 40));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12W", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 41));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12Y", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 42));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12Z", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 43));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12AA", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 44));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12BB", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 45));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12CC", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 46));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box12DD", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 47));
                    // The Box14 amounts take 48 to 57, so Box14AmountN carries 47 + N;
                    // Box14Amount7, for example, is 47 + 7 = 54. Box14Amount10 at 57 closes the
                    // first Federal band. Federal numbers resume only at 301, after the State and
                    // Local bands.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box14Amount1", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 48));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box14Amount2", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 49));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box14Amount3", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 50));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box14Amount4", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 51));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box14Amount5", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 52));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box14Amount6", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 53));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box14Amount7", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 54));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box14Amount8", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 55));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box14Amount9", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 56));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Box14Amount10", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 57));
                    // The final values fall into separate bands by level. Federal entries above
                    // use 1 to 57, State entries use 101 to 120 and Local entries use 201 to 212.
                    // A new entry should stay inside the band of its level.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "PeriodStateWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 101));
                    // The State band opens with three pairs in the same wages-then-tax order:
                    // Period at 101 and 102, Quarterly at 103 and 104, Annual at 105 and 106. In
                    // each of these pairs the tax-withheld field is one above its wages field.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "PeriodStateTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 102));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "QuarterlyStateWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 103));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "QuarterlyStateTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 104));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "AnnualStateWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 105));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "AnnualStateTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 106));
                    // The SUTA fields come in monthly, quarterly and annual triples, but not in
                    // one fixed order. Monthly (107 to 109) and Quarterly (110 to 112) run
                    // SutaWages, SutaExcessWages, TaxableWages. Annual runs AnnualSutaWages 113,
                    // AnnualTaxableWages 114, AnnualSutaExcessWages 115. Adding a fixed offset to
                    // a monthly number therefore lands on the wrong annual field for the last two
                    // of each triple.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "MonthlySutaWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 107));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "MonthlySutaExcessWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 108));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "MonthlyTaxableWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 109));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "QuarterlySutaWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 110));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "QuarterlySutaExcessWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 111));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "QuarterlyTaxableWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 112));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "AnnualSutaWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 113));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "AnnualTaxableWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 114));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "AnnualSutaExcessWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 115));
                    // Hours, weeks and the WorkedOn12th counts use plain "{0}" rather than
                    // currency, so a sum of 40 and 38 shows as 78, not as a money amount.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "HoursWorked", DevExpress.Data.SummaryItemType.Sum, "{0}", 116));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "WeeksWorked", DevExpress.Data.SummaryItemType.Sum, "{0}", 117));
                    // WorkedOn12th1 to WorkedOn12th3 take 118, 119 and 120 and close the State
                    // band. No entry uses 121 to 200, so a new State field can take 121 without
                    // touching the Local band at 201.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "WorkedOn12th1", DevExpress.Data.SummaryItemType.Sum, "{0}", 118));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "WorkedOn12th2", DevExpress.Data.SummaryItemType.Sum, "{0}", 119));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.State, "WorkedOn12th3", DevExpress.Data.SummaryItemType.Sum, "{0}", 120));
                    // The Local entries form six pairs in two parallel groups. Monthly, Quarterly
                    // and Annual local wages and tax withheld take 201 to 206, and the OtherLocal
                    // versions repeat that order at 207 to 212. Each OtherLocal field therefore
                    // sits six above its plain counterpart: QuarterlyLocalWages is 203 and
                    // QuarterlyOtherLocalWages is 203 + 6 = 209.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Local, "MonthlyLocalWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 201));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Local, "MonthlyLocalTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 202));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Local, "QuarterlyLocalWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 203));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Local, "QuarterlyLocalTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 204));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Local, "AnnualLocalWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 205));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Local, "AnnualLocalTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 206));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Local, "MonthlyOtherLocalWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 207));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Local, "MonthlyOtherLocalTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 208));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Local, "QuarterlyOtherLocalWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 209));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Local, "QuarterlyOtherLocalTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 210));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Local, "AnnualOtherLocalWages", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 211));
                    // AnnualOtherLocalTaxWithheld at 212 is the highest Local number. After it the
                    // list switches back to Federal entries, and none of their numbers overlap the
                    // State or Local bands. No entry uses 213 to 300.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Local, "AnnualOtherLocalTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 212));
                    // From here the Federal entries take values from 301 upward instead of the 1
                    // to 57 band. This block is listed in descending order of that value, so list
                    // position and value order are not the same.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "AmountOfDebtDischarged", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 421));
                    // AmountOfDebtDischarged, FairMarketValue and InterestIfIncluded open the
                    // descending run with its three highest numbers, 421, 420 and 419. Only after
                    // them does the run continue with AdjustmentsMadeForPriorYear at 418 and step
                    // down from there.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "FairMarketValue", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 420));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InterestIfIncluded", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 419));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "AdjustmentsMadeForPriorYear", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 418));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "AdjustmentsToScholarshipsOrGrantsForPriorYear", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 417));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "AggregateProfit", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 416));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "AmountAllocableToIRR", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 415));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "AmountRepaid", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 414));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "AmountsBilledForQualifiedTuitionAndExpenses", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 413));
                    // The monthly gross payment fields are scattered through this run, so their
                    // numbers do not follow the calendar: January 366, February 393, March 361,
                    // April 412, May 360, June 364, July 365, August 411, September 330, October
                    // 351, November 352, December 402. Sorting by the final number does not put
                    // them in month order.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "AprilGrossPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 412));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "AugustGrossPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 411));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Bartering", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 410));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "BuyersPartOfRealEstateTax", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 409));
                    // CapitalGain (408), CapitalGainDistribution (407) and, in the ascending run,
                    // CapitalGainsDividends (423) are three distinct field names with their own
                    // entries. A column named with any one of them picks up only that entry.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CapitalGain", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 408));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CapitalGainDistribution", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 407));
                    // CashLiquidationDistributions has 406, and the entry listed right after it
                    // has 406.5. Elsewhere in this run the higher number is listed first, but here
                    // the higher number comes second. A descending sort by number therefore swaps
                    // the two and puts CardNotPresentTransactions ahead of
                    // CashLiquidationDistributions.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CashLiquidationDistributions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 406));
                    // The final argument accepts a decimal literal. 406.5M sits between the
                    // neighbouring entries 406 and 405 by value without renumbering either of
                    // them, and plain integers elsewhere convert to the same type.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CardNotPresentTransactions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 406.5M));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CollectiblesGain", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 405));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CostOrOtherBasis", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 404));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CropInsuranceProceeds", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 403));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "DecemberGrossPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 402));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "DiscountForThisYear", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 401));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "DiscountUSTreasury", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 400));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "DomesticProductionActivitiesDeduction", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 399));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "EarlyWithdrawalPenalty", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 397));
                    // The 397.1M and 397.2M values sort just after 397, which puts MarketDiscount
                    // and BondPremium next to EarlyWithdrawalPenalty by value.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "MarketDiscount", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 397.1M));
                    // MarketDiscount (397.1) and BondPremium (397.2) are listed after
                    // EarlyWithdrawalPenalty (397), but both are higher than it, and BondPremium
                    // is higher than MarketDiscount. A descending sort of this run gives
                    // BondPremium, MarketDiscount, EarlyWithdrawalPenalty, the reverse of their
                    // list order. No entry uses 398, so DomesticProductionActivitiesDeduction at
                    // 399 is the next number above.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "BondPremium", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 397.2M));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "EmployeeContributions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 396));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "ExcessGoldenParachutePayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 395));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "ExemptInterestDividends", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 394));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "FebruaryGrossPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 393));
                    // FederalIncomeTaxWithheld takes 385, right after FebruaryGrossPayments at
                    // 393, which leaves 386 to 392 unused. The run also skips 383 and 384 before
                    // FishingBoatProceeds, and 380 and 381 before ForeignTaxPaid. A new entry
                    // placed here can take one of these free whole numbers instead of a decimal.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "FederalIncomeTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 385));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "FishingBoatProceeds", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 382));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "ForeignTaxPaid", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 379));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "GrossDistribution", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 378));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "GrossIncome", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 377));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "GrossMerchantPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 376));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "GrossProceeds", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 375));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "GrossProceedsPaidToAttorney", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 374));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "GrossWinnings", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 373));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InterestIncome", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 372));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InterestOnBonds", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 371));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InvestmentCredit", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 370));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InvestmentExpenses", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 367));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "JanuaryGrossPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 366));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "JulyGrossPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 365));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "JuneGrossPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 364));
                    // LocalDistribution and LocalTaxWithheld are created with
                    // JurisdictionLevel.Federal, not Local. The first argument is what separates
                    // the levels, so anything that selects entries by level finds these two among
                    // the Federal entries. The same holds for StateDistribution and
                    // StateTaxWithheld further down, which are Federal as well.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "LocalDistribution", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 363));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "LocalTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 362));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "MarchGrossPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 361));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "MayGrossPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 360));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "MedicalAndHealthCarePayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 359));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "NetIncome", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 358));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "NetUnrealizedAppreciation", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 357));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "NonCashLiquidationDistributions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 356));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "NondividendDistributions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 355));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "NonEmployeeCompensation", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 354));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "NonPatronageDividends", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 353));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "NovemberGrossPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 352));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "OctoberGrossPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 351));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "OrdinaryDividends", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 350));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Other", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 349));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "OtherCreditsAndDeductions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 348));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "OtherIncome", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 347));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "OtherPeriodicInterest", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 346));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PatronageDividends", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 345));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PatronsAMTAdjustment", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 344));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PaymentsReceivedForQualifiedTuition", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 343));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PercentageOfTotalDistribution", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 342));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PerUnitRetainAllocations", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 341));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "QualifiedDividends", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 340));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "RealizedProfit", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 339));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "RedemptionOfNonqualifiedNotices", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 338));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "ReimbursementsOfQualifiedTuitionFromInsurance", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 337));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Rents", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 336));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Royalties", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 335));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "ScholarshipsOrGrants", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 334));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Section1202Gain", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 333));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Section409ADeferrals", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 332));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Section409AIncome", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 331));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "SeptemberGrossPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 330));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "SpecifiedPrivateActivityBondInterest", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 329));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "SpecifiedPrivateActivityBondInterestDividends", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 328));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "StateDistribution", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 327));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "StateIncome", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 326));
                    // StateTaxWithheld takes 316, ten below StateIncome at 326, so 317 to 325 are
                    // free. PeriodStateTaxWithheld in the State band (102) is a different field
                    // name, so both entries exist and can be summed side by side in one grid.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "StateTaxWithheld", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 316));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "StocksBonds", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 315));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "SubstitutePaymentsInLieuOfDividends", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 314));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "TaxableAmount", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 313));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "TaxExemptInterest", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 312));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "TaxRate", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 311));
                    // TotalEmployeeContributions (310) and EmployeeContributions (396) are
                    // separate entries. The word Total in the name does not make one the sum of
                    // the other in this table; each is summed from its own column.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "TotalEmployeeContributions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 310));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "TotalWithholdingCredit", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 309));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "UnrealizedProfitCurrentYear", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 308));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "UnrealizedProfitPreviousYear", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 307));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "UnrecapturedSection1250Gain", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 306));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "WashSaleLossDisallowed", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 305));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "WinningsFromIdenticalWagers", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 304));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "WithholdingAllowances", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 303));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "WithholdingByOtherAgents", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 302));
                    // WorkOpportunityCredit at 301 is the lowest number in the descending run and
                    // ends it. From the next entry on the list climbs again, and that climb has to
                    // be read on its own terms.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "WorkOpportunityCredit", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 301));
                    // From here the values ascend again, starting at 419. That overlaps values
                    // already given to entries above, so any code that orders by this value places
                    // such pairs next to each other in list order.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "ActualDividends", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 419));
                    // The numbers 419, 420 and 421 each appear twice in the table.
                    // InterestIfIncluded and ActualDividends share 419, FairMarketValue and
                    // Annuities share 420, and AmountOfDebtDischarged and CanadaIncomeTax share
                    // 421. Each pair is two separate field names, so both entries stay in the
                    // list.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "Annuities", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 420));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CanadaIncomeTax", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 421));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CanadianInterest", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 422));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CapitalGainsDividends", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 423));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CharitableDonations", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 424));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CPPContributions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 425));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "CPPQPPPensionableEarnings", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 426));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "DividendTaxCredit", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 427));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "EIInsurableEarnings", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 428));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "EIPremiums", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 429));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "EligibleActualDividends", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 430));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "EligibleDividendTaxCredit", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 431));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "EligibleTaxableDividends", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 432));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "EmploymentIncome", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 433));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "FeesForServices", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 434));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "IncomeTaxDeducted", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 435));
                    // The digits inside an InfoAmount name are not its number in this table.
                    // InfoAmountT430 takes 436 and InfoAmountT431 takes 437, an offset of six at
                    // this point. The offset changes wherever the names skip codes, so each number
                    // has to be read from its own line.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT430", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 436));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT431", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 437));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT432", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 438));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT433", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 439));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT434", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 440));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT435", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 441));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT436", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 442));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT437", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 443));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT438", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 444));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT439", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 445));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT440", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 446));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT441", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 447));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT442", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 448));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT443", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 449));
                    // Here the name codes jump from T443 to T453 while the numbers go straight
                    // from 449 to 450, and the codes jump again to T466 at 451. In this stretch
                    // the numbers follow list position, not the digits in the names.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT453", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 450));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT466", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 451));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT467", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 452));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT468", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 453));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT469", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 454));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT470", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 455));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT471", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 456));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT472", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 457));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT473", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 458));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT474", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 459));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT475", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 460));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT477", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 461));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT478", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 462));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT479", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 463));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT480", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 464));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT481", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 465));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT482", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 466));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT483", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 467));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT484", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 468));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT485", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 469));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT486", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 470));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT487", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 471));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT488", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 456));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT497", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 472));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT498", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 473));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT499", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 474));
                    // The T4A entries start here at 475 and run through InfoAmountT4A46 at 526,
                    // one step per entry.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A102", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 475));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A104", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 476));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A105", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 477));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A106", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 478));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A107", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 479));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A108", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 480));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A109", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 481));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A110", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 482));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A111", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 483));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A115", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 484));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A116", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 485));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A117", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 486));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A118", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 487));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A119", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 488));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A122", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 489));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A123", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 490));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A124", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 491));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A125", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 492));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A126", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 493));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A127", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 494));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A129", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 495));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A130", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 496));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A131", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 497));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A132", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 498));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A133", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 499));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A134", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 500));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A135", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 501));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A136", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 502));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A142", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 503));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A143", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 504));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A144", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 505));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A146", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 506));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A148", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 507));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A150", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 508));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A152", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 509));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A154", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 510));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A156", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 511));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A158", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 512));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A162", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 513));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A180", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 514));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A190", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 515));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A194", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 516));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A195", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 517));
                    // InfoAmountT4A26 (518) comes after InfoAmountT4A195 (517). The T4A names are
                    // listed in character order, where "T4A195" comes before "T4A26" because '1'
                    // sorts before '2'. So T4A26 to T4A46 follow the three-digit codes instead of
                    // coming before them.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A26", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 518));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A27", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 519));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A28", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 520));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A30", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 521));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A32", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 522));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A34", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 523));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A40", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 524));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A42", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 525));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT4A46", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 526));
                    // The T5 entries, InfoAmountT514 to InfoAmountT545, take 527 to 535 and carry
                    // the numbering straight on from the last T4A entry at 526.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT514", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 527));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT515", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 528));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT516", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 529));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT517", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 530));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT519", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 531));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT520", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 532));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT540", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 533));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT541", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 534));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "InfoAmountT545", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 535));
                    // After the InfoAmount fields, the remaining named fields carry the count on
                    // from LumpSumPayments at 536 up to the end of the list.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "LumpSumPayments", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 536));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PensionAdjustment", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 537));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PensionOrSuperannuation", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 538));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PPIPPremiums", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 539));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "QPPContributions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 540));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "RPPContributions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 541));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "SelfEmployedCommissions", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 542));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "TaxableDividends", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 543));
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "UnionDues", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 544));
                    // PPIPInsurableEarnings at 545 is the highest number in the table and the last
                    // Add call. An entry appended after it would take 546 to keep this run rising
                    // by one per entry.
                    _totalColumns.Add(new SummaryInfoItem(SummaryInfoItem.JurisdictionLevel.Federal, "PPIPInsurableEarnings", DevExpress.Data.SummaryItemType.Sum, "{0:c}", 545));
                }
                // After the first call this always returns the cached list, never a fresh copy.
                return _totalColumns;
            }
        }

        #endregion

        /// <param name="fieldName">The name of the field/control.</param>
        public static void AddCheckForRequired(string fieldName, TextBox textBox, Dictionary<string, string> errorList, ErrorProvider errorProvider, Control errorControl) {
            // Each call attaches another handler to the box. Calling this twice for the same text
            // box runs the check twice on every validation. The handler never sets e.Cancel, so
            // focus is not held on an empty box; the error is only recorded.
            textBox.Validating += (s, e) => {
                // Only an empty Text counts as missing. A box holding just spaces passes as
                // filled.
                if (string.IsNullOrEmpty(textBox.Text)) {                    
                    // The indexer overwrites any earlier message for the same field, so a field
                    // has at most one entry however often it fails. The message uses fieldName as
                    // passed, for example "Payer Name is a required field".
                    errorList[fieldName] = string.Format("{0} is a required field", fieldName);                    
                } else {
                    // Filling the box clears only this field's message. Other fields that share
                    // the same errorList keep theirs, so the error icon stays while any of them is
                    // still empty. If the key is absent, nothing changes; that is the case when
                    // the box is already filled the first time it is validated.
                    if (errorList.ContainsKey(fieldName)) {
                        // Removing the key, rather than storing an empty message, matters because
                        // SetErrorProviderError joins every stored value. An empty string kept
                        // here would still add a bare CRLF, so the text would not be empty and the
                        // icon would stay visible.
                        errorList.Remove(fieldName);
                    }
                }
                // The error provider has to be refreshed from the whole dictionary, not just this
                // field. One errorControl shows the combined messages of every field that shares
                // this errorList.
                SetErrorProviderError(errorList, errorProvider, errorControl);
                // This runs after the provider update so that the form's labels reflect the
                // dictionary as just changed.
                UpdateFormErrors();
            };
        }

        /// <summary>
        /// Private and called only from the Validating handler built in AddCheckForRequired, so the
        /// form labels are refreshed on every validation, whether the field passed or failed. If
        /// CurrentForm is null at that moment, the call throws from inside the event handler.
        /// </summary>
        private static void UpdateFormErrors() {
            // This requires PTSEditForm.CurrentForm to be set when validation fires. It always
            // targets that static form, not the form that owns the text box.
            PTSEditForm.CurrentForm.UpdateFormErrorLables();
        }

        /// <summary>
        /// This joins every message in the dictionary into one tooltip on errorControl. Messages
        /// appear in the dictionary's enumeration order.
        /// </summary>
        private static void SetErrorProviderError(Dictionary<string, string> errorList, ErrorProvider errorProvider, Control errorControl) {
            // The text starts empty, so with no messages the loop adds nothing and the empty
            // string selects the clearing branch below. Only the values are read. Field names show
            // in the tooltip only because each message was formatted with its name when it was
            // stored.
            string error = "";
            foreach (string str in errorList.Values)
            {
                // Each message is followed by CRLF, including the last one. Two errors give "A is
                // a required field\r\nB is a required field\r\n".
                error += String.Format("{0}\r\n", str);
            }        
            // An empty dictionary yields an empty string, and passing null to SetError clears the
            // icon from the control.
            if (String.IsNullOrEmpty(error)) {
                errorProvider.SetError(errorControl, null);
            } else {
                // The last message's trailing CRLF is kept, so the tooltip text ends with a line
                // break. Each call replaces the control's previous text entirely, because the
                // string is rebuilt from the whole dictionary every time.
                errorProvider.SetError(errorControl, error);
            }
        }

        /// <summary>
        /// This gathers the data fields used by every spec returned for the atlas ID and
        /// filing/payment type. The result holds each field once, in the order it was first met
        /// across the specs. It makes one web service call per invocation, and nothing here caches
        /// the result.
        /// </summary>
        public static List<UtilizedDataField> GetUtilizedData(string filingPaymentType, int atlasID, string jurisdiction, string atlasType, IDataProvider dataProvider) {            
            // Serves both as the output and as the record of fields already taken, so the first
            // spec to yield a field decides its position. A new list is built on every call, so a
            // caller can change what it receives without affecting other callers, unlike the
            // shared TotalColumns list.
            List<UtilizedDataField> results = new List<UtilizedDataField>();
            // ToList materialises the service result before iterating. If the service returns no
            // specs, the result is an empty list.
            var specs = GALVADORWebService.Client.GetSpecs(atlasID, filingPaymentType).ToList();
            // Specs are handled in the order the service returns them. filingPaymentType and
            // atlasID are used only to choose the specs. jurisdiction, atlasType and dataProvider
            // are handed unchanged to every collector.
            foreach (Spec s in specs) {
                // A fresh collector is created for each spec, so no state carries over from one
                // spec file to the next.
                UtilizedDataCollector util = new UtilizedDataCollector();
                // Each spec's File is analysed separately against the same dataProvider. If a
                // collector throws, the exception leaves this method and the fields gathered from
                // earlier specs are lost, because results is returned only after the loop
                // finishes.
                var data = util.GetUtilizedData(s.File, dataProvider, jurisdiction, atlasType);
                // Fields from one spec are considered in the order the collector yields them. A
                // field that appears twice within the same spec is also reduced to one entry by
                // the check below, not only duplicates across specs.
                foreach (UtilizedDataField udf in data) {
                    // Duplicates are detected with List.Contains, which uses UtilizedDataField's
                    // Equals. Whether two fields from different specs count as the same depends on
                    // that type. Each check scans the whole result list, so cost grows with the
                    // square of the field count.
                    if(!results.Contains(udf)) {
                        results.Add(udf);                    
                    }
                }
            }
            // When no spec yields a field, this is an empty list, not null, because results is
            // created before the service call.
            return results;
        }

        /// <summary>
        /// Gets all types iherited from BasePTSEditControl
        /// </summary>
        public static List<Type> GetAllEditControlTypes() {            
            // IsAssignableFrom is true for the base type itself, so BasePTSEditControl is included
            // in the result, along with any abstract subclasses.
            Type baseType = typeof(BasePTSEditControl);
            // Only the assembly holding this code is scanned, so controls defined in other
            // assemblies are not found. GetTypes throws ReflectionTypeLoadException if any type in
            // the assembly cannot be loaded.
            return Assembly.GetExecutingAssembly().GetTypes().Where(t => baseType.IsAssignableFrom(t)).ToList();
        }

        /// <summary>
        /// Null until DataProviderFieldDisplayInfo is first read; that property is the only member
        /// that reads or writes it. Nothing in this class clears it, so display text changed on the
        /// service side after the first lookup is not seen until the process restarts.
        /// </summary>
        private static List<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderFieldDisplayInfo> _fieldDisplayInfo;
        /// <summary>
        /// Private, and read only by SplitFieldNameOnCamelCase. The service is therefore first
        /// called when a field label is first asked for, not earlier.
        /// </summary>
        private static List<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.DataProviderFieldDisplayInfo> DataProviderFieldDisplayInfo {
            get {
                // The display info is fetched from the web service once and then cached for the
                // process, including an empty list. If the call throws, nothing is cached and the
                // next access tries again. There is no lock, so concurrent first accesses may each
                // call the service.
                if(_fieldDisplayInfo == null) {
                    // The service call takes no arguments, so one list serves every data provider
                    // field, and each label lookup scans it from the start. If the service
                    // returned null, ToList would throw before anything was cached.
                    _fieldDisplayInfo = GALVADORWebService.Client.GetDataProviderFieldDisplayInfo().ToList();
                }
                return _fieldDisplayInfo;
            }
        }
        /// <summary>
        /// Display text supplied by the service takes priority. Only when there is none is the name
        /// derived locally, by stripping the prefix and splitting before capitals.
        /// </summary>
        public static string SplitFieldNameOnCamelCase(string rawFieldName) {
            // The match is exact and case-sensitive on the raw name, before any prefix is
            // stripped. With several matches, the first one wins.
            var displayInfo = DataProviderFieldDisplayInfo.FirstOrDefault(d => d.DataProviderFieldName == rawFieldName);
            // An entry that is present but has empty DisplayText falls through to the derived
            // name, so a blank display text never hides the field name.
            if (displayInfo != null && !string.IsNullOrEmpty(displayInfo.DisplayText)) {
                // The service text is returned exactly as supplied. It does not pass through
                // StripPrefixCharacters or the capital splitting, so it must already be in display
                // form. For example, a DisplayText of "Wages" stays "Wages" even for a raw name
                // such as "lhFederalWages".
                return displayInfo.DisplayText;
            } else {
                // Reached only when there is no entry or its DisplayText is blank. The working
                // copy begins as the raw name, so a name with neither a prefix nor an Indicator
                // suffix reaches the regex unchanged.
                string formattedFieldName = rawFieldName;
                // The prefix and any Indicator suffix are removed before splitting; otherwise a
                // leading lowercase prefix would stay attached as its own word. "lhFederalWages"
                // becomes "FederalWages" here and then "Federal Wages" below, whereas splitting
                // first would give "lh Federal Wages".
                formattedFieldName = StripPrefixCharacters(formattedFieldName);
                // Stripping can leave an empty string, for example "lh" becomes "". A null raw
                // name comes back as null here rather than reaching Regex.Replace.
                if (string.IsNullOrEmpty(formattedFieldName)) {
                    // Returning here keeps an empty result away from the regex. A name made only
                    // of a prefix, or of a prefix and Indicator, comes back empty; for example
                    // "cIndicator" loses its "c", then is cut at "Indicator", and gives "".
                    return formattedFieldName;
                } else {
                    // A space is inserted before each run of consecutive capitals, and then the
                    // leading space is trimmed. "FederalWages" gives "Federal Wages" and "Box12A"
                    // gives "Box12 A". A run of capitals stays together, so "CPPContributions" is
                    // one run "CPPC" followed by lowercase and comes back unsplit.
                    return Regex.Replace(formattedFieldName, "([A-Z]+)", " $1", RegexOptions.Compiled).Trim();
                }                
            }            
        }

        /// <summary>
        /// Strips the prefix character from field names. We had to append on characters to the
        /// front of the field name because you can't start a variable in PL/SQL.
        /// </summary>
        public static string StripPrefixCharacters(string input) {
            // Null or empty input is returned unchanged.
            string output = input;
            // The null test must come first, because calling StartsWith on a null string throws.
            // StartsWith, EndsWith and IndexOf are called below with string arguments and no
            // StringComparison, so they compare using the current culture.
            if (string.IsNullOrEmpty(output)) {
                return output;
            }
            // The two-letter prefixes must be tested before the single letters, or "lh" would only
            // lose its "l". For example, "lhFederalWages" gives "FederalWages", while
            // "lFederalWages" also gives "FederalWages".
            if (output.StartsWith("lh") || output.StartsWith("oh")) {
                // output still equals input at this point, so taking the substring from input is
                // the same as taking it from output.
                output = input.Substring(2);
            } else if (output.StartsWith("c") || output.StartsWith("e") || output.StartsWith("w") || output.StartsWith("v") || output.StartsWith("r") || output.StartsWith("l") || output.StartsWith("o")) {
                // Any name starting with one of these lowercase letters loses its first character,
                // whatever follows. "oTax" gives "Tax", and "count" would give "ount". Names
                // starting with a capital are never touched.
                output = input.Substring(1);
            }
            // The suffix check runs after the prefix strip, so "cTaxIndicator" gives "Tax". The
            // match is case-sensitive, so "indicator" in lowercase stays.
            if (output.EndsWith("Indicator")) {
                // The text is cut at the first occurrence of "Indicator", not only at the suffix.
                // Anything after an earlier "Indicator" is dropped too, and a name that is exactly
                // "Indicator" after stripping becomes "".
                output = output.Substring(0, output.IndexOf("Indicator"));
            }
            // For a non-empty input the result is never null, but it can be empty, as "lh" or
            // "cIndicator" show. SplitFieldNameOnCamelCase checks for that before splitting. Other
            // callers get the empty string as it is.
            return output;
        }

    }
}
