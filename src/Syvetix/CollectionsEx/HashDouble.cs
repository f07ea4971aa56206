using System.Collections;

namespace Syvetix.CollectionsEx
{
	/// <summary>
	/// A table keyed by two keys: an outer key, then an inner key within it.
	/// </summary>
	public class HashDouble
	{
		private Hashtable outer = new Hashtable();

		public bool Contains(string key1, string key2)
		{
			Hashtable inner = GetInnerHash(key1);
			return inner != null && inner.ContainsKey(key2);
		}

		public void Add(string key1, string key2, object value)
		{
			Hashtable inner = GetInnerHash(key1);
			if (inner == null)
				outer[key1] = inner = new Hashtable();
			inner.Add(key2, value);
		}

		/// <summary>The inner keys and values of key1, or null when it has none.</summary>
		public Hashtable GetInnerHash(string key1)
		{
			return (Hashtable)outer[key1];
		}

		public object this[string key1, string key2]
		{
			get
			{
				Hashtable inner = GetInnerHash(key1);
				return inner == null ? null : inner[key2];
			}
			set
			{
				Hashtable inner = GetInnerHash(key1);
				if (inner == null)
					outer[key1] = inner = new Hashtable();
				inner[key2] = value;
			}
		}
	}
}
