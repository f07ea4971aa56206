/*
 * Formats a month number for display: 0 becomes "All 12 Months" and 1 to 12 become the current
 * culture's abbreviated month name. Any other value makes the DateTime constructor throw.
 */
using System;

namespace Syvetix.GALVADOR.Editor.Controls
{
    public class Ten94MonthFormatter : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type formatType)
        {
            return this;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            int monthNum = Convert.ToInt32(arg);
            if (monthNum == 0)
            {
                return "All 12 Months";
            }
            return new DateTime(2014, monthNum, 1).ToString("MMM");
        }
    }
}
