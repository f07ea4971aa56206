/*
 * Holds the per-box definitions of a form map and the per-record collection that stores them.
 * BoxInfo carries one box's identity, placement fractions (px, py, pdx, pdy), formatting, equation
 * and current value, built either from an XML element's attributes or from explicit arguments.
 * BoxInfoCollection keeps BoxInfo objects in a Hashtable for lookup and a parallel ArrayList for
 * insertion order. It derives record values such as names, ID numbers and ZIP codes from
 * well-known box keys, and falls back to its own public fields when a box is absent.
 * GetNameFromSort and GetSpecialField choose among those derived values by a display name.
 */
namespace Syvetix.Cosmos
{
	using System;
	using System.Xml;
	using System.Collections;
	using System.Globalization;
	using System.Drawing.Printing;
	using System.Xml.Serialization;

	#region BoxInfo and BoxInfoCollection

    [Serializable]
	public class BoxInfo : ICloneable
    {
        /// <summary>
        /// Reads every attribute of the element the reader is positioned on. Attribute names are
        /// matched case-sensitively and unknown ones are ignored. torder starts at Int32.MaxValue,
        /// so a box without TOrder keeps that value. When the loop ends the reader stays on the
        /// last attribute, so a caller that keeps reading may need MoveToElement.
        /// </summary>
        public BoxInfo(XmlTextReader xtr)
        {
            torder = Int32.MaxValue;
            xtr.MoveToFirstAttribute();
            do
            {
                switch (xtr.Name)
                {
                    case "BoxID":
                        if (xtr.Value.ToLower() == "box16")
                            xtr.ToString();
                        boxid = xtr.Value;
                        break;
                    case "Map":
                        map = xtr.Value;
                        break;
                    case "Name":
                        name = xtr.Value;
                        break;
                    case "Type":
                        type = xtr.Value;
                        break;
                    case "Format":
                        format = xtr.Value;
                        break;
                    case "Description":
                        desc = xtr.Value;
                        break;
                    case "Justification":
                        justification = xtr.Value;
                        break;
                    case "px":
                        // float.Parse uses the invariant culture, int.Parse the current culture, and
                        // both throw on bad text. This applies to px, py, pdx, pdy and TOrder.
                        px = float.Parse(xtr.Value, CultureInfo.InvariantCulture);
                        break;
                    case "py":
                        py = float.Parse(xtr.Value, CultureInfo.InvariantCulture);
                        break;
                    case "pdx":
                        pdx = float.Parse(xtr.Value, CultureInfo.InvariantCulture);
                        break;
                    case "pdy":
                        pdy = float.Parse(xtr.Value, CultureInfo.InvariantCulture);
                        break;
                    case "DefVal":
                        defval = xtr.Value;
                        break;
                    case "StripCharacters":
                        stripchars = xtr.Value;
                        break;
                    case "Factor":
                        factor = xtr.Value;
                        break;
                    case "Locked":
                        locked = xtr.Value;
                        break;
                    case "Equation":
                        equation = xtr.Value;
                        break;
                    case "MinValue":
                        minvalue = xtr.Value;
                        break;
                    case "TOrder":
                        torder = int.Parse(xtr.Value);
                        break;
                    // A missing UserEditable attribute leaves the field false, while one that is
                    // present but not a valid bool makes it true.
                    case "UserEditable":
                        try
                        {
                            userEditable = bool.Parse(xtr.Value);
                        }
                        catch
                        {
                            userEditable = true;
                        }
                        break;
                    case "Error":
                        error = xtr.Value;
                        break;
                    default:
                        break;
                }
            }
            while (xtr.MoveToNextAttribute());
        }

		/// <summary>
		/// This constructor leaves userEditable false and error null.
		/// </summary>
		public BoxInfo(string boxid, string map, string name, string type, 
			string format, string desc, string justification, float px, float py, float pdx, float pdy, 
			string val, string defval, string stripchars, string factor, string locked, 
			string equation, string minvalue, int torder)
		{
			this.pdy = pdy;
			this.pdx = pdx;
			this.py = py;
			this.px = px;
			this.justification = justification;
			this.desc = desc;
			this.format = format;
			this.type = type;
			this.name = name;
			this.map = map;
			this.boxid = boxid;
			this.val = val;
			this.defval = defval;
			this.stripchars = stripchars;
			this.factor = factor;
			this.locked = locked;
			this.equation = equation;
			this.minvalue = minvalue;
			this.torder = torder;
		}

        public BoxInfo(string boxid, string map, string name, string type,
            string format, string desc, string justification, float px, float py, float pdx, float pdy,
            string val, string defval, string stripchars, string factor, string locked,
            string equation, string minvalue, int torder, bool userEditable, string error)
        {
            this.pdy = pdy;
            this.pdx = pdx;
            this.py = py;
            this.px = px;
            this.justification = justification;
            this.desc = desc;
            this.format = format;
            this.type = type;
            this.name = name;
            this.map = map;
            this.boxid = boxid;
            this.val = val;
            this.defval = defval;
            this.stripchars = stripchars;
            this.factor = factor;
            this.locked = locked;
            this.equation = equation;
            this.minvalue = minvalue;
            this.torder = torder;
            this.userEditable = userEditable;
            this.error = error;
        }

		public string boxid;
		public string map;
		public string name;
		public string type;
		public string format;
		public string desc;
		public string justification;
		public float px, py, pdx, pdy;
		public string val;
		public string defval;
		public string stripchars;
		public string factor;
		public string locked;
		public string equation;
		public string minvalue;
        public bool userEditable;
		public int torder;
        public string error;

		/// <summary>
		/// Carries over every field except val, which the clone starts as an empty string, so the
		/// clone is a blank box with the same definition.
		/// </summary>
		public object Clone()
		{
			BoxInfo ret = new BoxInfo(boxid, map, name, type, format, desc, justification, px, py, pdx, pdy,
				string.Empty, defval, stripchars, factor, locked, equation, minvalue, torder, userEditable, error);
			return ret;
		}
	}

    [Serializable]
	public class BoxInfoCollection
	{
		/// <summary>
		/// Record-level fallbacks that the private getters return when the matching box key is
		/// absent.
		/// </summary>
		public string firstname;
		public string lastname;
		public string sin;
		public string ssn;
        public string TIN;
        public string vendorname;
        public string companyname;
        public string local;
        public string zip;
        public string employeeid;

        public bool active;

        public string location, department;

		/// <summary>
		/// Maps each key to its BoxInfo. AddBoxInfo, ClearBoxInfos and the indexer setter update it
		/// together with boxvals.
		/// </summary>
		private Hashtable boxInfos;

		/// <summary>
		/// Returns a snapshot of the keys in Hashtable order, which is not insertion order;
		/// GetBoxInfos gives insertion order.
		/// </summary>
		public ArrayList GetKeys()
		{
			return new ArrayList(boxInfos.Keys);
		}

        /// <summary>
        /// boxvals keeps insertion order for GetBoxInfos. The indexer setter replaces the entry
        /// in boxvals in place, or appends it for a new key.
        /// </summary>
        private ArrayList boxvals = new ArrayList();
		public BoxInfoCollection()
		{
			boxInfos = new Hashtable();
            active = true;
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException on a duplicate key before boxvals is touched, so
		/// both stores stay in step. Use the indexer to replace an entry.
		/// </summary>
		public void AddBoxInfo(object key, BoxInfo bi)
		{
			boxInfos.Add(key, bi);
            boxvals.Add(bi);
		}

		public void ClearBoxInfos()
		{
			boxInfos.Clear();
            boxvals.Clear();
		}

		public int Count
		{
			get
			{
				return boxInfos.Count;
			}
		}

		/// <summary>
		/// The array is sized from the Hashtable but filled from boxvals in insertion order, which
		/// relies on both holding the same number of entries.
		/// </summary>
		public BoxInfo[] GetBoxInfos()
		{
			BoxInfo[] ret = new BoxInfo[boxInfos.Values.Count];
            boxvals.CopyTo(ret, 0);
			return ret;
		}

		/// <summary>
		/// Get returns null for an unknown key.
		/// </summary>
		public BoxInfo this[object key]
		{
			get
			{
				return (BoxInfo) boxInfos[key];
			}
			set
			{
				// IndexOf compares with BoxInfo's Equals, which is not overridden here, so it
				// finds the stored instance by reference.
				int i = boxInfos.ContainsKey(key) ? boxvals.IndexOf(boxInfos[key]) : -1;
				if (i >= 0) boxvals[i] = value; else boxvals.Add(value);
				boxInfos[key] = value;
			}
		}

        /// <summary>
        /// Maps a fixed set of display names to the derived getters, for example "First Name" with
        /// a space and "EmployeeID" without. Any other key returns that box's val, or null if there
        /// is no such box.
        /// </summary>
        public string GetSpecialField(string key)
        {
            string temp = key;
            temp.Replace(" ", "");
            if (temp == "First Name") return GetFirstName();
            else if (temp == "Last Name") return GetLastName();
            else if (temp == "SSN") return GetSSN();
            else if (temp == "SIN") return GetSIN();
            else if (temp == "TIN") return GetTIN();
            else if (temp == "Vendor Name") return GetVendorName();
            else if (temp == "Zip") return GetZip();
            else if (temp == "EmployeeID") return GetEmployeeID();

            if (this[key] == null)
                return null;

            return this[key].val;
        }

		/// <summary>
		/// Like most getters below, returns the named box's val whenever that box exists, even if
		/// val is null, and otherwise the matching public field.
		/// </summary>
		private string GetTIN()
        {
            if (boxInfos["TIN"] == null)
            {
                return TIN;
            }

            string str = ((BoxInfo)boxInfos["TIN"]).val;
            return str;
        }

        private string GetDepartment()
        {
            if (boxInfos["Department"] == null)
            {
                return department;
            }
            return ((BoxInfo)boxInfos["Department"]).val;
        }

        private string GetLocation()
        {
            if (boxInfos["Location"] == null)
            {
                return location;
            }
            return ((BoxInfo)boxInfos["Location"]).val;
        }

        /// <summary>
        /// A VendorName box whose val is null falls back to VendorName2; an empty string does not.
        /// </summary>
        private string GetVendorName()
        {
            if (boxInfos["VendorName"] == null)
            {
                return vendorname;
            }
            string str = ((BoxInfo)boxInfos["VendorName"]).val;
            if (str == null && boxInfos["VendorName2"] != null)
                str = ((BoxInfo)boxInfos["VendorName2"]).val;
            return str;
        }

        /// <summary>
        /// Joins the lines in reverse order (add3, add2, add1) and returns the first run of five
        /// digits, or an empty string if there is none. For example, add1 "12 Main St", add2
        /// "Springfield 62704" and a null add3 give "62704". A longer digit run yields its first
        /// five digits.
        /// </summary>
        public static string ParseZip(string add1, string add2, string add3)
        {
            string data = add3 + " " + add2 + " " + add1;
            if (data == null || data.Length == 0)
                return null;

            System.Text.RegularExpressions.Match theMatch = System.Text.RegularExpressions.Regex.Match(data, @".*?(?<zip>\d{5}).*?");
            string groupMatch = theMatch.Groups["zip"].Value;
            return groupMatch;
        }

		/// <summary>
		/// A FullName box with a non-null val wins, and the first name is everything before its
		/// last space. "Alpha Beta Gamma" gives "Alpha Beta", and a value without a space gives an
		/// empty string.
		/// </summary>
		private string GetFirstName()
		{
            if (boxInfos["FullName"] != null && ((BoxInfo)boxInfos["FullName"]).val != null)
            {
                string temploc = ((BoxInfo)boxInfos["FullName"]).val;
                if (temploc.IndexOf(" ") == -1) return string.Empty;
                return temploc.Substring(0, temploc.LastIndexOf(" "));
            }

			if (boxInfos["FirstName"] == null)
			{
				return firstname;
			}
            else
            {
                string ret = ((BoxInfo)boxInfos["FirstName"]).val;
                return ret;
			}
		}

		/// <summary>
		/// With FullName set, the last name is the text after the last space, or the whole value if
		/// there is no space; "Alpha Beta Gamma" gives "Gamma".
		/// </summary>
		private string GetLastName()
		{
            if (boxInfos["FullName"] != null && ((BoxInfo)boxInfos["FullName"]).val != null)
            {
                string temploc = ((BoxInfo)boxInfos["FullName"]).val;
                return temploc.Substring(temploc.LastIndexOf(" ") + 1);
            }

			if (boxInfos["LastName"] == null)
			{
				return lastname;
			}
			else
			{
				string ret = ((BoxInfo) boxInfos["LastName"]).val;
				return ret;
			}

		}

        /// <summary>
        /// Priority is eZip, then vZip, then a ZIP parsed from eAddress1 to eAddress3, then the zip
        /// field. An eZip box with a null val returns null without trying the others.
        /// </summary>
        private string GetZip()
        {
            if (boxInfos["eZip"] != null)
            {
                return ((BoxInfo)boxInfos["eZip"]).val;

            }
            else if (boxInfos["vZip"] != null)
            {
                    return ((BoxInfo)boxInfos["vZip"]).val;
            }
            else if (boxInfos["eAddress1"] != null)
            {
                return ParseZip(((BoxInfo)boxInfos["eAddress1"]).val, GetBoxVal("eAddress2"), GetBoxVal("eAddress3"));
            }
            else
            {
                return zip;
            }
        }

        /// <summary>
        /// A box lookup that returns null instead of throwing when the key is absent, used for the
        /// optional address lines.
        /// </summary>
        private string GetBoxVal(string key)
        {
            BoxInfo bi = (BoxInfo)boxInfos[key];
            return bi == null ? null : bi.val;
        }

        private string GetCompanyName()
        {
            if (boxInfos["CompanyName"] == null)
            {
                return companyname;
            }
            else
            {
                return ((BoxInfo)boxInfos["CompanyName"]).val;
            }

        }

        /// <summary>
        /// Only the field is returned; no box is consulted.
        /// </summary>
        private string GetEmployeeID()
        {
            return employeeid;
        }

		private string GetLocalName()
		{
			if (boxInfos["Box20-Locality1"] == null)
			{
				return local;
			}
			
			string ret = ((BoxInfo) boxInfos["Box20-Locality1"]).val;
			return ret; 	
		}

		/// <summary>
		/// A value of nine characters after trimming gets a dash after the third and fifth
		/// characters, so "111223333" becomes "111-22-3333". Other lengths come back unchanged.
		/// </summary>
		private string GetSSN()
		{
			if (boxInfos["SSN"] == null)
			{
				return ssn;
			}
			else
			{
				string ret = ((BoxInfo) boxInfos["SSN"]).val;
				if (ret != null && ret.Trim().Length == 9)
				{
					return ret.Insert(3, "-").Insert(6, "-");
				}
				else 
				{
					return ret;
				}
			}
		}

		/// <summary>
		/// A value of nine characters after trimming is grouped in threes with spaces, so
		/// "111223333" becomes "111 223 333".
		/// </summary>
		private string GetSIN()
		{
			if (boxInfos["SIN"] == null)
			{
				return sin;
			}
			else
			{
				string ret = ((BoxInfo) boxInfos["SIN"]).val;
				if (ret != null && ret.Trim().Length == 9)
				{
					return ret.Insert(3, " ").Insert(7, " ");
				}
				else 
				{
					return ret;
				}
			}
		}

		/// <summary>
		/// "First Name" gives "first last", "Last Name" gives "last, first", and each other
		/// recognised name maps to one getter. Unknown names give null, and so does any exception
		/// from a getter, because it is caught and discarded.
		/// </summary>
		public string GetNameFromSort(string sortmethod)
		{
            try
            {
                if (sortmethod == "First Name")
                {
                    return GetFirstName() + " " + GetLastName();
                }
                else if (sortmethod == "Last Name")
                {
                    return GetLastName() + ", " + GetFirstName();
                }
                else if (sortmethod == "SSN")
                {
                    return GetSSN();
                }
                else if (sortmethod == "SIN")
                {
                    return GetSIN();
                }
                else if (sortmethod == "Vendor Name")
                {
                    return GetVendorName();
                }
                else if (sortmethod == "TIN")
                {
                    return GetTIN();
                }
                else if (sortmethod == "Zip")
                {
                    return GetZip();
                }
                else if (sortmethod == "CompanyName")
                {
                    return GetCompanyName();
                }
                else if (sortmethod == "Local")
                {
                    return GetLocalName();
                }
                else if (sortmethod == "EmployeeID")
                {
                    return GetEmployeeID();
                }
                else if (sortmethod == "Department")
                {
                    return GetDepartment();
                }
                else if (sortmethod == "Location" || sortmethod == "LocationID")
                {
                    return GetLocation();
                }

            }
            catch (Exception e)
            {
                e.ToString();
            }

            return null;
		}
	}
	#endregion
}
