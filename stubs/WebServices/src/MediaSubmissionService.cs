// Part of the web-service stand-in: how each e-filing that is mailed on media is sent (its media,
// mailing label, disk label and the forms that go with it), from data/efile/MediaFilingSubmissionInfos.tsv.
using System.ServiceModel;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.Stubs.WebServices
{
    public partial interface IGALVADORService
    {
        [OperationContract]
        MediaFilingSubmissionInfo[] GetMediaFilingSubmissionInfo();
    }

    public partial class GALVADORService
    {
        public MediaFilingSubmissionInfo[] GetMediaFilingSubmissionInfo()
        {
            return Table.Load<MediaFilingSubmissionInfo>("efile/MediaFilingSubmissionInfos.tsv");
        }
    }
}
