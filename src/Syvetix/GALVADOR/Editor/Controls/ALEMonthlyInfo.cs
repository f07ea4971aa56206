/*
 * Holds one month of an ALE member's coverage and employee counts, and turns it into
 * month-suffixed fields for saving.
 */
using System.Collections.Generic;

namespace Syvetix.GALVADOR.Editor.Controls
{
    /// <summary>
    /// One month row of the ALE member grid. Month 0 is the all-months row and is not saved.
    /// </summary>
    public class ALEMonthlyInfo
    {
        public int Month { get; set; }
        public bool MinimumEssentialCoverageIndicator { get; set; }
        public int? FullTimeEmployeeCount { get; set; }
        public int? TotalEmployeeCount { get; set; }
        public bool AggregatedGroupIndicator { get; set; }
        public string Section4980HIndicator { get; set; }

        /// <summary>
        /// Keys carry the month number, so Month 3 gives FullTimeEmployeeCountMonth3. The month 0
        /// row returns an empty dictionary and so adds nothing when merged. Empty counts are stored
        /// as null.
        /// </summary>
        public Dictionary<string, object> ToDictionary()
        {
            var month = new Dictionary<string, object>();
            if (Month == 0)
                return month;
            month["MinimumEssentialCoverageIndicatorMonth" + Month] = MinimumEssentialCoverageIndicator;
            month["FullTimeEmployeeCountMonth" + Month] = FullTimeEmployeeCount;
            month["TotalEmployeeCountMonth" + Month] = TotalEmployeeCount;
            month["AggregatedGroupIndicatorMonth" + Month] = AggregatedGroupIndicator;
            // Stored under the TransitionRelief key, not under the property's own name.
            month["Section4980HTransitionReliefIndicatorMonth" + Month] = Section4980HIndicator;
            return month;
        }
    }
}
