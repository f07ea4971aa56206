// Part of the web-service stand-in: the GALVADOR e-file service. Its contract is the server side of
// the client contract in GALVADORWebServiceSpace (same name, namespace, actions and data contracts), holding the
// operations the project calls; each answer is computed from the tables under data/.
using System.Linq;
using System.ServiceModel;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.Stubs.WebServices
{
    [ServiceContract(Name = "GALVADORWebService", Namespace = "http://tempuri.org/")]
    public partial interface IGALVADORService
    {
        [OperationContract]
        DataProviderField[] GetAllDataProviderFields();

        [OperationContract]
        string GetTransmitterControlCode(string filingType);

        [OperationContract]
        Ten99BoxMappingWithYear[] Get1099BoxMappingsWithYear();

        [OperationContract]
        GALVADOROldToNewLocalMappingInfo[] GetOldToNewLocalCodeConversionMapping(GALVADOROldLocalMuni[] oldLocalMuni);

        [OperationContract]
        PSDReportingInfo[] GetPSDReportingInfos(string[] PSDCodes);
    }

    /// <summary>
    /// The service password is not checked (the client hands it on hidden).
    /// </summary>
    public partial class GALVADORService : IGALVADORService
    {
        public DataProviderField[] GetAllDataProviderFields()
        {
            return Table.Load<DataProviderField>("DataProviderFields.tsv");
        }

        public string GetTransmitterControlCode(string filingType)
        {
            var row = Table.Load<TransmitterControlCode>("TransmitterControlCodes.tsv").FirstOrDefault(t => t.FilingType == filingType);
            return row == null ? null : row.Code;
        }

        public Ten99BoxMappingWithYear[] Get1099BoxMappingsWithYear()
        {
            return Table.Load<Ten99BoxMappingWithYear>("Ten99BoxMappings.tsv");
        }

        public GALVADOROldToNewLocalMappingInfo[] GetOldToNewLocalCodeConversionMapping(GALVADOROldLocalMuni[] oldLocalMuni)
        {
            return Table.Load<GALVADOROldToNewLocalMappingInfo>("OldToNewLocalMappings.tsv")
                .Where(m => oldLocalMuni.Any(o => o.LocalCode == m.LocalCode && (o.MunicipalityCode ?? "") == (m.MunicipalityCode ?? "")))
                .ToArray();
        }

        public PSDReportingInfo[] GetPSDReportingInfos(string[] PSDCodes)
        {
            return Table.Load<PSDReportingInfo>("PSDReportingInfos.tsv").Where(p => PSDCodes.Contains(p.PSDCode)).ToArray();
        }
    }

    public class TransmitterControlCode
    {
        public string FilingType { get; set; }
        public string Code { get; set; }
    }
}
