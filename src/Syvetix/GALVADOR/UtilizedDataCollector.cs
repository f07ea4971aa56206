/*
 * Runs a filing spec as a dry run to list every data field it reads, along with the data entity
 * each field belongs to, its type and order, and whether it is a total or required.
 * GetUtilizedData stores the provider, jurisdiction, atlas type and the DontStore names, then
 * hands the spec to the base executor. The conditional overrides answer true for any input, and
 * each looping method yields exactly one placeholder row, so each loop body runs once. While a
 * loop body runs, its LoopingDataEntity sits on loopingDataStack. Get reads that stack to choose
 * the entity that owns a field, then adds or merges a UtilizedDataField in UtilizedData. Total and
 * count methods go through GetTotal, which marks the next Get as a total and attaches a provider
 * delegate with its arguments; most of them return 0 or null rather than a real value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Syvetix.GALVADOR.GALVADORCommon;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using GALVADORWebService = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService;

namespace Syvetix.GALVADOR
{
	/// <summary>
	/// Runs as an XmlExecutor, but data access becomes recording: Get stores metadata about the
	/// requested field and returns null instead of a value.
	/// </summary>
	public class UtilizedDataCollector : XmlExecutor
	{
		/// <summary>
		/// Set by GetUtilizedData. Together with AtlasType it forms the key of the EParameter cache
		/// and the arguments of the web-service lookup.
		/// </summary>
		private string Jurisdiction;
		private string AtlasType;
		protected bool IsInRequiredWrite;

		/// <summary>
		/// Every conditional override answers true whatever its arguments, so the blocks they guard
		/// are entered and the Gets inside them get recorded.
		/// </summary>
		[ConditionalMethod]
		public override bool If(object Value1, RelativeOperator Operator, object Value2)
		{
			return true;
		}

		[ConditionalMethod]
		public override bool IfDateBetween(DateTime StartDate, DateTime Date, DateTime EndDate)
		{
			return true;
		}

		[ConditionalMethod]
		public override bool IfGreaterThanZero(decimal Value)
		{
			return true;
		}

		[ConditionalMethod]
		public override bool IfBool(bool Value1)
		{
			return true;
		}

		[ConditionalMethod]
		public override bool IfExists(string Value)
		{
			return true;
		}

		[ConditionalMethod]
		public override bool IfOr(object Value1, RelativeOperator Operator1, object Value2, object Value3, RelativeOperator Operator2, object Value4)
		{
			return true;
		}

		[ConditionalMethod]
		public override bool IfAfterTimeOfDay(int Hours, int Minutes, bool PM, DateTime inputTime)
		{
			return true;
		}

		/// <summary>
		/// The optional record is treated as present, so fields read from it also show up in the
		/// result.
		/// </summary>
		[ConditionalMethod]
		public override bool DoesEmployeeHaveOptionalRecord()
		{
			return true;
		}

		/// <summary>
		/// Iterator that stands in for a real data loop. Nothing runs until the caller starts
		/// enumerating. It then pushes one LoopingDataEntity that describes the loop, yields a
		/// single row, and pops the entity when asked for the next row. The body of a foreach over
		/// it therefore runs once, with the entity on top of loopingDataStack. The pop follows the
		/// yield and there is no finally, so a caller that stops after the first row leaves the
		/// entity pushed.
		/// </summary>
		private IEnumerable<Dictionary<string, object>> CreateLoopingDataEntity(string Name, List<LoopingDataEntityKey> Keys, object LoopingFunction = null, List<string> LoopingFunctionParameters = null)
		{
			// The only entry in the row maps Name to itself, for example Employees to Employees.
			Dictionary<string, object> ret = new Dictionary<string, object>();
			ret.Add(Name, Name);
			var curLoopingDataEntity = new LoopingDataEntity();
			curLoopingDataEntity.Name = Name;
			if (Keys == null)
			{
				// A null key list becomes an empty one, so Keys.Count, ToString and Equals on the
				// entity never meet null.
				Keys = new List<LoopingDataEntityKey>();
			}
			curLoopingDataEntity.Keys = Keys;
			// StackLevel is the depth before the push: the outermost loop gets 0, a loop nested
			// inside it gets 1, and so on.
			curLoopingDataEntity.StackLevel = loopingDataStack.Count;
			// Fields holds the columns the mapping reports for this entity name. Get searches
			// these lists to decide which open loop owns a requested field.
			curLoopingDataEntity.Fields = ParentDataMapping.GetAvailableColumnsFor(Name);
			// The optional function and its string arguments are only stored on the entity, where
			// recorded fields can reach them through their ParentDataEntity.
			curLoopingDataEntity.Function = LoopingFunction;
			curLoopingDataEntity.FunctionParams = LoopingFunctionParameters;
			loopingDataStack.Push(curLoopingDataEntity);
			yield return ret;
			loopingDataStack.Pop();

		}

		/// <summary>
		/// Submitters and companies share the unkeyed Companies entity, so fields read inside
		/// either loop get the same parent.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachSubmitter()
		{
			return CreateLoopingDataEntity("Companies", null);
		}

		/// <summary>
		/// The State key narrows StateCompanies. A null State is still kept as a key, but the
		/// entity's ToString text leaves it out.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachStateSubmitter(string State)
		{
			var ret = new List<LoopingDataEntityKey>()
			{
				new LoopingDataEntityKey("State",State)
			};
			return CreateLoopingDataEntity("StateCompanies", ret);
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachCanadaSubmitter()
		{
			return CreateLoopingDataEntity("CanadaCompanies", null);
		}

		/// <summary>
		/// Local submitters are keyed by State and then LocalCode. CompareTo walks keys in this
		/// positional order.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachLocalSubmitter(string State, string LocalCode)
		{
			var ret = new List<LoopingDataEntityKey>()
			{
				new LoopingDataEntityKey("State",State),
				new LoopingDataEntityKey("LocalCode",LocalCode),
			};
			return CreateLoopingDataEntity("LocalCompanies", ret);
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachCompany()
		{
			return CreateLoopingDataEntity("Companies", null);
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachCanadaCompany()
		{
			return CreateLoopingDataEntity("CanadaCompanies", null);
		}

		/// <summary>
		/// The 941 and 940 company loops also open the plain, unkeyed Companies entity.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach941Company()
		{
			return CreateLoopingDataEntity("Companies", null);
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach940Company()
		{
			return CreateLoopingDataEntity("Companies", null);
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach940StateCreditReduction()
		{
			return CreateLoopingDataEntity("StateCreditReductions", null);
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach940ScheduleR()
		{
			return CreateLoopingDataEntity("ScheduleRs", null);
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachStateCompany(string State)
		{
			var ret = new List<LoopingDataEntityKey>()
			{
				new LoopingDataEntityKey("State",State)
			};
			return CreateLoopingDataEntity("StateCompanies", ret);
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachLocalCompany(string State, string LocalCode)
		{
			var ret = new List<LoopingDataEntityKey>()
			{
				new LoopingDataEntityKey("State",State),
				new LoopingDataEntityKey("LocalCode",LocalCode),
			};
			return CreateLoopingDataEntity("LocalCompanies", ret);
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachEmployee()
		{
			return CreateLoopingDataEntity("Employees", null);
		}

		/// <summary>
		/// Federal employees use the same unkeyed Employees entity as ForEachEmployee.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachFederalEmployee()
		{
			return CreateLoopingDataEntity("Employees", null);
		}

		/// <summary>
		/// The dates become key text through DateTime.ToString, so the text follows the current
		/// culture. The same two strings are stored as FunctionParams for the delegate's two
		/// DateTime parameters.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachNewHireEmployee(DateTime StartDate, DateTime EndDate)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("StartDate",StartDate.ToString()),
					new LoopingDataEntityKey("EndDate",EndDate.ToString()),
				};
			return CreateLoopingDataEntity("Employees", ret, (Func<IDataProvider, string, DateTime, DateTime, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachNewHireEmployee, new List<string>() { StartDate.ToString(), EndDate.ToString() });
		}

		/// <summary>
		/// An empty key list and an empty parameter list are used here. The delegate takes only the
		/// provider and one string.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1094CEmployee()
		{
			var ret = new List<LoopingDataEntityKey>()
				{
				};
			return CreateLoopingDataEntity("1094CEmployees", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1094CEmployee, new List<string>() {  });
		}

		/// <summary>
		/// Keyed on State alone and carrying no function.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachStateEmployee(string State, string WorksiteID = null)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State",State),
				};
			return CreateLoopingDataEntity("StateEmployees", ret);
		}

		/// <summary>
		/// Opens an entity literally named State, separate from StateEmployees, so its columns come
		/// from the mapping for State.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachStateForEmployee(string State)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State",State),
				};
			return CreateLoopingDataEntity("State", ret);
		}

		/// <summary>
		/// Three keys identify the local entity. FunctionParams holds the same three values plus a
		/// trailing null: four strings for the delegate's last four string parameters.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachLocalEmployee(string State, string LocalCode, string MunicipalityCode, string WorksiteID = null)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State",State),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
				};
			return CreateLoopingDataEntity("LocalEmployees", ret, (Func<IDataProvider, string, string, string, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachLocalEmployee, new List<string>() { State, LocalCode, MunicipalityCode, null });
		}

		/// <summary>
		/// TaxType becomes a fourth key. FunctionParams again ends in null, which fills the
		/// delegate's final string parameter.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachLocalOtherEmployee(string State, string LocalCode, string MunicipalityCode, string TaxType, string WorksiteID = null)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State",State),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
					new LoopingDataEntityKey("TaxType",TaxType),

				};
			return CreateLoopingDataEntity("LocalEmployees", ret, (Func<IDataProvider, string, string, string, string, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachLocalOtherEmployee, new List<string>() { State, LocalCode, MunicipalityCode, TaxType, null });
		}

		/// <summary>
		/// State is fixed to PA instead of being passed in. FunctionParams leaves it out, so this
		/// delegate takes one string fewer than the one ForEachLocalEmployee uses.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachLocalCombinedPaAct32Employee(string LocalCode, string MunicipalityCode, string WorksiteID = null)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State","PA"),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
				};
			return CreateLoopingDataEntity("LocalEmployees", ret, (Func<IDataProvider, string, string, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachLocalCombinedPaAct32Employee, new List<string>() { LocalCode, MunicipalityCode, null });
		}

		/// <summary>
		/// Same entity and keys as ForEachLocalCombinedPaAct32Employee; only the helper delegate
		/// differs. Fields recorded in either loop therefore have Equal parents.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachLocalCombinedPaAct32Employee2(string LocalCode, string MunicipalityCode, string WorksiteID = null)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State","PA"),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
				};
			return CreateLoopingDataEntity("LocalEmployees", ret, (Func<IDataProvider, string, string, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachLocalCombinedPaAct32Employee2, new List<string>() { LocalCode, MunicipalityCode, null });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachLocalOtherCombinedPaAct32Employee(string LocalCode, string MunicipalityCode, string TaxType, string WorksiteID = null)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State","PA"),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
					new LoopingDataEntityKey("TaxType",TaxType),

				};
			return CreateLoopingDataEntity("LocalEmployees", ret, (Func<IDataProvider, string, string, string, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachLocalOtherCombinedPaAct32Employee, new List<string>() { LocalCode, MunicipalityCode, TaxType, null });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachLocalOtherCombinedPaAct32Employee2(string LocalCode, string MunicipalityCode, string TaxType, string WorksiteID = null)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State","PA"),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
					new LoopingDataEntityKey("TaxType",TaxType),

				};
			return CreateLoopingDataEntity("LocalEmployees", ret, (Func<IDataProvider, string, string, string, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachLocalOtherCombinedPaAct32Employee2, new List<string>() { LocalCode, MunicipalityCode, TaxType, null });
		}

		/// <summary>
		/// Keyed on State NY only. The delegate takes nothing beyond its provider and first string,
		/// hence the empty parameter list.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachSpecialForNyUnemploymentWithholding()
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State","NY"),

				};
			return CreateLoopingDataEntity("LocalEmployees", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachSpecialForNyUnemploymentWithholding, new List<string>() {  });
		}

		/// <summary>
		/// With no keys, this entity prints as plain LocalEmployees and is Equal to any other
		/// unkeyed LocalEmployees entity.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachSpecialKentonCountyWithholdingWithLocalInfo()
		{
			var ret = new List<LoopingDataEntityKey>()
				{

				};
			return CreateLoopingDataEntity("LocalEmployees", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachSpecialKentonCountyWithholdingWithLocalInfo, new List<string>() {  });
		}

		/// <summary>
		/// LocalCode defaults to null and its key is still added. ToString skips keys with null
		/// values, so a call with State OH prints as LocalEmployees(State=OH).
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachSpecialStateAnnualWithholdingWithLocalInfo(string State, string LocalCode = null)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State",State),
					new LoopingDataEntityKey("LocalCode",LocalCode)
				};
			return CreateLoopingDataEntity("LocalEmployees", ret, (Func<IDataProvider, string, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachSpecialStateAnnualWithholdingWithLocalInfo, new List<string>() { State, LocalCode });
		}

		/// <summary>
		/// Same keys as ForEachLocalEmployee but no function. Equals ignores Function, so for the
		/// same values both methods produce Equal entities.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachLocalForEmployee(string State, string LocalCode, string MunicipalityCode)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State",State),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
				};
			return CreateLoopingDataEntity("LocalEmployees", ret);
		}

		/// <summary>
		/// The Jurisdiction parameter hides the field of the same name; the argument is what goes
		/// into the key.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachTaxLiability(string Jurisdiction, string Type)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Jurisdiction",Jurisdiction),
					new LoopingDataEntityKey("Type",Type),
				};
			return CreateLoopingDataEntity("Liabilities", ret);
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachPaymentHistory(string Jurisdiction, string Type, string SubType)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Jurisdiction",Jurisdiction),
					new LoopingDataEntityKey("Type",Type),
				};
			return CreateLoopingDataEntity("PaymentHistories", ret);
		}

		/// <summary>
		/// The keys are fixed to US and Withholding, so every call opens
		/// Liabilities(Jurisdiction=US,Type=Withholding).
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachMonthly941TaxLiability(int Month)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Jurisdiction","US"),
					new LoopingDataEntityKey("Type","Withholding"),
				};
			return CreateLoopingDataEntity("Liabilities", ret);
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachVendor()
		{
			return CreateLoopingDataEntity("Vendor", null);
		}

		/// <summary>
		/// Adds a Type key to the Vendor entity. Key counts then differ, so it is not Equal to the
		/// unkeyed entity that ForEachVendor opens.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1099State(string Type)
		{
			var ret = new List<LoopingDataEntityKey>()
			{
				new LoopingDataEntityKey("Type", Type),
			};
			return CreateLoopingDataEntity("Vendor", ret);
		}

		/// <summary>
		/// Each 1099 variant has its own entity name and a fixed Type key. The parameter list holds
		/// one null for the delegate's second string parameter.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1099Misc(string State)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","MISC"),
					new LoopingDataEntityKey("State",State),
				};
			return CreateLoopingDataEntity("Vendor1099MISC", ret, (Func<IDataProvider, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1099Misc, new List<string>() { null });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1099Div(string State)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","DIV"),
					new LoopingDataEntityKey("State",State),
				};
			return CreateLoopingDataEntity("Vendor1099DIV", ret, (Func<IDataProvider, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1099Div, new List<string>() { null});
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1099Int(string State)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","INT"),
					new LoopingDataEntityKey("State",State),
				};
			return CreateLoopingDataEntity("Vendor1099INT", ret, (Func<IDataProvider, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1099Int, new List<string>() { null });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1099Oid(string State)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","OID"),
					new LoopingDataEntityKey("State",State),
				};
			return CreateLoopingDataEntity("Vendor1099OID", ret, (Func<IDataProvider, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1099Oid, new List<string>() { null });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1099Patr(string State)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","PATR"),
					new LoopingDataEntityKey("State",State),
				};
			return CreateLoopingDataEntity("Vendor1099PATR", ret, (Func<IDataProvider, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1099Patr, new List<string>() { null });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1099B(string State)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","B"),
					new LoopingDataEntityKey("State",State),
				};
			return CreateLoopingDataEntity("Vendor1099B", ret, (Func<IDataProvider, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1099B, new List<string>() { null });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1099R(string State)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","R"),
					new LoopingDataEntityKey("State",State),
				};
			return CreateLoopingDataEntity("Vendor1099R", ret, (Func<IDataProvider, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1099R, new List<string>() { null });
		}

		/// <summary>
		/// 1099-S, 1099-C and the 1098 family carry no State key and pass no extra delegate
		/// arguments.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1099S()
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","S"),
				};
			return CreateLoopingDataEntity("Vendor1099S", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1099S, new List<string>() {  });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1099C()
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","C"),
				};
			return CreateLoopingDataEntity("Vendor1099C", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1099C, new List<string>() {  });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1099K(string State)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","K"),
					new LoopingDataEntityKey("State",State),
				};
			return CreateLoopingDataEntity("Vendor1099K", ret, (Func<IDataProvider, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1099K, new List<string>() { null });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1098()
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","1098"),
				};
			return CreateLoopingDataEntity("Vendor1098", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1098, new List<string>() {  });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1098C()
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","1098C"),
				};
			return CreateLoopingDataEntity("Vendor1098C", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1098C, new List<string>() {  });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1098E()
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","1098E"),
				};
			return CreateLoopingDataEntity("Vendor1098E", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1098E, new List<string>() {  });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1098T()
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","1098T"),
				};
			return CreateLoopingDataEntity("Vendor1098T", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1098T, new List<string>() {  });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachW2G(string State)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","W2G"),
					new LoopingDataEntityKey("State",State),
				};
			return CreateLoopingDataEntity("VendorW2G", ret, (Func<IDataProvider, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachW2G, new List<string>() { null });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEach1042S()
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Type","1042S"),
				};
			return CreateLoopingDataEntity("Vendor1042S", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEach1042S, new List<string>() {  });
		}

		/// <summary>
		/// The Canada recipient loops use empty key lists, so each of these entities is identified
		/// by its name alone.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachCanadaT4()
		{
			var ret = new List<LoopingDataEntityKey>()
				{

				};
			return CreateLoopingDataEntity("RecipientT4", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachCanadaT4, new List<string>() {  });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachCanadaT4A()
		{
			var ret = new List<LoopingDataEntityKey>()
				{
				};
			return CreateLoopingDataEntity("RecipientT4A", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachCanadaT4A, new List<string>() {  });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachCanadaT5()
		{
			var ret = new List<LoopingDataEntityKey>()
				{
				};
			return CreateLoopingDataEntity("RecipientT5", ret, (Func<IDataProvider, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachCanadaT5, new List<string>() {  });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachWorksite()
		{
			return CreateLoopingDataEntity("Worksites", null);
		}

		/// <summary>
		/// Null keys are replaced with an empty list by CreateLoopingDataEntity. The three filter
		/// strings travel only as FunctionParams.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachPAAct32Worksite(string NumericEmployeeColumnToCheckFor1, string NumericEmployeeColumnToCheckFor2, string OnlyIncludeWorksitesWithLocalCode)
		{
			return CreateLoopingDataEntity("Worksites", null, (Func<IDataProvider, string, string, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachPAAct32Worksite, new List<string>() { NumericEmployeeColumnToCheckFor1, NumericEmployeeColumnToCheckFor2, OnlyIncludeWorksitesWithLocalCode });
		}

		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachPAAct32Worksite2(string NumericEmployeeColumnToCheckFor1, string NumericEmployeeColumnToCheckFor2, string OnlyIncludeWorksitesWithLocalCode)
		{
			return CreateLoopingDataEntity("Worksites", null, (Func<IDataProvider, string, string, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachPAAct32Worksite2, new List<string>() { NumericEmployeeColumnToCheckFor1, NumericEmployeeColumnToCheckFor2, OnlyIncludeWorksitesWithLocalCode });
		}

		/// <summary>
		/// Same as ForEachPAAct32Worksite, with a fourth string that filters by tax type.
		/// </summary>
		[LoopingMethod]
		public IEnumerable<Dictionary<string, object>> ForEachPALSTWorksite(string NumericEmployeeColumnToCheckFor1, string NumericEmployeeColumnToCheckFor2, string OnlyIncludeWorksitesWithLocalCode, string OnlyIncludeWorksitesWithTaxType)
		{
			return CreateLoopingDataEntity("Worksites", null, (Func<IDataProvider, string, string, string, string, string, IEnumerable<Dictionary<string, object>>>)LoopingMethodHelper.ForEachPALSTWorksite, new List<string>() { NumericEmployeeColumnToCheckFor1, NumericEmployeeColumnToCheckFor2, OnlyIncludeWorksitesWithLocalCode, OnlyIncludeWorksitesWithTaxType });
		}

		/// <summary>
		/// Records Companies as a total with a delegate that takes only the provider. The 0
		/// returned is not a count, because nothing is read here.
		/// </summary>
		[Method]
		public int TotalCompanies()
		{
			GetTotal("Companies", (Func<IDataProvider, Object>)((prov) => prov.TotalCompanies()), new List<string>());
			return 0;
		}

		/// <summary>
		/// Each Get only records the field under the current loop's entity; nothing is written. A
		/// name requested twice, such as ExcessGoldenParachutePayments, still yields one entry,
		/// because Get merges requests by field name.
		/// </summary>
		[Method("Write the B Record for the 1099 MISC (this is used for performance reasons only).")]
		[Jurisdiction("US")]
		public void Write1099MiscVendorRecord()
		{
			Get("ReportingDate");
			Get("VendorName");            //B1 – only if Treating payee as an individual
			Get("VendorName2");           //B1 – only if Treating payee as an individual
			Get("vForeignAddressIndicator");
			Get("vForeignAddress");             //B2 – Foreign country and address
			Get("vAddress1");				//B6
			Get("vAddress2");				//B6
			Get("vCity");					//B6
			Get("vState");					//B6
			Get("vZip");					//B6
			Get("vZipExtension");			//B6 - Zip extension
			Get("TINType");          //B8
			Get("TIN");            //B9
			Get("VendorID"); //B10
			Get("DefaultPayerOfficeCode");     //B13
			Get("State");
			Get("Rents");              //B15
			Get("Royalties");          //B16
			Get("OtherIncome");        //B17
			Get("FederalIncomeTaxWithheld"); //B18
			Get("FishingBoatProceeds");          //B19
			Get("MedicalAndHealthCarePayments");          //B20
			Get("NonEmployeeCompensation");          //B21
			Get("SubstitutePaymentsInLieuOfDividends");//B22
			Get("CropInsuranceProceeds");          //B23
			Get("ExcessGoldenParachutePayments");          //B24
			Get("GrossProceedsPaidToAttorney");     //B25
			Get("Section409ADeferrals");
			Get("Section409AIncome");
			Get("StateTaxWithheld"); //B27
			Get("DirectSalesIndicator"); //B29
			Get("ExcessGoldenParachutePayments");
		}

		/// <summary>
		/// Same recording pattern for the Q record. TotalWithholdingCredit appears twice and is
		/// merged in the same way.
		/// </summary>
		[Method("Write the Q Record for the 1042-S (this is used for better validation).")]
		[Jurisdiction("US")]
		public void Write1042SVendorRecord()
		{
			Get("ProRataIndicator");
			Get("IncomeCode");
			Get("GrossIncome");
			Get("WithholdingAllowances");
			Get("NetIncome");
			Get("TaxRate");
			Get("ExemptionCode");
			Get("Country1042");
			Get("AmountRepaid");
			Get("RecipientAccountNumber");
			Get("RecipientCode");
			Get("VendorName");
			Get("VendorName2");
			Get("vAddress1");
			Get("vAddress2");
			Get("vCity");
			Get("vState");
			Get("vZip");
			Get("vCountryCode");
			Get("TIN");
			Get("TINType");
			Get("FederalTaxWithheld");
			Get("WithholdingByOtherAgents");
			Get("TotalWithholdingCredit");
			Get("NQIEntityName");
			Get("TotalWithholdingCredit");
			Get("NQIEntityAddress1");
			Get("NQIEntityAddress2");
			Get("NQIEntityCity");
			Get("NQIEntityState");
			Get("NQIEntityZip");
			Get("NQIEntityCountryCode");
			Get("NQIEntityTIN");
			Get("PayerName");
			Get("PayerTIN");
			Get("PayersStateTaxNumber");
			Get("State1042");
			Get("StateTaxWithheld");
			Get("ForeignTIN");
		}


		/// <summary>
		/// Opens a Georgia withholding Liabilities loop so that SubType is recorded under that
		/// keyed entity. Returns null in place of a code.
		/// </summary>
		[Jurisdiction("US-GA")]
		[Method]
		public string GaBestCreditCode(int Month, int Index = 1)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Jurisdiction","US-GA"),
					new LoopingDataEntityKey("Type","Withholding"),
				};
			foreach (var curTaxLiability in CreateLoopingDataEntity("Liabilities", ret))
			{
				Get("SubType");
			}
			return null;
		}

		/// <summary>
		/// Same loop, recording LiabilityAmount. That name is in DataWhereParentNameAndKeysMatter,
		/// so this entry is kept apart from LiabilityAmount recorded under any other Liabilities
		/// entity.
		/// </summary>
		[Method]
		[Jurisdiction("US-GA")]
		public decimal GaTotalBestCreditAmount(int Month, int Index = 1)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Jurisdiction","US-GA"),
					new LoopingDataEntityKey("Type","Withholding"),
				};
			foreach (var curTaxLiability in CreateLoopingDataEntity("Liabilities", ret))
			{
				Get("LiabilityAmount");
			}
			return 0;
		}

		/// <summary>
		/// Jurisdiction, Type and SubType become three keys, which ties the recorded
		/// LiabilityAmount to that exact combination. SubType A and SubType B with the same other
		/// keys produce two entries.
		/// </summary>
		[TextMethod]
		[Method]
		public decimal TotalMonthlyTaxLiabilityInQuarter(int Month, string Jurisdiction, string Type, string SubType)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Jurisdiction",Jurisdiction),
					new LoopingDataEntityKey("Type",Type),
					new LoopingDataEntityKey("SubType",SubType),
				};
			foreach (var curTaxLiability in CreateLoopingDataEntity("Liabilities", ret))
			{
				Get("LiabilityAmount");
			}
			return 0;
		}

		/// <summary>
		/// PaymentHistories version. PaymentAmount is also in the parent-and-keys list, so each
		/// distinct key set gets its own entry.
		/// </summary>
		[Method]
		[TextMethod]
		public decimal TotalMonthlyPaymentHistoryInQuarter(int Month, string Jurisdiction, string Type, string SubType)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Jurisdiction",Jurisdiction),
					new LoopingDataEntityKey("Type",Type),
					new LoopingDataEntityKey("SubType",SubType),
				};
			foreach (var curTaxLiability in CreateLoopingDataEntity("PaymentHistories", ret))
			{
				Get("PaymentAmount");
			}
			return 0;
		}

		[Method]
		[TextMethod]
		public decimal TotalTaxLiabilityOnDayInQuarter(int Month, int Day, string Jurisdiction, string Type, string SubType)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Jurisdiction",Jurisdiction),
					new LoopingDataEntityKey("Type",Type),
					new LoopingDataEntityKey("SubType",SubType),
				};
			foreach (var curTaxLiability in CreateLoopingDataEntity("Liabilities", ret))
			{
				Get("LiabilityAmount");
			}
			return 0;
		}

		/// <summary>
		/// Records Employees as a total. The delegate's only string parameter is the compID it
		/// names, which the argument list does not carry, so the list is empty.
		/// </summary>
		[Method]
		public int TotalEmployees()
		{
			GetTotal("Employees", (Func<IDataProvider, string, object>)((prov, compID) => prov.TotalEmployees(compID)), new List<string>() { });
			return 0;
		}

		[Method]
		public int TotalVendors()
		{
			GetTotal("Vendors", (Func<IDataProvider, string, object>)((prov, compID) => prov.TotalVendors(compID)), new List<string>() { });
			return 0;
		}

		[Method]
		public int TotalWorksites()
		{
			GetTotal("Worksites", (Func<IDataProvider, string, object>)((prov, compID) => prov.TotalWorksites(compID)), new List<string>() { });
			return 0;
		}

		/// <summary>
		/// All three Canada recipient totals, and the column totals below, record the same field
		/// name, Recipients. Get merges these by name, so the entry keeps the delegate from
		/// whichever of these total calls came first.
		/// </summary>
		[Method]
		public int TotalCanadaT4s()
		{
			GetTotal("Recipients", (Func<IDataProvider, string, object>)((prov, compID) => prov.TotalRecipientT4s(compID)), new List<string>() { });
			return 0;
		}

		[Method]
		public int TotalCanadaT4As()
		{
			GetTotal("Recipients", (Func<IDataProvider, string, object>)((prov, compID) => prov.TotalRecipientT4As(compID)), new List<string>() { });
			return 0;
		}

		[Method]
		public int TotalCanadaT5s()
		{
			GetTotal("Recipients", (Func<IDataProvider, string, object>)((prov, compID) => prov.TotalRecipientT5s(compID)), new List<string>() { });
			return 0;
		}

		/// <summary>
		/// The column total is recorded under the general Recipients name. The column name itself
		/// goes only into the delegate arguments.
		/// </summary>
		[Method]
		[TextMethod]
		public decimal TotalCanadaT4Column(string value)
		{
			GetTotal("Recipients", (Func<IDataProvider, string, string, object>)((prov, compID, val) => prov.TotalRecipientT4Column(compID, val)), new List<string>() { value });
			return 0;
		}

		[Method]
		[TextMethod]
		public decimal TotalCanadaT4AColumn(string value)
		{
			GetTotal("Recipients", (Func<IDataProvider, string, string, object>)((prov, compID, val) => prov.TotalRecipientT4AColumn(compID, val)), new List<string>() { value });
			return 0;
		}

		[Method]
		[TextMethod]
		public decimal TotalCanadaT5Column(string value)
		{
			GetTotal("Recipients", (Func<IDataProvider, string, string, object>)((prov, compID, val) => prov.TotalRecipientT5Column(compID, val)), new List<string>() { value });
			return 0;
		}

		/// <summary>
		/// Unlike the Total*Column methods, the count variants record the column name itself as the
		/// field and also pass it as the delegate's argument.
		/// </summary>
		[TextMethod]
		[Method]
		public decimal CountCanadaT4Column(string value)
		{
			GetTotal(value, (Func<IDataProvider, string, string, object>)((prov, compID, val) => prov.CountRecipientT4Column(compID, val)), new List<string>() { value });
			return 0;
		}

		[TextMethod]
		[Method]
		public decimal CountCanadaT4AColumn(string value)
		{
			GetTotal(value, (Func<IDataProvider, string, string, object>)((prov, compID, val) => prov.CountRecipientT4AColumn(compID, val)), new List<string>() { value });
			return 0;
		}

		[Method]
		[TextMethod]
		public decimal CountCanadaT5Column(string value)
		{
			GetTotal(value, (Func<IDataProvider, string, string, object>)((prov, compID, val) => prov.CountRecipientT5Column(compID, val)), new List<string>() { value });
			return 0;
		}

		/// <summary>
		/// Both dates are turned into strings with DateTime.ToString for the argument list, while
		/// the delegate declares DateTime parameters for them.
		/// </summary>
		[Method]
		public int TotalNewHireEmployees(DateTime StartDate, DateTime EndDate)
		{
			GetTotal("Employees", (Func<IDataProvider,string, DateTime,DateTime, object>)((prov, compID, start,end) => prov.TotalNewHireEmployees(compID,start,end)), new List<string>() {StartDate.ToString(),EndDate.ToString()});
			return 0;
		}

		[Method]
		public int TotalFederalEmployees(string filingOrPayment = null)
		{
			GetTotal("Employees", (Func<IDataProvider, string, object>)((prov, compID) => prov.TotalFederalEmployees(compID)), new List<string>() { });
			return 0;
		}

		/// <summary>
		/// Goes through GetTotalForState, so the innermost loop entity temporarily carries a State
		/// key while Employees is recorded.
		/// </summary>
		[Method]
		public int TotalStateEmployees(string State)
		{
			GetTotalForState(State, "Employees", (Func<IDataProvider, string, string, object>)((prov, compID, state) => prov.TotalEmployeesForState(compID, state)), new List<string>() { State });
			return 0;
		}

		[Method]
		public int TotalLocalEmployees(string State, string LocalCode, string MunicipalityCode)
		{
			_ = (Func<IDataProvider, string, string, string, string, object>)((prov, compID, state, localCode, muniCode) => prov.TotalEmployeesForLocal(compID, state, localCode, muniCode));
			var args = new List<string>();
			args.Add(State);
			args.Add(LocalCode);
			args.Add(MunicipalityCode);

			return 0;
		}

		/// <summary>
		/// Records the requested column name as a total field, with that name as the only list
		/// argument.
		/// </summary>
		[Method]
		[TextMethod]
		public decimal TotalFederalEmployeeColumn(string value)
		{
			GetTotal(value, (Func<IDataProvider, string, string, object>)((prov, compID, val) => prov.TotalFederalEmployeeColumn(compID, val)), new List<string>() { value });
			return 0;
		}

		[Method]
		[TextMethod]
		public decimal TotalStateEmployeeColumn(string State, string value)
		{
			GetTotalForState(State, value, (Func<IDataProvider, string, string, string, object>)((prov, compID, state, val) => prov.TotalEmployeesForStateColumn(compID, state, val)), new List<string>() { State, value });
			return 0;
		}

		/// <summary>
		/// Opens a LocalEmployees loop keyed by State, LocalCode and MunicipalityCode, and records
		/// value inside it as an ordinary, non-total field.
		/// </summary>
		[Method]
		[TextMethod]
		public decimal TotalLocalEmployeeColumn(string State, string LocalCode, string MunicipalityCode, string value)
		{
			_ = (Func<IDataProvider, string, string, string, string, string, object>)((prov, compID, state, local, muni, val) => prov.TotalEmployeesForLocalColumn(compID, state, local, muni, val));
			var args = new List<string>();
			args.Add(State);
			args.Add(LocalCode);
			args.Add(MunicipalityCode);
			args.Add(value);

			var keys = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State",State),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
				};
			foreach (var curLocalEmp in CreateLoopingDataEntity("LocalEmployees", keys))
			{
				Get(value);
			}
			return 0;
		}

		[Method]
		[TextMethod]
		public decimal TotalLocalOtherEmployeeColumn(string State, string LocalCode, string MunicipalityCode, string TaxType, string value)
		{
			_ = (Func<IDataProvider, string, string, string, string, string, string, object>)((prov, compID, state, local, muni, taxType, val) => prov.TotalEmployeesForLocalOtherColumn(compID, state, local, muni, taxType, val));
			var args = new List<string>();
			args.Add(State);
			args.Add(LocalCode);
			args.Add(MunicipalityCode);
			args.Add(TaxType);
			args.Add(value);

			var keys = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State",State),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
				};
			foreach (var curLocalEmp in CreateLoopingDataEntity("LocalEmployees", keys))
			{
				Get(value);
			}
			return 0;
		}

		/// <summary>
		/// The argument order puts value first. The State key is always PA, and the field is
		/// recorded as a non-total under that entity.
		/// </summary>
		[Method]
		[TextMethod]
		public decimal TotalLocalCombinedPaAct32Column(string value, string LocalCode, string MunicipalityCode)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State","PA"),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
				};
			foreach (var curLocalEmp in CreateLoopingDataEntity("LocalEmployees", ret))
			{
				Get(value);
			}
			return 0;
		}

		[Method]
		[TextMethod]
		public decimal TotalLocalOtherCombinedPaAct32Column(string value, string LocalCode, string MunicipalityCode, string TaxType)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State","PA"),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
				};
			foreach (var curLocalEmp in CreateLoopingDataEntity("LocalEmployees", ret))
			{
				Get(value);
			}
			return 0;
		}

		/// <summary>
		/// Calls the data provider directly, using the CompanyID string from the base executor, and
		/// returns its result instead of a placeholder.
		/// </summary>
		[TextMethod]
		[Method]
		public decimal Total940StateCreditReductionColumn(string value)
		{
			return dataProvider.Total940StateCreditReductionColumn(base.GetString("CompanyID"), value);
		}

		[TextMethod]
		[Method]
		public decimal Total940ScheduleRColumn(string value)
		{
			return dataProvider.Total940ScheduleRColumn(base.GetString("CompanyID"), value);
		}

		[TextMethod]
		[Method]
		public decimal TotalTaxLiability(string Jurisdiction, string Type, string SubType)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Jurisdiction",Jurisdiction),
					new LoopingDataEntityKey("Type",Type),
					new LoopingDataEntityKey("SubType",SubType),
				};
			foreach (var curTaxLiability in CreateLoopingDataEntity("Liabilities", ret))
			{
				Get("LiabilityAmount");
			}
			return 0;
		}

		/// <summary>
		/// Uses the Payments entity, which is a different name from the PaymentHistories entity
		/// used by TotalTaxPaymentHistory.
		/// </summary>
		[Method]
		[TextMethod]
		public decimal TotalTaxPayment(string Jurisdiction, string Type, string SubType)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Jurisdiction",Jurisdiction),
					new LoopingDataEntityKey("Type",Type),
					new LoopingDataEntityKey("SubType",SubType),
				};
			foreach (var curTaxPayment in CreateLoopingDataEntity("Payments", ret))
			{
				Get("PaymentAmount");
			}
			return 0;
		}

		[Method]
		[TextMethod]
		public decimal TotalTaxPaymentHistory(string Jurisdiction, string Type, string SubType)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Jurisdiction",Jurisdiction),
					new LoopingDataEntityKey("Type",Type),
					new LoopingDataEntityKey("SubType",SubType),
				};
			foreach (var curTaxLiability in CreateLoopingDataEntity("PaymentHistories", ret))
			{
				_ = (Func<IDataProvider, string, string, string, string, object>)((prov, compID, jur, typ, subtyp) => prov.TotalPaymentHistory(compID, jur, typ, subtyp));
				var args = new List<string>();
				args.Add(Jurisdiction);
				args.Add(Type);
				args.Add(SubType);

				Get("PaymentAmount");
			}
			return 0;
		}

		[Method]
		[TextMethod]
		public decimal TotalTaxLiabilityBetween(string Jurisdiction, string Type, string SubType, DateTime StartDate, DateTime EndDate)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("Jurisdiction",Jurisdiction),
					new LoopingDataEntityKey("Type",Type),
					new LoopingDataEntityKey("SubType",SubType),
				};
			foreach (var curTaxLiability in CreateLoopingDataEntity("Liabilities", ret))
			{
				Get("LiabilityAmount");
			}
			return 0;
		}

		[Method]
		public int CountFederalEmployeeColumn(string value)
		{
			GetTotal(value, (Func<IDataProvider, string, string, object>)((prov, compID, val) => prov.CountFederalEmployeeColumn(compID, val)), new List<string>() { value });
			return 0;
		}

		[Method]
		public int CountStateEmployeeColumn(string State, string value, string AdditionalColumn = null)
		{
			// Columns whose names start with WorkedOn or end with Indicator are recorded under
			// their own name; any other column is recorded as the Employees total. For example,
			// WorkedOnJan gives the field WorkedOnJan and Wages gives Employees. Both paths pass
			// State, value and AdditionalColumn to the same delegate. A null value throws at
			// StartsWith.
			if (value.StartsWith("WorkedOn") || value.EndsWith("Indicator"))
				GetTotalForState(State, value, (Func<IDataProvider, string, string, string, string, object>)((prov, compID, state, val, addCol) => prov.CountEmployeesForStateColumn(compID, state, val, addCol)), new List<string>() { State, value, AdditionalColumn });
			else
				GetTotalForState(State, "Employees", (Func<IDataProvider, string, string, string, string, object>)((prov, compID, state, val, addCol) => prov.CountEmployeesForStateColumn(compID, state, val, addCol)), new List<string>() { State, value, AdditionalColumn });
			return 0;
		}

		[Method]
		public int CountLocalEmployeeColumn(string State, string LocalCode, string MunicipalityCode, string value)
		{
			// The State argument keys the local entity.
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State",State),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
				};
			foreach (var curLocalEmp in CreateLoopingDataEntity("LocalEmployees", ret))
			{
				Get(value);
			}
			return 0;
		}

		/// <summary>
		/// The parameter order is value, LocalCode, MunicipalityCode, and the State key is always
		/// PA.
		/// </summary>
		[Method]
		public int CountLocalCombinedPaAct32Column(string value, string LocalCode, string MunicipalityCode)
		{
			var ret = new List<LoopingDataEntityKey>()
				{
					new LoopingDataEntityKey("State","PA"),
					new LoopingDataEntityKey("LocalCode",LocalCode),
					new LoopingDataEntityKey("MunicipalityCode",MunicipalityCode),
				};
			foreach (var curLocalEmp in CreateLoopingDataEntity("LocalEmployees", ret))
			{
				Get(value);
			}
			return 0;
		}

		[Method]
		public int CountCompany940StateCreditReductionColumn(string value)
		{
			// Unkeyed StateCreditReductions loop; value is recorded as an ordinary field under it.
			foreach (var curStateCreditReduction in CreateLoopingDataEntity("StateCreditReductions", null))
			{
				Get(value);
			}
			return 0;
		}

		[Method]
		public int CountCompany940ScheduleRColumn(string value)
		{
			foreach (var curStateCreditReduction in CreateLoopingDataEntity("ScheduleRs", null))
			{
				Get(value);
			}
			return 0;
		}

		[Jurisdiction("US")]
		[Method]
		public decimal Calculate940Box10Amount()
		{
			// Returns 0 without recording any field.
			return 0;
		}

		/// <summary>
		/// Open loops, innermost on top. CreateLoopingDataEntity pushes and pops entries,
		/// GetTotalForState adds a temporary key to the top entry, and Get pops and restores
		/// entries while it searches, leaving their order unchanged.
		/// </summary>
		protected Stack<LoopingDataEntity> loopingDataStack = new Stack<LoopingDataEntity>();

		/// <summary>
		/// One collected field. Equality compares FieldName only, so List.Contains and Remove treat
		/// fields with the same name under different parents as the same entry. Get's merging
		/// relies on this.
		/// </summary>
		public class UtilizedDataField : IEquatable<UtilizedDataField>
		{
			public LoopingDataEntity ParentDataEntity { get; set; }

			public string FieldName { get; set; }

			public int OrderBy { get; set; }

			public string DataType { get; set; }

			public bool IsTotal { get; set; }

			public bool IsRequired { get; set; }
			/// <summary>
			/// The total delegate and its string arguments, taken from GetTotal's state when the
			/// Get ran; null for ordinary Gets.
			/// </summary>
			public Object Function;
			public List<string> FunctionParams;

			public override bool Equals(object obj)
			{
				if (obj == null) return false;
				return obj is UtilizedDataField && FieldName == ((UtilizedDataField)obj).FieldName;
			}

			public override int GetHashCode()
			{
				return this.ToString().GetHashCode();
			}

			public override string ToString()
			{
				// The text is an optional Total - prefix, the parent, a colon, the field, and an
				// optional *Required suffix. A required total Wages under Companies prints Total -
				// Companies:Wages *Required, and a null parent prints as Unknown.
				return string.Format("{2}{0}:{1}{3}", ParentDataEntity != null ? this.ParentDataEntity.ToString() : "Unknown", FieldName ?? "Unknown", IsTotal ? "Total - " : String.Empty, IsRequired ? " *Required" : String.Empty);
			}

			public bool Equals(UtilizedDataField other)
			{
				if (other == null)
					return false;
				return FieldName == other.FieldName;
			}
		}

		/// <summary>
		/// Describes one open loop: the entity name, its filter keys, its nesting depth, the
		/// columns it offers, and an optional row-producing delegate with its arguments.
		/// </summary>
		public class LoopingDataEntity : IEquatable<LoopingDataEntity>, IComparable<LoopingDataEntity>
		{
			public string Name { get; set; }

			public List<LoopingDataEntityKey> Keys { get; set; }

			public int StackLevel { get; set; }

			public List<string> Fields { get; set; }

			public List<string> FunctionParams;
			public Object Function { get; set; }

			public override string ToString()
			{
				StringBuilder ret = new StringBuilder();
				ret.Append(Name);
				// Only keys with a non-empty value are printed, comma-separated, inside
				// parentheses. State=PA, LocalCode=null, MunicipalityCode=12 gives
				// LocalEmployees(State=PA,MunicipalityCode=12). If every key is empty, the
				// parentheses still appear, as in LocalEmployees().
				if (this.Keys.Count > 0)
				{
					ret.Append("(");
					bool first = true;
					foreach (var key in Keys)
					{
						if (!String.IsNullOrEmpty(key.Value))
						{
							// first records whether a key has already been printed, so a skipped
							// key never leaves a stray comma.
							if (!first)
								ret.Append(",");
							ret.Append(key.ToString());
							first = false;
						}

					}
					ret.Append(")");
				}
				return ret.ToString();
			}

			/// <summary>
			/// Two entities are equal when their names match, their key counts match, and each of
			/// this entity's keys appears somewhere among the other's, compared by Name and Value.
			/// Key order does not matter, and Function, Fields and StackLevel are ignored. A null
			/// other throws.
			/// </summary>
			public bool Equals(LoopingDataEntity other)
			{

				if (Name == other.Name && Keys.Count == other.Keys.Count)
				{
					foreach (var key in Keys)
					{
						if (!other.Keys.Contains(key))
							return false;
					}
					return true;
				}
				return false;
			}

			/// <summary>
			/// The checks run in turn. Equal entities give 0, and so does any comparison where this
			/// entity has no keys, while an unkeyed other gives -1. With equal key counts, a null
			/// value in this entity at or before the first differing position gives 0, a null in
			/// the other at that point gives -1, and anything else gives 1. If this entity has more
			/// keys, the result is -1 when the other's keys are its positional prefix and 1
			/// otherwise. If it has fewer, the result is 0 when it is the other's prefix and 1
			/// otherwise.
			/// </summary>
			public int CompareTo(LoopingDataEntity other)
			{

				if (Equals(other))
					return 0;
				if (Keys.Count == 0)
					return 0;
				if (other.Keys.Count == 0)
					return -1;
				if (Keys.Count == other.Keys.Count)
				{
					for (int i = 0; i < other.Keys.Count; i++)
					{
						if (Keys[i].Value == null)
							return 0;
						if (other.Keys[i].Value == null)
							return -1;
						if (!Keys[i].Equals(other.Keys[i]))
						{
							break;
						}
					}
					return 1;
				}
				else if (Keys.Count > other.Keys.Count)
				{
					for (int i = 0; i < other.Keys.Count; i++)
					{
						if (!Keys[i].Equals(other.Keys[i]))
							return 1;
					}
					// For example, State=PA,LocalCode=X compared against State=PA matches on the
					// single shared key and reaches this point, returning -1.
					return -1;
				}
				else if (Keys.Count < other.Keys.Count)
				{
					for (int i = 0; i < Keys.Count; i++)
					{
						if (!Keys[i].Equals(other.Keys[i]))
							return 1;
					}
					// The reverse of that example, State=PA against State=PA,LocalCode=X, returns
					// 0 here.
					return 0;
				}
				return 1;
			}
		}

		/// <summary>
		/// A name/value filter pair. Equals compares Name and Value with ordinal string equality
		/// and throws on a null other; List.Contains inside LoopingDataEntity.Equals uses it.
		/// </summary>
		public class LoopingDataEntityKey : IEquatable<LoopingDataEntityKey>
		{
			public LoopingDataEntityKey(string name, string value)
			{
				this.Name = name;
				this.Value = value;
			}

			public string Name { get; set; }

			public string Value { get; set; }

			public override string ToString()
			{
				// Prints Name=Value, with a null value shown as the word null, for example
				// LocalCode=null.
				return string.Format("{0}={1}", Name, Value ?? "null");
			}

			public bool Equals(LoopingDataEntityKey other)
			{
				return Name == other.Name && Value == other.Value;
			}
		}

		/// <summary>
		/// Captures the text between Get( and its matching closing parenthesis, balancing nested
		/// parentheses with the open and close groups. Get(Wages) yields Wages, and
		/// Get(Total(Wages)) yields Total(Wages).
		/// </summary>
		private string getTextMethodSearchRegex = @"(?<=Get\()[^()]*(((?<open>\()[^()]*)+((?<close-open>\))[^()]*)+)*(?(open)(?!))(?=\))";
		/// <summary>
		/// Captures the content of each Get element lazily and within one line, so two Get elements
		/// side by side holding A and B yield A and B separately.
		/// </summary>
		private string getElementRegex = @"(?<=<Get>).*?(?=</Get>)";
		/// <summary>
		/// Captures the Name attribute of a SetVariable element when a closing SetVariable tag
		/// follows. Used with Singleline so the element may span lines; a SetVariable named Tmp
		/// yields Tmp.
		/// </summary>
		private string setVariableRegex = @"(?<=<SetVariable Name="")\w*?(?="".*</SetVariable>)";


		/// <summary>
		/// Result list, rebuilt by each GetUtilizedData call. Get keeps at most one entry per field
		/// name, except for names in DataWhereParentNameAndKeysMatter.
		/// </summary>
		public List<UtilizedDataField> UtilizedData { get; private set; }

		/// <summary>
		/// Names that Get ignores entirely: the record ID columns, every SetVariable name in the
		/// spec, and anything added through AddDontStore. Null until GetUtilizedData runs.
		/// </summary>
		protected List<string> DontStore { get; set; }

		/// <summary>
		/// EParameters per (Jurisdiction, AtlasType) pair. Filled lazily on first access and kept
		/// for the life of the instance, across GetUtilizedData calls.
		/// </summary>
		Dictionary<Tuple<string, string>, List<EParameter>> _eparameterCache = null;

		private string[] DataWhereParentNameMatters = new string[] { "PaymentAmount" };
		/// <summary>
		/// Fields listed here may be recorded once per distinct parent entity, meaning name plus
		/// keys, instead of once overall.
		/// </summary>
		private string[] DataWhereParentNameAndKeysMatter = new string[] { "PaymentAmount", "LiabilityAmount", "LiabilityPaidThroughDate" };



		/// <summary>
		/// Overriding this EParameters to load up all of the EParams for this jurisdiction and atlas type
		/// </summary>
		protected override Dictionary<string, object> EParameters
		{
			get
			{

				if (_eparameterCache == null)
				{
					_eparameterCache = new Dictionary<Tuple<string, string>, List<EParameter>>();
				}
				// The pair read here is whatever GetUtilizedData last stored, so the property
				// gives meaningful results only after that call.
				var whichOne = new Tuple<string, string>(Jurisdiction, AtlasType);
				if (!_eparameterCache.ContainsKey(whichOne))
				{
					// An empty list is stored before the web-service call. A null reply, or an
					// exception thrown by the call, therefore leaves the pair cached as empty, and
					// the service is not asked again.
					_eparameterCache[whichOne] = new List<EParameter>();
					var eps = GALVADORWebService.Client.GetAllEParameters(AtlasType, Jurisdiction);
					if (eps != null)
					{
						_eparameterCache[whichOne] = eps.ToList();
					}
				}

				// A new dictionary keyed by EParameter name is built on every read. If two
				// parameters share a name, the later one wins.
				var ret = new Dictionary<string, object>();

				foreach (var ep in _eparameterCache[whichOne])
				{
					ret[ep.Name] = ep;
				}

				return ret;

			}
		}

		/// <summary>
		/// Entry point. It stores the provider, jurisdiction and atlas type before the run, since
		/// EParameters and the provider-backed methods read them while the spec executes.
		/// UtilizedData and DontStore are replaced on each call, so results do not build up across
		/// specs.
		/// </summary>
		public List<UtilizedDataField> GetUtilizedData(byte[] spec, IDataProvider dataProvider, string jurisdiction, string atlasType)
		{

			this.dataProvider = dataProvider;
			this.Jurisdiction = jurisdiction;
			this.AtlasType = atlasType;
			this.FillMethodsDictionaries();
			UtilizedData = new List<UtilizedDataField>();
			DontStore = new List<string>();
			// ID columns are excluded so they never appear as utilized data.
			DontStore.Add("CompanyID");
			DontStore.Add("EmployeeID");
			DontStore.Add("VendorID");
			DontStore.Add("RecipientID");
			// Names the spec assigns itself with SetVariable are spec variables rather than data
			// fields, so Get ignores them.
			foreach (var variable in this.GetVariables(spec))
			{
				this.DontStore.Add(variable);
			}
			GetXmlDataNodes(spec);
			alwaysProcessElse = true;
			ProcessXml(spec);
			return UtilizedData;
		}


		/// <summary>
		/// Builds a compact spec that lists the data names the spec asks for: arguments of Get(
		/// calls first, then the contents of Get elements. For each SetVariable name, one matching
		/// entry is removed. The list is then made distinct, wrapped as a Spec element with one Get
		/// child per name, and returned as UTF-8 bytes. A spec containing Get(State), Get elements
		/// for Wages and Tmp, and a SetVariable named Tmp yields Get children for State and Wages.
		/// </summary>
		protected byte[] GetXmlDataNodes(byte[] spec)
		{

			List<string> lstdataentities = new List<string>();

			string ret = Encoding.UTF8.GetString(spec);
			MatchCollection mc = Regex.Matches(ret, getTextMethodSearchRegex);
			foreach (Match match in mc)
			{
				lstdataentities.Add(match.Value);
			}
			mc = Regex.Matches(ret, getElementRegex);
			foreach (Match match in mc)
			{
				lstdataentities.Add(match.Value);
			}
			mc = Regex.Matches(ret, setVariableRegex, RegexOptions.Singleline);
			foreach (Match match in mc)
			{
				if (lstdataentities.Contains(match.Value))
				{
					lstdataentities.Remove(match.Value);
				}
			}
			lstdataentities = lstdataentities.Distinct().ToList();

			using (var memStream = new MemoryStream(spec))
			{
				using (var xmlReader = new XmlTextReader(memStream))
				{
					// With no resolver, external resources the spec refers to are not fetched
					// while it is parsed.
					xmlReader.XmlResolver = null;
					// load doc
					XDocument xdoc = XDocument.Load(xmlReader);
					// XDocument.Load above throws on malformed XML, so the spec has to parse
					// before the new list is built.
					XDocument newdoc = new XDocument();
					XElement newroot = new XElement("Spec");
					newdoc.Add(newroot);
					foreach (string s in lstdataentities)
					{
						XElement newel = new XElement("Get", s);
						newroot.Add(newel);
					}
					// The local spec variable is reassigned to the new bytes; the caller's array
					// is not written to.
					spec = Encoding.UTF8.GetBytes(newdoc.ToString());
				}
			}
			return spec;

		}



		/// <summary>
		/// Returns every SetVariable Name attribute in the script, in document order and with
		/// repeats, using the same pattern as setVariableRegex.
		/// </summary>
		protected List<string> GetVariables(byte[] script)
		{
			List<string> vars = new List<string>();
			string scr = Encoding.UTF8.GetString(script);
			string dataFieldRegex = @"(?<=<SetVariable Name="")\w*?(?="".*</SetVariable>)";
			MatchCollection mc = Regex.Matches(scr, dataFieldRegex, RegexOptions.Singleline);
			foreach (Match match in mc)
			{
				vars.Add(match.Value);
			}

			return vars;
		}
		/// <summary>
		/// Adds without duplicates. DontStore must already exist, which GetUtilizedData sets up.
		/// </summary>
		[Method("Adds a Get Value that will NOT store for the specified type.  Ex if the submission is a Filing and DontStoreForType is selected, any Get() with the specified value will not be stored in the submission parameters used for submit.")]
		public void AddDontStore(string value)
		{
			if (!DontStore.Contains(value))
			{
				DontStore.Add(value);
			}

		}

		/// <summary>
		/// There is no current employee, company or vendor during collection, so both identity
		/// overrides return an empty string.
		/// </summary>
		public override string GetFriendlyEmployeeOrCompany()
		{
			return String.Empty;
		}

		public override string GetEmployeeOrVendorID()
		{
			return String.Empty;
		}
		/// <summary>
		/// True only during GetTotal's call to Get; it marks the recorded field as a total.
		/// </summary>
		protected bool isTotalForThisGet = false;

		/// <summary>
		/// Records the field instead of fetching it and always returns null. Null names and
		/// DontStore names are ignored outright.
		/// </summary>
		public override object Get(string value)
		{
			if (value == null)
			{
				return null;
			}
			if (DontStore.Contains(value))
			{
				return null;
			}
			LoopingDataEntity parentDataEntity = null;
			Stack<LoopingDataEntity> tmp = new Stack<LoopingDataEntity>();
			// Searches the open loops from innermost outward for the first whose Fields contain
			// the name. For example, with Employees above Companies and Wages only in Companies,
			// Employees is popped to tmp, Companies matches and is pushed back, then Employees is
			// restored, so the stack ends as it began.
			if (loopingDataStack.Count > 0)
			{
				//Keep popin until we reach a guy with our field name
				while (loopingDataStack.Count > 0)
				{
					var tmpEntity = loopingDataStack.Pop();
					if (tmpEntity.Fields.Contains(value))
					{
						parentDataEntity = tmpEntity;
						loopingDataStack.Push(tmpEntity);
						break;
					}
					else
					{
						tmp.Push(tmpEntity);
					}
				}
				//PUsh them bakc in their orders
				while (tmp.Count > 0)
				{
					loopingDataStack.Push(tmp.Pop());
				}

			}
			EParameter eParameter = null;
			// A name is treated as an EParameter only when no open loop offers it. The synthetic
			// EParameters entity has no keys and a StackLevel of -1.
			if (parentDataEntity == null && EParameters.ContainsKey(value))
			{
				parentDataEntity = new LoopingDataEntity()
				{
					Name = "EParameters",
					Keys = new List<LoopingDataEntityKey>(), //We take care of this in the code...no need for a key 
					Fields = EParameters.Select(s => s.Key).ToList(),
					StackLevel = -1,
				};
				eParameter = (EParameter)EParameters[value];
			}
			// Fallbacks: with no loops open, the field goes to an Unknown entity; otherwise it
			// goes to the innermost loop, even though no loop listed the name.
			if (parentDataEntity == null)
			{
				if (loopingDataStack.Count == 0)
				{
					parentDataEntity = new LoopingDataEntity()
					{
						Name = "Unknown",
						StackLevel = 0,
						Keys = new List<LoopingDataEntityKey>(),
						Fields = new List<string>(),
					};
				}
				else
				{
					parentDataEntity = loopingDataStack.Peek();
				}
			}
			// Required comes from the base executor's insideRequiredNode, type and order come from
			// the mapping for the parent's name, and the total delegate comes from GetTotal's
			// current state.
			var utilizedData = new UtilizedDataField()
			{
				FieldName = value,
				ParentDataEntity = parentDataEntity,
				IsTotal = isTotalForThisGet,
				IsRequired = insideRequiredNode,
				DataType = ParentDataMapping.GetTypeFor(parentDataEntity.Name, value),
				OrderBy = ParentDataMapping.GetOrderFor(parentDataEntity.Name, value),
				Function = currentTotalFunction,
				FunctionParams = currentTotalFunctionArgs,


			};

			// For EParameters the parameter's own settings win. Required means neither optional
			// nor global, the field is never a total, and global parameters are dropped without
			// being recorded.
			if (eParameter != null)
			{
				utilizedData.DataType = eParameter.DataType;
				utilizedData.IsRequired = !eParameter.IsOptional && !eParameter.IsGlobal;
				utilizedData.IsTotal = false;
				if (eParameter.IsGlobal)
					return null;


			}
			// Contains matches by FieldName only, so this branch adds the first occurrence of each
			// name.
			if (!UtilizedData.Contains(utilizedData))
			{
				UtilizedData.Add(utilizedData);
			}
			else
			{
				// Names in DataWhereParentNameAndKeysMatter keep one entry per distinct parent.
				// LiabilityAmount under Liabilities(Jurisdiction=US,...) and under
				// Liabilities(Jurisdiction=US-GA,...) both stay.
				if (DataWhereParentNameAndKeysMatter.Contains(value))
				{
					if (UtilizedData.Where(u => u.FieldName == utilizedData.FieldName && u.ParentDataEntity.Equals(utilizedData.ParentDataEntity)).Count() == 0)
					{
						UtilizedData.Add(utilizedData);
					}
				}
				else
				{
					//KInd of a hack...we want to always take a non totaled version
					//Enclosed are overrides
					if (!isTotalForThisGet)
					{
						// The replacement brings in the direct read's parent, type and flags. On
						// this path there is at most one entry per name, so SingleOrDefault finds
						// either zero or one.
						var total = UtilizedData.Where(u => u.IsTotal && u.FieldName == utilizedData.FieldName).SingleOrDefault();
						if (total != null)
						{
							UtilizedData.Remove(total);
							UtilizedData.Add(utilizedData);
						}
					}
					if (utilizedData.IsRequired)
					{
						// Required is sticky: once any request for a name is required, the stored
						// entry is marked required even if it came from an optional context.
						var nonRequired = UtilizedData.Where(u =>!u.IsRequired && u.FieldName == utilizedData.FieldName).SingleOrDefault();
						if (nonRequired != null)
						{
							nonRequired.IsRequired = true;
						}
					}
				}
			}

			return null;
		}
		/// <summary>
		/// Sets the total flag and delegate for exactly one Get call and clears them afterwards, so
		/// only the field recorded by that call carries them.
		/// </summary>
		public void GetTotal(string value, Object totalFunction, List<string> totalFunctionArguments)
		{
			isTotalForThisGet = true;
			currentTotalFunction = totalFunction;
			currentTotalFunctionArgs = totalFunctionArguments;
			Get(value);
			currentTotalFunction = null;
			currentTotalFunctionArgs = null;
			isTotalForThisGet = false;
		}

		/// <summary>
		/// Adds a temporary State key to the innermost open loop when that loop has none. Inside
		/// ForEachEmployee, for example, the entity reads as Employees(State=OH) during the
		/// recording, and then the key is removed. An existing State key keeps its own value, and
		/// with no loop open this behaves like GetTotal.
		/// </summary>
		public void GetTotalForState(string State, string value, Object totalFunction, List<string> totalFunctionArguments)
		{
			LoopingDataEntity curEntity = null;
			if (this.loopingDataStack.Count > 0)
			{
				curEntity = this.loopingDataStack.Peek();
			}
			LoopingDataEntityKey key = null;
			if (curEntity != null)
			{
				if (curEntity.Keys.Where(k => k.Name == "State").Count() == 0)
				{
					key = new LoopingDataEntityKey("State", State);
					curEntity.Keys.Add(key);
				}
			}
			GetTotal(value, totalFunction, totalFunctionArguments);
			if (key != null)
			{
				curEntity.Keys.Remove(key);
			}
		}
		/// <summary>
		/// Delegate and arguments for the Get in progress; GetTotal sets them and Get copies them
		/// into the recorded field.
		/// </summary>
		private object currentTotalFunction;
		private List<string> currentTotalFunctionArgs;
	}
}
