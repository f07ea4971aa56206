// Part of the web-service stand-in: the GALVADOR operations that give the deadline calculator
// its reference data, read from the tables under data/ (EPayments, EPaymentFrequencies,
// Holidays); its e-filings come from GetAllEFilings in EFileService.cs.
using System.ServiceModel;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;

namespace Syvetix.Stubs.WebServices
{
    public partial interface IGALVADORService
    {
        [OperationContract]
        PaymentInfo[] GetAllEPayments();

        [OperationContract]
        PaymentFrequencyInfo[] GetAllEPaymentFrequencies();

        [OperationContract]
        HolidayInfo[] GetAllHolidays();
    }

    public partial class GALVADORService
    {
        public PaymentInfo[] GetAllEPayments()
        {
            return Table.Load<PaymentInfo>("EPayments.tsv");
        }

        public PaymentFrequencyInfo[] GetAllEPaymentFrequencies()
        {
            return Table.Load<PaymentFrequencyInfo>("EPaymentFrequencies.tsv");
        }

        public HolidayInfo[] GetAllHolidays()
        {
            return Table.Load<HolidayInfo>("Holidays.tsv");
        }
    }
}
