/*
 * Holds one period's start and end times; nothing checks that Start precedes End.
 */
using System;

namespace Syvetix.GALVADOR
{
    public class DatePeriod
    {
        public DateTime Start { get; set; }

        public DateTime End { get; set; }
    }
}
