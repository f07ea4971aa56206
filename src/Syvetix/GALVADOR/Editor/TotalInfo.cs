using static Syvetix.GALVADOR.UtilizedDataCollector;

namespace Syvetix.GALVADOR.Editor
{
    /// <summary>
    /// One total of the totals panel: its name, the spec field it comes from and its summary. The
    /// value is read from the panel's control, so the second argument is not kept.
    /// </summary>
    public class TotalInfo
    {
        public TotalInfo(string totalName, object totalValue, UtilizedDataField utilizedDataObject, SummaryInfoItem summaryInfo)
        {
            TotalName = totalName;
            UtilizedDataObject = utilizedDataObject;
            SummaryInfo = summaryInfo;
        }

        public string TotalName { get; set; }
        public UtilizedDataField UtilizedDataObject { get; set; }
        public SummaryInfoItem SummaryInfo { get; set; }
    }
}
