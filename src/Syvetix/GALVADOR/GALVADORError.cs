/*
 * Describes one error found while processing data: its message, severity, category, the company,
 * employee and data column it concerns, optional IDs, and an attached object. The full constructor
 * fills these and derives a display name for who the error is about. ToString renders a one-line
 * summary.
 */
using System;

namespace Syvetix.GALVADOR
{
    [Serializable]
    public class GALVADORError
    {
        /// <summary>
        /// Leaves every property at its default, including a null FriendlyWho.
        /// </summary>
        public GALVADORError()
        {
        }

        public GALVADORError(string error, GALVADORErrorType errortype = GALVADORErrorType.Other, GALVADORErrorSeverity severity = GALVADORErrorSeverity.Error,
           string companyID = null, string employeeID = null, string friendlyEmployeeOrCompanyName = null, string dataColumn = null,
           string agencyErrorID = null, int errorID = 0, Object errorObject = null)
        {
            Message = error;
            ErrorType = errortype;
            CompanyID = companyID;
            EmployeeID = employeeID;
            DataColumn = dataColumn;
            Severity = severity;

            FriendlyWho = friendlyEmployeeOrCompanyName;
            // Only a null name triggers the fallback, so an empty string is kept. With no employee
            // ID the name is "Company"; otherwise the ID is appended, e.g. "42" gives "Employee
            // ID# 42".
            if (FriendlyWho == null)
            {
                if (employeeID == null)
                {
                    FriendlyWho = "Company";
                }
                else
                {
                    FriendlyWho = "Employee ID# " + employeeID;
                }
            }

            ErrorID = errorID;
            AgencyErrorID = agencyErrorID;
            ErrorObject = errorObject;
        }

        public string CompanyID { get; set; }
        public string EmployeeID { get; set; }
        public string DataColumn { get; set; }

        public GALVADORErrorSeverity Severity { get; set; }
        public GALVADORErrorType ErrorType { get; set; }

        public string Message { get; set; }
        /// <summary>
        /// Neither constructor sets ErrorCode, so it stays null unless assigned afterwards.
        /// </summary>
        public string ErrorCode { get; set; }
        public int ErrorID { get; set; }
        public string AgencyErrorID { get; set; }
        public string FriendlyWho { get; set; }

        public Object ErrorObject { get; set; }

        public override string ToString()
        {
            // The company and employee parts appear only when non-empty, e.g. "Bad SSN", Error,
            // Other and employee "7" give "Bad SSN (Error) (Other) E:7".
            return string.Format("{0} ({1}) ({2}){3}{4}", Message, Severity.ToString(), ErrorType.ToString(), (CompanyID != null && CompanyID.Length > 0) ? " C:" + CompanyID : "", (EmployeeID != null && EmployeeID.Length > 0) ? " E:" + EmployeeID : "");
        }
    }
}
