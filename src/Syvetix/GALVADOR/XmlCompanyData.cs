/*
 * Wraps one company record of the payroll XML and exposes its child records and fields. Child
 * records live in the inherited Children collection, keyed by element name. Each list property
 * creates its entry on first use, so callers can add to the returned list and the company keeps
 * those records. Lookups by employee or worksite ID scan those lists, and RebuildLocalCaches hands
 * the work to each employee. Scalar properties read the company's own Data, while local queries go
 * through the inherited search over this record and its children.
 */
namespace Syvetix.GALVADOR
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;

    /// <summary>
    /// A <Company> of the payroll XML: its fields, its child records by element name, and what its
    /// employees stored on it while they were read (states and locals with data, PSD codes).
    /// </summary>
    public class XmlCompanyData : XmlDataWithStateChildInfo
    {
        /// <summary>
        /// Same as the two-argument form, with no parent record.
        /// </summary>
        public XmlCompanyData(XmlReader reader)
            : this(reader, null)
        {
        }

        public XmlCompanyData(XmlReader reader, XmlData parent)
            : base(reader, parent)
        {
        }

        /// <summary>
        /// The list held in Children, so records added to it belong to the company.
        /// </summary>
        private List<XmlData> ChildList(string name)
        {
            // The empty list is created and stored on first access. A company with no Vendor
            // elements therefore still returns a live list, and anything added to it shows up in
            // Children afterward.
            if (!this.Children.ContainsKey(name))
            {
                this.Children.Add(name, new List<XmlData>());
            }
            return this.Children[name];
        }

        /// <summary>
        /// Each property names one child element, and the string must match that element name
        /// exactly because Children is keyed by it.
        /// </summary>
        public List<XmlData> Employees { get { return ChildList("Employee"); } }
        public List<XmlData> Vendors { get { return ChildList("Vendor"); } }
        public List<XmlData> Recipients { get { return ChildList("Recipient"); } }
        public List<XmlData> Worksites { get { return ChildList("Worksite"); } }
        public List<XmlData> Totals { get { return ChildList("Total"); } }
        public List<XmlData> EncryptedFields { get { return ChildList("EncryptedField"); } }
        public List<XmlData> EParameters { get { return ChildList("EParameter"); } }
        public List<XmlData> Liabilities { get { return ChildList("Liability"); } }
        public List<XmlData> Payments { get { return ChildList("Payment"); } }
        public List<XmlData> PaymentHistories { get { return ChildList("PaymentHistory"); } }
        public List<XmlData> Company940StateCreditReductions { get { return ChildList("Company940StateCreditReduction"); } }
        public List<XmlData> Company940ScheduleRs { get { return ChildList("Company940ScheduleR"); } }
        public List<XmlData> Company1094COtherALEMembers { get { return ChildList("Company1094COtherALEMember"); } }
        public List<XmlData> WorkersCompensations { get { return ChildList("WorkersCompensation"); } }

        public XmlData GetEmployee(string employeeID)
        {
            // Casts every Employee entry to XmlEmployeeData, so the list must hold only that type.
            // Returns null when no ID matches, and the first match when IDs repeat.
            return Employees.FirstOrDefault(e => ((XmlEmployeeData)e).EmployeeID == employeeID);
        }

        public Dictionary<string, object> GetWorksiteData(string worksiteID)
        {
            // Unlike GetEmployee, a missing worksite yields an empty dictionary rather than null,
            // so callers can read fields without a null check.
            var worksite = Worksites.Cast<XmlWorksiteData>().FirstOrDefault(w => w.WorksiteID == worksiteID);
            return worksite != null ? worksite.GetData() : new Dictionary<string, object>();
        }

        public List<string> GetCompanyStorage(string name)
        {
            // A missing name gives a fresh empty list that is not stored, so adding to it leaves
            // companyStorage unchanged.
            return companyStorage.ContainsKey(name) ? companyStorage[name] : new List<string>();
        }

        public void RebuildLocalCaches()
        {
            // Casts each entry, so Employees must hold only XmlEmployeeData.
            foreach (XmlEmployeeData employee in Employees)
            {
                employee.RebuildLocalCaches();
            }
        }

        public IEnumerable<Dictionary<string, object>> GetDataForLocal(string state, string localCode)
        {
            // Filters this company and its children on both State and LocalCode. It calls the
            // search without the extra child-name argument that the base class queries pass.
            return GetMyDataAndChildDataWithSearchParameters(new List<SearchParameter>() { new SearchParameter("State", state), new SearchParameter("LocalCode", localCode) });
        }

        /// <summary>
        /// The IsSubmitter attribute is read as a number, so 1, "1" and true all count.
        /// </summary>
        public bool IsSubmitter
        {
            get
            {
                object value = Data.ContainsKey("IsSubmitter") ? Data["IsSubmitter"] : null;
                // A missing attribute gives false. Otherwise the value's text must be exactly "1"
                // or "true" in any case, so "Y" or "2" count as false.
                return value != null && (value.ToString() == "1" || value.ToString().ToLower() == "true");
            }
        }

        public string CompanyName { get { return GetStringValue("CompanyName"); } }
        public DateTime ReportingDate { get { return GetDateTimeValue("ReportingDate"); } }
        public string PaymentFrequency { get { return GetStringValue("PaymentFrequency"); } }
        public DateTime NewHireStartDate { get { return GetDateTimeValue("NewHireStartDate"); } }
        public DateTime NewHireEndDate { get { return GetDateTimeValue("NewHireEndDate"); } }
        public decimal Total941Wages { get { return GetData().GetDecimal("Total941Wages"); } }
        public decimal TotalPayments { get { return GetData().GetDecimal("TotalPayments"); } }
        public decimal Total945TaxAmount { get { return GetData().GetDecimal("Total945TaxAmount"); } }
        public string cAddress1 { get { return GetStringValue("cAddress1"); } }
        public string cAddress2 { get { return GetStringValue("cAddress2"); } }
        public string cCity { get { return GetStringValue("cCity"); } }
        public string cState { get { return GetStringValue("cState"); } }
        public string cZip { get { return GetStringValue("cZip"); } }
        public string cZipExtension { get { return GetStringValue("cZipExtension"); } }
        public string cPSDCode { get { return GetStringValue("cPSDCode"); } }
    }
}
