namespace Syvetix.GALVADOR
{
    using System;
    using System.Text;

    /// <summary>
    /// The PSD codes of a payroll that the PSD table does not know, gathered while the data is
    /// altered for PA Act 32 and thrown once at the end.
    /// </summary>
    public class UnrecognizedPSDException : Exception
    {
        private StringBuilder details = new StringBuilder();

        public UnrecognizedPSDException()
            : base("The payroll holds PSD codes that are not recognized.")
        {
        }

        public bool ThrowMe { get; private set; }

        /// <summary>
        /// One line per unrecognized code: company, what holds the code, its ID and the code.
        /// </summary>
        public string UnrecognizedPSDDetails
        {
            get { return details.ToString(); }
        }

        public void AddUnrecognizedPSDInfo(string companyName, string kind, string id, string psdCode)
        {
            details.AppendLine(string.Format("{0}: {1} {2} has the PSD code {3}", companyName, kind, id, psdCode));
            ThrowMe = true;
        }
    }
}
