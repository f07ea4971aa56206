using System.Collections.Generic;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// The payments a worker works out for a list of liabilities, sorted by due date.
    /// </summary>
    public class PaymentSchedule : List<EPaymentDeadline>
    {
    }
}
