namespace Syvetix.GALVADOR
{
    /// <summary>
    /// One key and value to match records by. It equals another parameter of the same name and
    /// value, and a raw value whose text is its own.
    /// </summary>
    public class SearchParameter
    {
        public SearchParameter(string name, object value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }

        public override bool Equals(object obj)
        {
            SearchParameter other = obj as SearchParameter;
            if (other != null)
            {
                return other.Name == this.Name && Equals(other.Value);
            }

            return string.Format("{0}", obj) == string.Format("{0}", this.Value);
        }

        public override int GetHashCode()
        {
            return string.Format("{0}={1}", this.Name, this.Value).GetHashCode();
        }
    }
}
