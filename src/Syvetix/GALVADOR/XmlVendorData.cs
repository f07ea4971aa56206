/*
 * Wraps parsed XML tax-filing records. A vendor node exposes its child form records as lists drawn
 * from the base Children map, keyed by element name. Each form node can report whether it carries
 * any reportable box value. Typed form lists are built once and cached in fields; untyped lists
 * hand back the Children list itself or a new empty list. Form nodes and XmlCanadaData nodes merge
 * their own Data with their parent's GetData, so a child's dictionary also carries its parent's
 * values. Check1099BoxesForData walks Ten99BoxMapping for one form type string and stops at the
 * first box whose value counts as filled.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text.RegularExpressions;

namespace Syvetix.GALVADOR
{
	public class XmlVendorData : XmlData
	{
		/// <summary>
		/// Caches for the typed form lists. Each stays null until its property is first read, then
		/// holds that same list for the life of the object.
		/// </summary>
		private List<XmlForm1099MiscData> _1099Misc;
		private List<XmlForm1099IntData> _1099Int;
		private List<XmlForm1099DivData> _1099Div;
		private List<XmlForm1099SData> _1099S;
		private List<XmlForm1042SData> _1042S;
		private List<XmlForm1098Data> _1098;
		private List<XmlForm1098CData> _1098C;
		private List<XmlForm1098EData> _1098E;
		private List<XmlForm1098TData> _1098T;
		private List<XmlForm1099BData> _1099B;
		private List<XmlForm1099CData> _1099C;
		private List<XmlForm1099KData> _1099K;
		private List<XmlForm1099OIDData> _1099OID;
		private List<XmlForm1099PATRData> _1099PATR;
		private List<XmlForm1099RData> _1099R;
		private List<XmlFormW2GData> _W2G;

		public XmlVendorData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{

		}

		public string VendorID
		{
			get
			{
				return GetStringValue("VendorID");
			}
		}

		/// <summary>
		/// Built on first read by casting each Children["Form1099Misc"] entry to
		/// XmlForm1099MiscData, and an entry of another type makes the foreach cast throw
		/// InvalidCastException. Because the result is cached, entries added to Children after the
		/// first read are not seen. An absent key yields an empty list, and that empty list is
		/// cached too.
		/// </summary>
		public List<XmlForm1099MiscData> Form1099Misc
		{
			get
			{
				if (this._1099Misc == null)
				{
					this._1099Misc = new List<XmlForm1099MiscData>();
					if (this.Children.ContainsKey("Form1099Misc"))
					{
						foreach (XmlForm1099MiscData child in this.Children["Form1099Misc"])
						{
							this._1099Misc.Add(child);
						}
					}
				}
				return this._1099Misc;
			}
		}

		/// <summary>
		/// Same lazy cast-and-cache pattern as Form1099Misc; every entry under "Form1099Int" must
		/// be an XmlForm1099IntData.
		/// </summary>
		public List<XmlForm1099IntData> Form1099Int
		{
			get
			{
				if (this._1099Int == null)
				{
					this._1099Int = new List<XmlForm1099IntData>();
					if (this.Children.ContainsKey("Form1099Int"))
					{
						foreach (XmlForm1099IntData child in this.Children["Form1099Int"])
						{
							this._1099Int.Add(child);
						}
					}
				}
				return this._1099Int;
			}
		}

		public List<XmlForm1099DivData> Form1099Div
		{
			get
			{
				if (this._1099Div == null)
				{
					this._1099Div = new List<XmlForm1099DivData>();
					if (this.Children.ContainsKey("Form1099Div"))
					{
						foreach (XmlForm1099DivData child in this.Children["Form1099Div"])
						{
							this._1099Div.Add(child);
						}
					}
				}
				return this._1099Div;
			}
		}

		public List<XmlForm1099SData> Form1099S
		{
			get
			{
				if (this._1099S == null)
				{
					this._1099S = new List<XmlForm1099SData>();
					if (this.Children.ContainsKey("Form1099S"))
					{
						foreach (XmlForm1099SData child in this.Children["Form1099S"])
						{
							this._1099S.Add(child);
						}
					}
				}
				return this._1099S;
			}
		}

		/// <summary>
		/// Same pattern; the cached list is a separate List from the Children entry, so adding to
		/// or removing from it does not change the node tree.
		/// </summary>
		public List<XmlForm1042SData> Form1042S
		{
			get
			{
				if (this._1042S == null)
				{
					this._1042S = new List<XmlForm1042SData>();
					if (this.Children.ContainsKey("Form1042S"))
					{
						foreach (XmlForm1042SData child in this.Children["Form1042S"])
						{
							this._1042S.Add(child);
						}
					}
				}
				return this._1042S;
			}
		}

		public List<XmlForm1098Data> Form1098
		{
			get
			{
				if (this._1098 == null)
				{
					this._1098 = new List<XmlForm1098Data>();
					if (this.Children.ContainsKey("Form1098"))
					{
						foreach (XmlForm1098Data child in this.Children["Form1098"])
						{
							this._1098.Add(child);
						}
					}
				}
				return this._1098;
			}
		}

		public List<XmlForm1098CData> Form1098C
		{
			get
			{
				if (this._1098C == null)
				{
					this._1098C = new List<XmlForm1098CData>();
					if (this.Children.ContainsKey("Form1098C"))
					{
						foreach (XmlForm1098CData child in this.Children["Form1098C"])
						{
							this._1098C.Add(child);
						}
					}
				}
				return this._1098C;
			}
		}

		public List<XmlForm1098EData> Form1098E
		{
			get
			{
				if (this._1098E == null)
				{
					this._1098E = new List<XmlForm1098EData>();
					if (this.Children.ContainsKey("Form1098E"))
					{
						foreach (XmlForm1098EData child in this.Children["Form1098E"])
						{
							this._1098E.Add(child);
						}
					}
				}
				return this._1098E;
			}
		}

		public List<XmlForm1098TData> Form1098T
		{
			get
			{
				if (this._1098T == null)
				{
					this._1098T = new List<XmlForm1098TData>();
					if (this.Children.ContainsKey("Form1098T"))
					{
						foreach (XmlForm1098TData child in this.Children["Form1098T"])
						{
							this._1098T.Add(child);
						}
					}
				}
				return this._1098T;
			}
		}

		public List<XmlForm1099BData> Form1099B
		{
			get
			{
				if (this._1099B == null)
				{
					this._1099B = new List<XmlForm1099BData>();
					if (this.Children.ContainsKey("Form1099B"))
					{
						foreach (XmlForm1099BData child in this.Children["Form1099B"])
						{
							this._1099B.Add(child);
						}
					}
				}
				return this._1099B;
			}
		}

		public List<XmlForm1099CData> Form1099C
		{
			get
			{
				if (this._1099C == null)
				{
					this._1099C = new List<XmlForm1099CData>();
					if (this.Children.ContainsKey("Form1099C"))
					{
						foreach (XmlForm1099CData child in this.Children["Form1099C"])
						{
							this._1099C.Add(child);
						}
					}
				}
				return this._1099C;
			}
		}

		public List<XmlForm1099KData> Form1099K
		{
			get
			{
				if (this._1099K == null)
				{
					this._1099K = new List<XmlForm1099KData>();
					if (this.Children.ContainsKey("Form1099K"))
					{
						foreach (XmlForm1099KData child in this.Children["Form1099K"])
						{
							this._1099K.Add(child);
						}
					}
				}
				return this._1099K;
			}
		}

		public List<XmlForm1099OIDData> Form1099OID
		{
			get
			{
				if (this._1099OID == null)
				{
					this._1099OID = new List<XmlForm1099OIDData>();
					// The Children key is spelled "Form1099Oid", which differs in casing from the
					// property and class names; the lookup uses this exact string, so an element
					// stored under another spelling leaves the list empty.
					if (this.Children.ContainsKey("Form1099Oid"))
					{
						foreach (XmlForm1099OIDData child in this.Children["Form1099Oid"])
						{
							this._1099OID.Add(child);
						}
					}
				}
				return this._1099OID;
			}
		}

		public List<XmlForm1099PATRData> Form1099PATR
		{
			get
			{
				if (this._1099PATR == null)
				{
					this._1099PATR = new List<XmlForm1099PATRData>();
					// As with Form1099OID, the key is "Form1099Patr" rather than the property's
					// casing.
					if (this.Children.ContainsKey("Form1099Patr"))
					{
						foreach (XmlForm1099PATRData child in this.Children["Form1099Patr"])
						{
							this._1099PATR.Add(child);
						}
					}
				}
				return this._1099PATR;
			}
		}

		public List<XmlForm1099RData> Form1099R
		{
			get
			{
				if (this._1099R == null)
				{
					this._1099R = new List<XmlForm1099RData>();
					if (this.Children.ContainsKey("Form1099R"))
					{
						foreach (XmlForm1099RData child in this.Children["Form1099R"])
						{
							this._1099R.Add(child);
						}
					}
				}
				return this._1099R;
			}
		}

		public List<XmlFormW2GData> FormW2G
		{
			get
			{
				if (this._W2G == null)
				{
					this._W2G = new List<XmlFormW2GData>();
					if (this.Children.ContainsKey("FormW2G"))
					{
						foreach (XmlFormW2GData child in this.Children["FormW2G"])
						{
							this._W2G.Add(child);
						}
					}
				}
				return this._W2G;
			}
		}

		/// <summary>
		/// Unlike the typed lists, nothing is cached or copied here. When the key exists, the
		/// caller gets the Children list itself, so changes to it alter the tree. A missing key
		/// gives a fresh empty list on each call, so anything added to it is lost.
		/// </summary>
		public List<XmlData> Form1099A
		{
			get
			{
				if (this.Children.ContainsKey("Form1099A"))
					return this.Children["Form1099A"];
				return new List<XmlData>();
			}
		}

		public List<XmlData> Form1099Cap
		{
			get
			{
				if (this.Children.ContainsKey("Form1099Cap"))
					return this.Children["Form1099Cap"];
				return new List<XmlData>();
			}
		}
		
		public List<XmlData> Form1099G
		{
			get
			{
				if (this.Children.ContainsKey("Form1099G"))
					return this.Children["Form1099G"];
				return new List<XmlData>();
			}
		}

		public List<XmlData> Form1099H
		{
			get
			{
				if (this.Children.ContainsKey("Form1099H"))
					return this.Children["Form1099H"];
				return new List<XmlData>();
			}
		}

		public List<XmlData> Form1099Ltc
		{
			get
			{
				if (this.Children.ContainsKey("Form1099Ltc"))
					return this.Children["Form1099Ltc"];
				return new List<XmlData>();
			}
		}

		public List<XmlData> Form1099Q
		{
			get
			{
				if (this.Children.ContainsKey("Form1099Q"))
					return this.Children["Form1099Q"];
				return new List<XmlData>();
			}
		}
		public List<XmlData> Form1099Sa
		{
			get
			{
				if (this.Children.ContainsKey("Form1099Sa"))
					return this.Children["Form1099Sa"];
				return new List<XmlData>();
			}
		}

		public List<XmlData> Form1097Btc
		{
			get
			{
				if (this.Children.ContainsKey("Form1097Btc"))
					return this.Children["Form1097Btc"];
				return new List<XmlData>();
			}
		}

		public List<XmlData> Form3921
		{
			get
			{
				if (this.Children.ContainsKey("Form3921"))
					return this.Children["Form3921"];
				return new List<XmlData>();
			}
		}

		public List<XmlData> Form3922
		{
			get
			{
				if (this.Children.ContainsKey("Form3922"))
					return this.Children["Form3922"];
				return new List<XmlData>();
			}
		}

		public List<XmlData> Form5498
		{
			get
			{
				if (this.Children.ContainsKey("Form5498"))
					return this.Children["Form5498"];
				return new List<XmlData>();
			}
		}

		public List<XmlData> Form5498Esa
		{
			get
			{
				if (this.Children.ContainsKey("Form5498Esa"))
					return this.Children["Form5498Esa"];
				return new List<XmlData>();
			}
		}

		public List<XmlData> Form5498Sa
		{
			get
			{
				if (this.Children.ContainsKey("Form5498Sa"))
					return this.Children["Form5498Sa"];
				return new List<XmlData>();
			}
		}

		/// <summary>
		/// Builds a single search parameter, State equal to the given value, and delegates to
		/// GetMyDataAndChildDataWithSearchParameters. How the value is matched, including when
		/// state is null, is decided by that method.
		/// </summary>
		public IEnumerable<Dictionary<string, object>> GetDataForTypeState(string state)
		{
			List<SearchParameter> searchParameters = new List<SearchParameter>();
			searchParameters.Add(new SearchParameter("State", state));

			return this.GetMyDataAndChildDataWithSearchParameters(searchParameters);
		}
	}

	/// <summary>
	/// Base for the form nodes: it adds parent-merged data and the box check that every
	/// HasDataForFiling property below calls.
	/// </summary>
	public class XmlForm1099Data : XmlData
	{
		public XmlForm1099Data(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{

		}

		/// <summary>
		/// Merges this form's Data with the parent's GetData result, so vendor-level fields travel
		/// with each form. Which side wins on a shared key is decided by CombineDictionaries. A
		/// node whose Parent is null throws NullReferenceException here.
		/// </summary>
		public override Dictionary<string, object> GetData()
		{
			return XmlData.CombineDictionaries(this.Data, Parent.GetData());
		}

		/// <summary>
		/// Returns true as soon as one mapped box for this form type holds a value that counts as
		/// filled, otherwise false. It also returns false when no mapping key has a Type equal to
		/// type, which is compared by exact string equality.
		/// </summary>
		public bool Check1099BoxesForData(string type)
		{
			GetReportingYear(this);
			// Matches digits with an optional all-zero fraction: "12" and "12.00" pass, while
			// "12.5", "-3" and "" fail. The Regex is constructed on every call.
			Regex wholeDecimalNumberExpression = new Regex("^\\d+(\\.0+)?$");
			bool hasData = false;

			// Every mapping entry is visited rather than looked up, because only Type is compared.
			// The box name and its expected data type come from the entry's value.
			foreach (XmlData.TypeBoxYearKey key in Ten99BoxMapping.Keys)
			{
				if (key.Type == type)
				{
					string boxName = Ten99BoxMapping[key].BoxName;
					// Missing keys and null values are skipped, so the type tests below never see
					// null.
					if (this.Data.ContainsKey(boxName) && this.Data[boxName] != null)
					{
						// A data type string other than the five handled here leaves the box
						// ignored, and the loop moves on.
						string dataType = Ten99BoxMapping[key].DataType;

						if (dataType == "System.String")
						{
							// The value's content and runtime type are not examined for string
							// boxes: any non-null value counts.
							hasData = true;
							break;
						}
						else if (dataType == "System.Decimal")
						{
							// Only a boxed decimal above zero counts. Zero, negatives, and a
							// number stored as another type (for example int 5 or the string "5")
							// are skipped.
							if (this.Data[boxName] is decimal  && (decimal)this.Data[boxName] > 0)
							{
								hasData = true;
								break;
							}
						}
						else if (dataType == "System.Boolean")
						{
							if (this.Data[boxName] is bool  && (bool)this.Data[boxName])
							{
								hasData = true;
								break;
							}
						}
						else if (dataType == "System.DateTime")
						{
							// Any date later than DateTime.MinValue counts, so MinValue behaves as
							// "not filled".
							if (this.Data[boxName] is DateTime  && (DateTime)this.Data[boxName] > DateTime.MinValue)
							{
								hasData = true;
								break;
							}
						}
						else if (dataType == "System.Int32")
						{
							// Any boxed int counts, including 0. Otherwise the value's text must
							// be a whole number: decimal 3.0m gives "3.0" and counts, while 3.5m
							// gives "3.5" and does not. ToString follows the current culture, so
							// text using a comma separator, such as "3,0", fails the pattern.
							if (this.Data[boxName] is int || wholeDecimalNumberExpression.IsMatch(Data[boxName].ToString()))
							{
								hasData = true;
								break;
							}
						}
					}
				}
			}

			return hasData;
		}
	}

	/// <summary>
	/// Adds State, read through GetStringValue, which GetDataForTypeState filters on.
	/// XmlForm1099SData, XmlForm1042SData, XmlForm1098Data, XmlForm1098CData, XmlForm1098EData and
	/// XmlForm1099CData derive from XmlForm1099Data instead and have no State property.
	/// </summary>
	public class XmlForm1099WithStateData : XmlForm1099Data
	{
		public XmlForm1099WithStateData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{

		}

		public string State
		{
			get
			{
				return GetStringValue("State");
			}
		}
	}

	public class XmlForm1099MiscData : XmlForm1099WithStateData, IHasDataForFiling
	{
		public XmlForm1099MiscData(XmlReader reader, XmlData parent)
			: base(reader, parent) 
		{
		}

		/// <summary>
		/// Each amount reads this node's own Data and unboxes it. A missing key gives 0, but a
		/// present null throws NullReferenceException and a non-decimal value throws
		/// InvalidCastException. Parent values merged by GetData are not consulted.
		/// </summary>
		public decimal Rents
		{
			get
			{
				if (Data.ContainsKey("Rents"))
					return (decimal)Data["Rents"];
				return 0;
			}
		}

		public decimal Royalties
		{
			get
			{
				if (Data.ContainsKey("Royalties"))
					return (decimal)Data["Royalties"];
				return 0;
			}
		}

		public decimal OtherIncome
		{
			get
			{
				if (Data.ContainsKey("OtherIncome"))
					return (decimal)Data["OtherIncome"];
				return 0;
			}
		}

		public decimal FederalIncomeTaxWithheld
		{
			get
			{
				if (Data.ContainsKey("FederalIncomeTaxWithheld"))
					return (decimal)Data["FederalIncomeTaxWithheld"];
				return 0;
			}
		}

		public decimal FishingBoatProceeds
		{
			get
			{
				if (Data.ContainsKey("FishingBoatProceeds"))
					return (decimal)Data["FishingBoatProceeds"];
				return 0;
			}
		}

		public decimal NonEmployeeCompensation
		{
			get
			{
				if (Data.ContainsKey("NonEmployeeCompensation"))
					return (decimal)Data["NonEmployeeCompensation"];
				return 0;
			}
		}

		public decimal SubstitutePaymentsInLieuOfDividends
		{
			get
			{
				if (Data.ContainsKey("SubstitutePaymentsInLieuOfDividends"))
					return (decimal)Data["SubstitutePaymentsInLieuOfDividends"];
				return 0;
			}
		}

		public decimal CropInsuranceProceeds
		{
			get
			{
				if (Data.ContainsKey("CropInsuranceProceeds"))
					return (decimal)Data["CropInsuranceProceeds"];
				return 0;
			}
		}

		public decimal ForeignTaxPaid
		{
			get
			{
				if (Data.ContainsKey("ForeignTaxPaid"))
					return (decimal)Data["ForeignTaxPaid"];
				return 0;
			}
		}

		public decimal ExcessGoldenParachutePayments
		{
			get
			{
				if (Data.ContainsKey("ExcessGoldenParachutePayments"))
					return (decimal)Data["ExcessGoldenParachutePayments"];
				return 0;
			}
		}

		public decimal GrossProceedsPaidToAttorney
		{
			get
			{
				if (Data.ContainsKey("GrossProceedsPaidToAttorney"))
					return (decimal)Data["GrossProceedsPaidToAttorney"];
				return 0;
			}
		}

		public decimal Section409AIncome
		{
			get
			{
				if (Data.ContainsKey("Section409AIncome"))
					return (decimal)Data["Section409AIncome"];
				return 0;
			}
		}

		public decimal StateIncome
		{
			get
			{
				if (Data.ContainsKey("StateIncome"))
					return (decimal)Data["StateIncome"];
				return 0;
			}
		}

		/// <summary>
		/// Same unboxing rule as the amounts, with false returned for a missing key.
		/// </summary>
		public bool DirectSalesIndicator
		{
			get
			{
				if (Data.ContainsKey("DirectSalesIndicator"))
					return (bool)Data["DirectSalesIndicator"];
				return false;
			}
		}

		/// <summary>
		/// Passes "1099-MISC", which must equal a TypeBoxYearKey.Type exactly; otherwise no mapping
		/// entry matches and the result is false.
		/// </summary>
		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1099-MISC");
			}
		}
	}

	public class XmlForm1099DivData : XmlForm1099WithStateData, IHasDataForFiling
	{
		public XmlForm1099DivData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{

		}
		
		public bool HasDataForFiling
		{
			get
			{
				// Only the type string differs between the form classes' HasDataForFiling
				// properties; all the box logic lives in Check1099BoxesForData.
				return this.Check1099BoxesForData("1099-DIV");
			}
		}
	}

	public class XmlForm1099IntData : XmlForm1099WithStateData, IHasDataForFiling
	{
		public XmlForm1099IntData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{

		}
		
		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1099-INT");
			}
		}
	}

	public class XmlForm1099SData : XmlForm1099Data, IHasDataForFiling
	{
		public XmlForm1099SData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{

		}
		
		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1099-S");
			}
		}
	}

	public class XmlForm1042SData : XmlForm1099Data, IHasDataForFiling
	{
		public XmlForm1042SData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{
		}
		
		public bool HasDataForFiling
		{
			get
			{
				// The type string here is "1042-S", and this class has no State, since it derives
				// from XmlForm1099Data.
				return this.Check1099BoxesForData("1042-S");
			}
		}
	}

	public class XmlForm1098Data : XmlForm1099Data, IHasDataForFiling
	{
		public XmlForm1098Data(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{
		}
		
		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1098");
			}
		}
	}

	public class XmlForm1098CData : XmlForm1099Data, IHasDataForFiling
	{
		public XmlForm1098CData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{
		}
		
		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1098-C");
			}
		}
	}

	public class XmlForm1098EData : XmlForm1099Data, IHasDataForFiling
	{
		public XmlForm1098EData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{
		}
		
		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1098-E");
			}
		}
	}

	public class XmlForm1098TData : XmlForm1099WithStateData, IHasDataForFiling
	{
		public XmlForm1098TData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{
		}

		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1098-T");
			}
		}
	}

	public class XmlForm1099BData : XmlForm1099WithStateData, IHasDataForFiling
	{
		public XmlForm1099BData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{
		}
		
		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1099-B");
			}
		}
	}

	public class XmlForm1099CData : XmlForm1099Data, IHasDataForFiling
	{
		public XmlForm1099CData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{
		}
		
		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1099-C");
			}
		}
	}

	public class XmlForm1099KData : XmlForm1099WithStateData, IHasDataForFiling
	{
		public XmlForm1099KData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{
		}
		
		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1099-K");
			}
		}
	}

	public class XmlForm1099OIDData : XmlForm1099WithStateData, IHasDataForFiling
	{
		public XmlForm1099OIDData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{

		}
		
		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1099-OID");
			}
		}
	}

	public class XmlForm1099PATRData : XmlForm1099WithStateData, IHasDataForFiling
	{
		public XmlForm1099PATRData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{
		}
		
		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1099-PATR");
			}
		}
	}

	public class XmlForm1099RData : XmlForm1099WithStateData, IHasDataForFiling
	{
		public XmlForm1099RData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{
		}
		
		public bool HasDataForFiling
		{
			get
			{
				return this.Check1099BoxesForData("1099-R");
			}
		}
	}

	public class XmlFormW2GData : XmlForm1099WithStateData, IHasDataForFiling
	{
		public XmlFormW2GData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{
		}
		
		public bool HasDataForFiling
		{
			get
			{
				// The type string "W-2G" is matched against mapping keys like the others.
				return this.Check1099BoxesForData("W-2G");
			}
		}
	}

	/// <summary>
	/// Recipient node exposing RecipientID and child slip lists stored under the keys "CanadaT4",
	/// "CanadaT4A" and "CanadaT5".
	/// </summary>
	public class XmlRecipientData : XmlData
	{
		public XmlRecipientData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{
		}

		public string RecipientID
		{
			get
			{
				return GetStringValue("RecipientID");
			}
		}

		/// <summary>
		/// Same non-caching pattern as the vendor's untyped form lists: the live Children list when
		/// the key exists, or a new empty list each call when it does not.
		/// </summary>
		public List<XmlData> CanadaT4s
		{
			get
			{
				if (Children.ContainsKey("CanadaT4"))
					return Children["CanadaT4"];
				return new List<XmlData>();
			}
		}

		public List<XmlData> CanadaT4As
		{
			get
			{
				if (Children.ContainsKey("CanadaT4A"))
					return Children["CanadaT4A"];
				return new List<XmlData>();
			}
		}

		public List<XmlData> CanadaT5s
		{
			get
			{
				if (Children.ContainsKey("CanadaT5"))
					return Children["CanadaT5"];
				return new List<XmlData>();
			}
		}
	}

	public class XmlCanadaData : XmlData
	{
		public XmlCanadaData(XmlReader reader, XmlData parent)
			: base(reader, parent)
		{

		}

		public string SlipNumber
		{
			get
			{
				return GetStringValue("SlipNumber");
			}
		}

		/// <summary>
		/// Merges like XmlForm1099Data.GetData, so a slip's dictionary also carries its parent's
		/// fields, and a node with a null Parent throws.
		/// </summary>
		public override Dictionary<string, object> GetData()
		{
			return XmlData.CombineDictionaries(this.Data, Parent.GetData());
		}
	}
}
