// Part of the web-service stand-in: the GALVADOR operation only the advanced mode editor calls, the
// display captions of the payroll fields, answered from data/DataProviderFieldDisplayInfo.tsv.
using System.ServiceModel;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.Stubs.WebServices
{
    public partial interface IGALVADORService
    {
        [OperationContract] DataProviderFieldDisplayInfo[] GetDataProviderFieldDisplayInfo();
    }

    public partial class GALVADORService
    {
        public DataProviderFieldDisplayInfo[] GetDataProviderFieldDisplayInfo()
        {
            return Table.Load<DataProviderFieldDisplayInfo>("DataProviderFieldDisplayInfo.tsv");
        }
    }
}
