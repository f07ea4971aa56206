namespace Syvetix.GALVADOR
{
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// A record whose child records carry State (and local) keys: its data joined with the
    /// children of one state or local. A null value stands for every value the children hold.
    /// </summary>
    public class XmlDataWithStateChildInfo : XmlData
    {
        public XmlDataWithStateChildInfo(XmlReader reader, XmlData parent)
            : base(reader, parent)
        {
        }

        public IEnumerable<Dictionary<string, object>> GetDataForState(string state)
        {
            return GetMyDataAndChildDataWithSearchParameters(new List<SearchParameter>() { new SearchParameter("State", state) }, "Local");
        }

        protected IEnumerable<Dictionary<string, object>> GetDataForLocalProtected(string state, string localCode, string municipalityCode)
        {
            return GetMyDataAndChildDataWithSearchParameters(new List<SearchParameter>() { new SearchParameter("State", state), new SearchParameter("LocalCode", localCode), new SearchParameter("MunicipalityCode", municipalityCode) }, "LocalOther");
        }

        protected IEnumerable<Dictionary<string, object>> GetDataForLocalOtherProtected(string state, string localCode, string municipalityCode, string taxType)
        {
            return GetMyDataAndChildDataWithSearchParameters(new List<SearchParameter>() { new SearchParameter("State", state), new SearchParameter("LocalCode", localCode), new SearchParameter("MunicipalityCode", municipalityCode), new SearchParameter("TaxType", taxType) }, "LocalW2");
        }
    }
}
