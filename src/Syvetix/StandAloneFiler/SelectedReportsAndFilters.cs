/*
 * Holds, in SelectedReports, a serializable set of flags for which report kinds are chosen.
 * SpecGroupFilters stores filter values grouped by type: each type maps to a Hashtable used as a
 * set, with filter values as keys and null values. Types and filters are trimmed and upper-cased
 * on the way in, so lookups ignore case and surrounding spaces. A filter held under MONTHLYSUTA
 * keeps the same filter out of SUTA, and adding it to MONTHLYSUTA removes it from SUTA.
 * Enumerating the object yields type names.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// Summary description for SelectedReports.
	/// </summary>
	[Serializable]
	public class SelectedReports
	{
		public bool FederalW2;
		public bool StateW2;
		public bool LocalW2;
		public bool LocalOther;
		public bool _940 = false;
		public bool _1099 = false;
		public bool _1095 = false;
		public bool MonthlyLocal = false;
		public bool MonthlyRemitter = false;
		public bool QuarterlyRemitter = false;
		public bool ReportingQuarterly = false;
		public bool ReportingAnnual = false;
		public bool ReportingMonthly = false;
		public bool SUTA = false;
		public bool _941 = false;
		public bool _401K = false;
		public bool SSNV = false;
		public bool MultipleWorksite = false;
		public bool MonthlySUTA = false;
		public bool NewHireMultiState { get; set; }
		public bool NewHireSingleState { get; set; }
		public string NewHireState { get; set; }
		public bool EEO{ get; set; }
		public bool CES{ get; set; }
	}

	/// <summary>
	/// Utilized by the Submitter Information Manager in order to search a 
	/// work group based on a series of specifications.  Since we are now
	/// hiding all submission-related information from the filer, this
	/// provides a search mechanism.
	/// </summary>
	public class SpecGroupFilters : System.Collections.IEnumerable
	{
		private Hashtable filters;

		public SpecGroupFilters()
		{
			this.filters = new Hashtable();
		}

		public void AddFilter(string type, string filter)
		{
			// Null or blank types or filters are ignored without error.
			if (type == null || type.Trim().Length == 0 || filter == null || filter.Trim().Length == 0)
				return;

			type = type.ToUpper().Trim();
			filter = filter.ToUpper().Trim();
			bool canIAdd = true;
			// For example, after AddFilter("MonthlySUTA", "NY"), a call to AddFilter("suta ",
			// "ny") adds nothing.
			if (type == "SUTA")
			{
				canIAdd = CanIAdd(type, filter);
			}

			if (canIAdd)
			{
				Hashtable ht = (Hashtable) this.filters[type];
				if (ht == null)
					ht = new Hashtable();

				if (!ht.Contains(filter))
				{
					if (type == "MONTHLYSUTA")
					{
						DeleteThisFilterFromType(filter,"SUTA");
					}
					ht.Add(filter, null);
				}

				this.filters[type] = ht;
			}
		}

		/// <summary>
		/// Removes the type entry once its set becomes empty, so that Exists(type) returns false
		/// for it.
		/// </summary>
		private void DeleteThisFilterFromType(string filter, string type)
		{
			Hashtable ht = (Hashtable) this.filters[type];
			if (ht == null)
				return;

			if (ht.Contains(filter))
			{
				ht.Remove(filter);
				if (ht.Keys.Count == 0)
					this.filters.Remove(type);
			}
		}

		private bool CanIAdd(string type, string filter)
		{
			Hashtable ht = (Hashtable) this.filters["MONTHLYSUTA"];
			if (ht == null)
			{
				return true;
			}
			else
			{
				if (ht.Contains(filter))
					return false;
				else
					return true;
			}
		}

		public bool Exists(string type, string filter)
		{
			if (type == null || type.Trim().Length == 0 || filter == null || filter.Trim().Length == 0)
				return false;

			type = type.ToUpper().Trim();
			filter = filter.ToUpper().Trim();
			
			Hashtable ht = (Hashtable) this.filters[type];
			if (ht != null)
				ht.ToString();
			
			return (ht != null && ht.Contains(filter));
		}

		/// <summary>
		/// Reports whether any filter has been added for the type.
		/// </summary>
		public bool Exists(string type)
		{
			if (type == null || type.Trim().Length == 0)
				return false;

			type = type.ToUpper().Trim();

			return this.filters.Contains(type);

		}

		/// <summary>
		/// Yields type names only. The filter values have to be checked through Exists.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.filters.Keys.GetEnumerator();
		}
	}
}
