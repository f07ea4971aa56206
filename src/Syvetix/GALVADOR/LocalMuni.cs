namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Identifies a locality by its local code and municipality code together.
    /// </summary>
    public class LocalMuni
    {
        public string LocalCode { get; set; }
        public string MunicipalityCode { get; set; }

        /// <summary>
        /// Two instances are equal only when both codes match by ordinal string comparison; two
        /// null codes count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            LocalMuni other = obj as LocalMuni;

            // A null or a non-LocalMuni argument is never equal.
            if (other == null)
            {
                return false;
            }

            return other.LocalCode == this.LocalCode && other.MunicipalityCode == this.MunicipalityCode;
        }

        /// <summary>
        /// Hash code built from both codes, so equal instances give equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + (LocalCode == null ? 0 : LocalCode.GetHashCode());
                hash = hash * 31 + (MunicipalityCode == null ? 0 : MunicipalityCode.GetHashCode());
                return hash;
            }
        }
    }

    // Left out of the build: this repeat of the GALVADORWebServiceSpace data contract, standing in XmlDataProvider's
    // own namespace, would hide the contract the service's answer is read into.
#if LOCALMUNI_OLD_TO_NEW_MAPPING_COPY
    /// <summary>
    /// One row of the map from an old local tax code to its new reporting fields; every field is a
    /// plain string with no checks.
    /// </summary>
    public class GALVADOROldToNewLocalMappingInfo
    {
        public string GSLocalTaxCode { get; set; }
        public string ReportingJurisdiction { get; set; }
        public string State { get; set; }
        public string LocalCode { get; set; }
        public string MunicipalityCode { get; set; }
        public string PSDCode { get; set; }
        public string TaxType { get; set; }
        public string LocalTaxType { get; set; }
        public string LocalityName { get; set; }
        public string ReportingJurisdictionName { get; set; }
    }
#endif
}
