// The members of the GALVADOR data contracts that the deadline calculator reads: payment
// frequencies with their weekend and holiday rules, holidays, and a return's state due date.
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    using System.Runtime.Serialization;

    public partial class PaymentFrequencyInfo {
        [DataMember] public string Type { get; set; }
        [DataMember] public string Jurisdiction { get; set; }
        [DataMember] public string Frequency { get; set; }
        [DataMember] public string DueHolidayAdjustment { get; set; }
        [DataMember] public string DueSaturdayAdjustment { get; set; }
        [DataMember] public string DueSundayAdjustment { get; set; }
    }

    public partial class HolidayInfo {
        [DataMember] public string Jurisdiction { get; set; }
        [DataMember] public System.DateTime Date { get; set; }
        [DataMember] public string Name { get; set; }
    }

    public partial class FilingInfo {
        [DataMember] public System.DateTime? StateDueDate { get; set; }
    }
}
