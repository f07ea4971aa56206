using System;
using System.Text.RegularExpressions;

namespace Syvetix.GALVADOR.DeadlineCalculator
{
    /// <summary>
    /// A tax type and the jurisdiction that levies it, e.g. ("Withholding", "US-OH-ParmaCity").
    /// Two instances with the same type and jurisdiction are equal.
    /// </summary>
    public class TypeJur
    {
        public string Type { get; private set; }
        public string Jurisdiction { get; private set; }

        public TypeJur(string type, string jurisdiction)
        {
            Type = type;
            Jurisdiction = jurisdiction;
        }

        /// <summary>
        /// A readable name made from the jurisdiction code: "US" is Federal, a state is its code
        /// ("US-SC" gives "SC"), a local is its name with spaces ("US-OH-OttawaHillsCity" gives
        /// "Ottawa Hills City").
        /// </summary>
        public string JurisdictionName
        {
            get
            {
                if (Jurisdiction == null)
                    return null;
                string[] parts = Jurisdiction.Split('-');
                if (parts.Length == 1)
                    return Jurisdiction == "US" ? "Federal" : Jurisdiction;
                string name = string.Join("-", parts, parts.Length == 2 ? 1 : 2, parts.Length == 2 ? 1 : parts.Length - 2);
                return Regex.Replace(name, "(?<=[a-z.])(?=[A-Z])", " ");
            }
        }

        public override string ToString()
        {
            return Type + " " + Jurisdiction;
        }

        public override bool Equals(object obj)
        {
            TypeJur other = obj as TypeJur;
            return !ReferenceEquals(other, null) && other.Type == Type && other.Jurisdiction == Jurisdiction;
        }

        public override int GetHashCode()
        {
            return (Type ?? "").GetHashCode() ^ (Jurisdiction ?? "").GetHashCode();
        }

        public static bool operator ==(TypeJur a, TypeJur b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(TypeJur a, TypeJur b)
        {
            return !(a == b);
        }
    }
}
