namespace Syvetix.GALVADOR.Editor
{
    /// <summary>
    /// A summable field of the editor grids: the level it belongs to, its summary and the format of
    /// its cells and footer.
    /// </summary>
    public class SummaryInfoItem
    {
        public enum JurisdictionLevel
        {
            Federal,
            State,
            Local
        }

        public SummaryInfoItem(JurisdictionLevel jurisdictionType, string fieldName, DevExpress.Data.SummaryItemType summaryType, string formatString, decimal orderBy)
        {
            JurisdictionType = jurisdictionType;
            FieldName = fieldName;
            SummaryType = summaryType;
            FormatString = formatString;
            OrderBy = orderBy;
        }

        public JurisdictionLevel JurisdictionType { get; set; }
        public string FieldName { get; set; }
        public DevExpress.Data.SummaryItemType SummaryType { get; set; }
        public string FormatString { get; set; }
        public decimal OrderBy { get; set; }
    }
}
