/*
 * Converts one worksite record between a loosely typed Dictionary<string, object> and typed
 * properties, in both directions. FillFromDictionary reads each key through the GetString,
 * GetBoolean, GetDecimal and GetInt dictionary extensions, but takes the company ID from its
 * caller rather than from the dictionary. ToDictionary writes each property back under a key
 * spelled like the property name. The record holds strings, six flags, one decimal amount and
 * three integer counts.
 */
using System.Collections.Generic;
using System.Text;

namespace Syvetix.GALVADOR.Editor.Controls
{
    /// <summary>
    /// Does no validation: every property has a public setter, so each value is whatever the last
    /// fill or assignment left there.
    /// </summary>
    public class Worksite
    {
        /// <summary>
        /// FillFromDictionary sets this from its companyID argument, not from a dictionary entry,
        /// while ToDictionary writes it under the CompanyID key.
        /// </summary>
        public string CompanyID { get; set; }
        public string WorksiteID { get; set; }
        public string WorksiteName { get; set; }
        public string wAddress1 { get; set; }
        public string wAddress2 { get; set; }
        public string wCity { get; set; }
        public string wState { get; set; }
        public string wZip { get; set; }
        public string wZipExtension { get; set; }
        public string wCounty { get; set; }
        public string wPhone { get; set; }
        public string wPSDCode { get; set; }
        public string ReportingUnit { get; set; }
        public string IAReportingUnit { get; set; }
        public string INLocationNumber { get; set; }
        public string PAPlantCode { get; set; }
        public string AKGeographicCode { get; set; }
        public string MNReportingUnit { get; set; }
        public string MIMultiUnitNumber { get; set; }
        public bool LaborDisputeIndicator { get; set; }
        public bool LayoffIndicator { get; set; }
        public bool RecallIndicator { get; set; }
        public bool SeasonalChangeIndicator { get; set; }
        public bool WorksiteClosingIndicator { get; set; }
        public bool WorksiteOpeningIndicator { get; set; }
        public decimal wSupplementalWages { get; set; }
        public int wWorkedOn12th1 { get; set; }
        public int wWorkedOn12th2 { get; set; }
        public int wWorkedOn12th3 { get; set; }
        /// <summary>
        /// Assigns every property, so a reused instance keeps nothing from an earlier fill. Any
        /// CompanyID entry in the record is ignored in favour of the companyID argument.
        /// </summary>
        public void FillFromDictionary(Dictionary<string, object> worksite, string companyID)
        {
            CompanyID = companyID;
            WorksiteID = worksite.GetString("WorksiteID");
            // Falls back to the wCompanyName key only when the WorksiteName lookup gives null, so
            // an empty string from the first lookup is kept. For example, a record where only
            // wCompanyName resolves takes its name from that key.
            WorksiteName = worksite.GetString("WorksiteName") ?? worksite.GetString("wCompanyName");
            wAddress1 = worksite.GetString("wAddress1");
            wAddress2 = worksite.GetString("wAddress2");
            wCity = worksite.GetString("wCity");
            wState = worksite.GetString("wState");
            wZip = worksite.GetString("wZip");
            wZipExtension = worksite.GetString("wZipExtension");
            wCounty = worksite.GetString("wCounty");
            wPhone = worksite.GetString("wPhone");
            wPSDCode = worksite.GetString("wPSDCode");
            ReportingUnit = worksite.GetString("ReportingUnit");
            IAReportingUnit = worksite.GetString("IAReportingUnit");
            INLocationNumber = worksite.GetString("INLocationNumber");
            PAPlantCode = worksite.GetString("PAPlantCode");
            AKGeographicCode = worksite.GetString("AKGeographicCode");
            MNReportingUnit = worksite.GetString("MNReportingUnit");
            MIMultiUnitNumber = worksite.GetString("MIMultiUnitNumber");
            // The flags, amount and counts are converted by the typed helpers, so their values
            // depend on how those helpers treat the stored object.
            LaborDisputeIndicator = worksite.GetBoolean("LaborDisputeIndicator");
            LayoffIndicator = worksite.GetBoolean("LayoffIndicator");
            RecallIndicator = worksite.GetBoolean("RecallIndicator");
            SeasonalChangeIndicator = worksite.GetBoolean("SeasonalChangeIndicator");
            WorksiteClosingIndicator = worksite.GetBoolean("WorksiteClosingIndicator");
            WorksiteOpeningIndicator = worksite.GetBoolean("WorksiteOpeningIndicator");
            wSupplementalWages = worksite.GetDecimal("wSupplementalWages");
            wWorkedOn12th1 = worksite.GetInt("wWorkedOn12th1");
            wWorkedOn12th2 = worksite.GetInt("wWorkedOn12th2");
            wWorkedOn12th3 = worksite.GetInt("wWorkedOn12th3");
        }
        /// <summary>
        /// Builds a new dictionary on each call, so a caller can change the result without
        /// affecting this object; bool, decimal and int values are stored boxed. A name that came
        /// from wCompanyName is written back under WorksiteName, and no wCompanyName key is
        /// produced.
        /// </summary>
        public Dictionary<string, object> ToDictionary()
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict["CompanyID"] = this.CompanyID;
            dict["WorksiteID"] = this.WorksiteID;
            dict["WorksiteName"] = this.WorksiteName;
            dict["wAddress1"] = this.wAddress1;
            dict["wAddress2"] = this.wAddress2;
            dict["wCity"] = this.wCity;
            dict["wState"] = this.wState;
            dict["wZip"] = this.wZip;
            dict["wZipExtension"] = this.wZipExtension;
            dict["wCounty"] = this.wCounty;
            dict["wPhone"] = this.wPhone;
            dict["wPSDCode"] = this.wPSDCode;
            dict["ReportingUnit"] = this.ReportingUnit;
            dict["IAReportingUnit"] = this.IAReportingUnit;
            dict["INLocationNumber"] = this.INLocationNumber;
            dict["PAPlantCode"] = this.PAPlantCode;
            dict["AKGeographicCode"] = this.AKGeographicCode;
            dict["MNReportingUnit"] = this.MNReportingUnit;
            dict["MNReportingUnit"] = this.MNReportingUnit;
            dict["MIMultiUnitNumber"] = this.MIMultiUnitNumber;
            dict["LaborDisputeIndicator"] = this.LaborDisputeIndicator;
            dict["LayoffIndicator"] = this.LayoffIndicator;
            dict["RecallIndicator"] = this.RecallIndicator;
            dict["SeasonalChangeIndicator"] = this.SeasonalChangeIndicator;
            dict["WorksiteClosingIndicator"] = this.WorksiteClosingIndicator;
            dict["WorksiteOpeningIndicator"] = this.WorksiteOpeningIndicator;
            dict["wSupplementalWages"] = this.wSupplementalWages;
            // Written as int values under the same three keys that FillFromDictionary reads with
            // GetInt.
            dict["wWorkedOn12th1"] = this.wWorkedOn12th1;
            dict["wWorkedOn12th2"] = this.wWorkedOn12th2;
            dict["wWorkedOn12th3"] = this.wWorkedOn12th3;
            return dict;
        }
    }
}
