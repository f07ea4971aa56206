/*
 * Holds one named total for a company as an untyped value with a category, and offers raw,
 * display-formatted and numeric views of it. FormattedString picks a format from the value's
 * runtime type. For decimals whose name contains "Rate", the percent precision is computed by
 * FormatPercentWithVariableDecimalPlaces.
 */
using System;

namespace Syvetix.GALVADOR
{
    [Serializable]
    public class GALVADORTotal
    {
        public GALVADORTotal()
        {
        }

        public GALVADORTotal(string totalName, object value, string companyID, TotalType typeOfTotal = TotalType.Other)
        {
            TotalName = totalName;
            Value = value;
            CompanyID = companyID;
            TypeOfTotal = typeOfTotal;
        }

        public string CompanyID { get; set; }
        public string TotalName { get; set; }
        public Object Value { get; set; }
        public TotalType TypeOfTotal { get; set; }

        public string UnformattedString
        {
            get { return Value.ToString(); }
        }
        public string FormattedString
        {
            get
            {
                // Only a boxed decimal or int matches these checks; other numeric types, such as
                // double, fall through to plain ToString.
                if (Value is decimal)
                {
                    if (TotalName.Contains("Rate"))
                    {
                        return FormatPercentWithVariableDecimalPlaces((decimal)Value);
                    }
                    else
                    {
                        return ((decimal)Value).ToString("c");
                    }
                }

                if (Value is int)
                {
                    return ((int)Value).ToString("n0");
                }

                return Value.ToString();
            }
        }

        public override string ToString()
        {
            return TotalName + "=" + Value.ToString( );
        }

        public decimal? NumericValue
        {
            get
            {
                decimal numeric = 0;
                // Parsing the value's string form means non-numeric values yield null instead of
                // throwing.
                bool isNumeric = decimal.TryParse(Value.ToString(), out numeric);
                if (isNumeric) { 
                    return numeric;
                } else
                {
                    return null;
                }
            }
        }

        private string FormatPercentWithVariableDecimalPlaces(decimal input)
        {
            var strInput = input.ToString("f15");

            var afterDecimal = strInput.Substring(strInput.IndexOf('.') + 1);
            // Starting at -2 offsets the two places the percent format shifts. For 0.0525 the
            // digits are 052500000000000, four digits precede the all-zero tail, decimals ends at
            // 2, and p2 gives 5.25 percent.
            var decimals = -2;
            for (int x = 0; x < afterDecimal.Length; x++)
            {
                var remaining = afterDecimal.Substring(x);
                if (IsAllZeros(remaining))
                {
                    break;
                }
                else
                {
                    decimals++;
                }
            }

            // The clamp keeps whole percents at p0, e.g. 0.05 ends with decimals 0 and shows 5
            // percent.
            return input.ToString("p" + Math.Max(decimals, 0).ToString());
        }

        private bool IsAllZeros(string value)
        {
            // An empty string counts as all zeros.
            foreach (char c in value.ToCharArray())
            {
                if (c != '0')
                {
                    return false;
                }
            }
            return true;
        }

    }
}
