/*
 * Parses an XML feed into a tree of XmlData nodes, each holding typed field values in Data, the
 * names of its primary-key attributes, and child nodes grouped by element name. The reader
 * constructor records the element's attributes as keys, copies the parent's keys down, then
 * FillInfo walks the inner elements. Elements carrying values become typed Data entries, and the
 * rest become child nodes built by reflection from a name-to-type table. Value typing relies on
 * static tables loaded lazily from the web service client: field data types, and 1099 box mappings
 * keyed by type, box and year. Once parsed, callers can prune children by search parameters, drop
 * unused fields, or merge a node's data with its matching children's data for each combination of
 * key values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Reflection;
using Syvetix.GALVADOR.GALVADORCommon;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using GALVADORWebService = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService;

namespace Syvetix.GALVADOR {
  public class XmlData {

    private static Dictionary<string, string> _old1099TypeMapping = null;
    private static Dictionary<string, string> _new1099TypeMapping = null;

    // These are mappings to map older names of 1099Types to MDS names
    private static Dictionary<string, string> Old1099TypeMapping {
      get {
        // Built on first access and reused afterwards. Keys are the Type attribute values of an
        // old-style Form1099 element. A Type missing from this table makes callers fall back to
        // "Form1099Old" plus the raw value, so Type "G" becomes "Form1099OldG".
        if (_old1099TypeMapping == null) {
          _old1099TypeMapping = new Dictionary<string, string>();
          _old1099TypeMapping.Add("MISC", "Form1099Misc");
          _old1099TypeMapping.Add("INT", "Form1099Int");
          _old1099TypeMapping.Add("DIV", "Form1099Div");
          _old1099TypeMapping.Add("PATR", "Form1099Patr");
          _old1099TypeMapping.Add("OID", "Form1099Oid");
          _old1099TypeMapping.Add("S", "Form1099S");
          _old1099TypeMapping.Add("R", "Form1099R");
          _old1099TypeMapping.Add("B", "Form1099B");
          _old1099TypeMapping.Add("K", "Form1099K");
          _old1099TypeMapping.Add("C", "Form1099C");
          _old1099TypeMapping.Add("1098", "Form1098");
          _old1099TypeMapping.Add("1098C", "Form1098C");
          _old1099TypeMapping.Add("1098E", "Form1098E");
          _old1099TypeMapping.Add("1098T", "Form1098T");
          _old1099TypeMapping.Add("W2G", "FormW2G");
        }

        return _old1099TypeMapping;
      }
    }

    // These are mappings to map MDS names to snapshot names
    private static Dictionary<string, string> New1099TypeMapping {
      get {
        // The values are the type part of the TypeBoxYearKey used for Ten99BoxMapping lookups in
        // FillInfo; a Box1099 inside a node named Form1099Int is looked up under "1099-INT". Node
        // names not listed here, including every "Form1099Old..." name, are looked up as
        // "Unknown1099Type". Attribute-less elements whose name is a key here also become child
        // nodes.
        if (_new1099TypeMapping == null) {
          _new1099TypeMapping = new Dictionary<string, string>();
          _new1099TypeMapping.Add("Form1099Misc", "1099-MISC");
          _new1099TypeMapping.Add("Form1099Int", "1099-INT");
          _new1099TypeMapping.Add("Form1099Div", "1099-DIV");
          _new1099TypeMapping.Add("Form1099Patr", "1099-PATR");
          _new1099TypeMapping.Add("Form1099Oid", "1099-OID");
          _new1099TypeMapping.Add("Form1099S", "1099-S");
          _new1099TypeMapping.Add("Form1099R", "1099-R");
          _new1099TypeMapping.Add("Form1099B", "1099-B");
          _new1099TypeMapping.Add("Form1099K", "1099-K");
          _new1099TypeMapping.Add("Form1098C", "1098-C");
          _new1099TypeMapping.Add("Form1098E", "1098-E");
          _new1099TypeMapping.Add("Form1098T", "1098-T");
          _new1099TypeMapping.Add("Form1098", "1098");
          _new1099TypeMapping.Add("FormW2G", "W2-G");
          _new1099TypeMapping.Add("Form1099C", "1099-C");
        }

        return _new1099TypeMapping;
      }
    }


    /// <summary>
    /// Value-equality key over Type and Box. Both Equals and GetHashCode go through the ToString
    /// text, so two keys with equal strings match, and the hash stays consistent with equality.
    /// </summary>
    public class TypeBoxKey {
      public TypeBoxKey() { }

      public TypeBoxKey(string type, string box) {
        Type = type;
        Box = box;
      }

      public string Type { get; set; }

      public string Box { get; set; }

      public override string ToString() {
        return string.Format("{0} - {1}", Type, Box);
      }

      public override int GetHashCode() {
        return ToString().GetHashCode();
      }

      public override bool Equals(object obj) {
        if (obj is TypeBoxKey) {
          var obj2 = (TypeBoxKey)obj;
          return obj2.ToString() == ToString();
        }
        return false;
      }
    }

    /// <summary>
    /// Same string-based equality as TypeBoxKey with Year added: the parts are joined with " - ",
    /// so Type, Box and Year must all agree for two keys to match.
    /// </summary>
    public class TypeBoxYearKey {
      public TypeBoxYearKey() { }

      public TypeBoxYearKey(string type, string box, int year) {
        Type = type;
        Box = box;
        Year = year;
      }

      public string Type { get; set; }
      public string Box { get; set; }
      public int Year { get; set; }

      public override string ToString() {
        return string.Format("{0} - {1} - {2}", Type, Box, Year);
      }

      public override int GetHashCode() {
        return ToString().GetHashCode();
      }

      public override bool Equals(object obj) {
        if (obj is TypeBoxYearKey) {
          var obj2 = (TypeBoxYearKey)obj;
          return obj2.ToString() == ToString();
        }
        return false;
      }
    }

    /// <summary>
    /// Target of a box mapping: the field name a box value is stored under, and the .NET type name
    /// the service reports for that field.
    /// </summary>
    public class BoxNameAndDataType {
      public BoxNameAndDataType() { }

      public BoxNameAndDataType(string boxName, string dataType) {
        this.BoxName = boxName;
        this.DataType = dataType;
      }

      public string BoxName { get; set; }

      public string DataType { get; set; }
      
      public override string ToString() {
        return string.Format("{0} - {1}", BoxName, DataType);
      }
    }

    private static Dictionary<TypeBoxYearKey, BoxNameAndDataType> _ten99BoxMapping = null;
    public static Dictionary<TypeBoxYearKey, BoxNameAndDataType> Ten99BoxMapping {
      get {
        // Loaded once from the web service. Each mapping is added with Add, so two mappings with
        // the same type, box and year throw. The catch then resets the cache to null before
        // rethrowing, so the next access retries the whole load instead of keeping a partial
        // table.
        if (_ten99BoxMapping == null) {
          _ten99BoxMapping = new Dictionary<TypeBoxYearKey, BoxNameAndDataType>();

          try {
            Ten99BoxMappingWithYear[] mappings = GALVADORWebService.Client.Get1099BoxMappingsWithYear();
            foreach (Ten99BoxMappingWithYear m in mappings) {
              _ten99BoxMapping.Add(new TypeBoxYearKey(m.Ten99Type, m.Box, m.Year), new BoxNameAndDataType(m.Name, m.DataType));
            }

            // Side effect: a box field whose type is one of these four names is added to
            // FieldDataTypes unless already present, so AddData can type the box value by its
            // mapped name. Reading FieldDataTypes here forces that table to load first. Its
            // lookups ignore case, so a box name differing only in case from a known field keeps
            // the field's existing type.
            var primativeTypes = new List<string>() { "System.Decimal", "System.Boolean", "System.Int32", "System.DateTime" };
            foreach (var x in _ten99BoxMapping.Values) {
              if (primativeTypes.Contains(x.DataType) && !FieldDataTypes.ContainsKey(x.BoxName)) {
                FieldDataTypes[x.BoxName] = x.DataType;
              }
            }
          }
          catch (Exception exc) {
            _ten99BoxMapping = null;
            throw;
          }
        }

        return _ten99BoxMapping;
      }
    }

    private static Dictionary<string, string> _fieldDataTypes = null;
    private static Dictionary<string, string> FieldDataTypes {
      get {
        if (_fieldDataTypes == null) {
          // Only fields flagged IsValue with a non-blank name and data type are kept, and a later
          // duplicate name overwrites an earlier one. The comparer ignores case, so "BoxAmount"
          // and "boxamount" share an entry. If the call throws, the cache stays null and the next
          // access calls again.
          DataProviderField[] fields = GALVADORWebService.Client.GetAllDataProviderFields();

          _fieldDataTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
          foreach (var f in fields) {
            if (f.IsValue && !string.IsNullOrWhiteSpace(f.Name) && !string.IsNullOrWhiteSpace(f.DataType)) {
              _fieldDataTypes[f.Name] = f.DataType;
            }
          }
        }

        return _fieldDataTypes;
      }
    }

    /// <summary>
    /// Attribute names stored as data but never recorded as primary keys.
    /// </summary>
    List<string> attributesThatAreNotKeys = new List<string>() { "IsSubmitter" };
    /// <summary>
    /// Filled only on the node named "Company", through StoreOnCompany; each name collects every
    /// value stored under it, duplicates included.
    /// </summary>
    protected Dictionary<string, List<string>> companyStorage = new Dictionary<string, List<string>>();
    /// <summary>
    /// _primaryKeys holds only this element's own attribute names. The list below adds the parent's
    /// full key list, and PrimaryKeys exposes that longer list, so keys accumulate down the tree.
    /// </summary>
    private List<string> _primaryKeys = new List<string>();
    private List<string> _primaryKeysWithParentPrimaryKeys = new List<string>();
    /// <summary>
    /// Field name to typed value (DateTime, bool, int, decimal or string) as produced by AddData;
    /// primary-key values are stored here too.
    /// </summary>
    protected Dictionary<string, object> Data = new Dictionary<string, object>();

    // we need to map mds names to snapshot data
    // (mds name, snapshot name)
    private Dictionary<string, string> mdsToSnapshotMapping = new Dictionary<string, string>() {
        {"wAddress", "wAddress1"},
        {"MonthlyLocalOtherWages", "MonthlyOtherLocalWages"},
        {"MonthlyLocalOtherTaxWithheld", "MonthlyOtherLocalTaxWithheld"},
        {"QuarterlyLocalOtherWages", "QuarterlyOtherLocalWages"},
        {"QuarterlyLocalOtherTaxWithheld", "QuarterlyOtherLocalTaxWithheld"},
        {"AnnualLocalOtherWages", "AnnualOtherLocalWages"},
        {"AnnualLocalOtherTaxWithheld", "AnnualOtherLocalTaxWithheld"}
      };

    // This is a trick to use the same constructor for all subtypes of XmlData
    // Simply add the concrete type to this dictionary and type.cs will work with it
    private Dictionary<string, Type> derivedTypes = new Dictionary<string, Type>();

    /// <summary>
    /// Sets only name and parent; unlike the reader constructor, it leaves Children unset and
    /// records no keys.
    /// </summary>
    public XmlData(XmlData parent, string name) {
      this.Name = name;
      this.Parent = parent;
    }

    /// <summary>
    /// Builds a node from the element the reader is positioned on. IsEmptyElement is captured first
    /// because moving onto attributes changes what the reader reports. Own attributes are added
    /// before parent keys, so a parent key with the same name as an own attribute resolves to the
    /// own value, and that name then appears twice in PrimaryKeys.
    /// </summary>
    public XmlData(XmlReader reader, XmlData parent) {
      this.Name = reader.Name;
      this.Parent = parent;
      bool isBlank = reader.IsEmptyElement;
      bool isOldForIndicies = false; // This is a flag to indicate older feeds: we construct the index for recipients with a special rule for them

      // 1099 form is an ambiguous parent, we have to get the real type (name)
      if (Name == "Form1099") {
        // Old-style element: its Type attribute picks the real name. Type "INT" gives
        // "Form1099Int", while an unknown "G" gives "Form1099OldG", which GetDerivedTypeByName
        // does not list.
        string reportedType = reader["Type"];
        if (!Old1099TypeMapping.ContainsKey(reportedType)) {
          this.Name = "Form1099Old" + reportedType;
        } else
          this.Name = Old1099TypeMapping[reportedType];

        isOldForIndicies = true; // This is a flag to indicate older feeds: we construct the index for recipients with a special rule for them
      }

      // First add all of the keys and information from the attributes
      for (int i = 0; i < reader.AttributeCount; i++) {
        reader.MoveToAttribute(i);
        if (!isOldForIndicies || (isOldForIndicies && reader.Name != "Type")) { // This is a flag to indicate older feeds: we do not want to use type in the index for recipients
          if (!attributesThatAreNotKeys.Contains(reader.Name)) {
            this._primaryKeys.Add(reader.Name);
            this._primaryKeysWithParentPrimaryKeys.Add(reader.Name);
          }
          AddData(reader.Name, reader.Value, true);
        }
        
      }

      // Each inherited key is resolved on this node first, then on its ancestors, and converted to
      // string so AddData can retype it. A parent's decimal 5 is re-added as "5", and a missing
      // value becomes "".
      if (parent != null) {
        foreach (string p in parent.PrimaryKeys) {
          string value = Convert.ToString(GetValueOnMeOrInMyParents(p));
          AddData(p, value, true);
          _primaryKeysWithParentPrimaryKeys.Add(p);
        }
      }

      Children = new Dictionary<string, List<XmlData>>();

      // Then go inside and add all of the inner information.
      if (!isBlank) {
        // FillInfo consumes the reader up to this element's end tag, so the enclosing FillInfo
        // loop resumes after the whole subtree.
        FillInfo(reader);
      }
    }

    /// <summary>
    /// Nearest CompanyID on this node or its ancestors; ToString throws when no node up the chain
    /// holds one.
    /// </summary>
    public string CompanyID { get { return this.GetValueOnMeOrInMyParents("CompanyID").ToString(); } }

    public string Name { get; private set; }

    public override string ToString() {
      return string.Format("{0} Keys: {1} Children: {2} Data: {3}", this.Name, this.PrimaryKeys.Count, this.Children.Count, this.Data.Count);
    }

    /// <summary>
    /// Walks up to the nearest node named "Company" and appends the value there; with no such
    /// ancestor, the value is dropped.
    /// </summary>
    public void StoreOnCompany(string name, string value)
    {
      if (Name == "Company") {
        if (!companyStorage.ContainsKey(name)) {
          companyStorage.Add(name, new List<string>());
        }

        companyStorage[name].Add(value);
      } else if (Parent != null) {
        Parent.StoreOnCompany(name, value);
      }
    }

    /// <summary>
    /// The cast relies on "Company" nodes being created as XmlCompanyData, which
    /// GetDerivedTypeByName arranges for children built in FillInfo. Returns null when there is no
    /// Company ancestor.
    /// </summary>
    public XmlCompanyData GetCompanyData() {
      if (Name == "Company") {
        return (XmlCompanyData)this;
      } else if (Parent != null) {
        return Parent.GetCompanyData();
      }

      return null;
    }

    protected XmlData Parent { get; private set; }

    protected Dictionary<string, List<XmlData>> Children { get; set; }

    public List<string> PrimaryKeys {
      get { return _primaryKeysWithParentPrimaryKeys; }
    }

    /// <summary>
    /// A child matches only when every parameter names one of its PrimaryKeys and
    /// SearchParameter.Equals accepts the child's value; an empty parameter list leaves match
    /// false, so nothing is yielded. Exclusion is by substring, so excluding "Local" skips both
    /// "LocalW2" and "LocalOther". The child's own Data dictionary is yielded, not a copy.
    /// </summary>
    private IEnumerable<Dictionary<string, object>> GetChildDataWithSearchParameters(List<SearchParameter> searchParameters, string excludeChildDataWithName = null) {
      foreach (var childDataName in this.Children.Keys) {
        if (excludeChildDataWithName == null || !childDataName.Contains(excludeChildDataWithName)) {
          foreach (var childData in this.Children[childDataName]) {
            bool match = false;
            foreach (var sp in searchParameters) {
              if (!childData.PrimaryKeys.Contains(sp.Name)) {
                match = false;
                break;
              }

              if (!sp.Equals(childData.GetData()[sp.Name])) {
                match = false;
                break;
              }

              match = true;
            }

            if (match) {
              yield return childData.GetData();
            }
          }
        }
      }
    }

    /// <summary>
    /// Given a list of lists this takes each possible combination and adds them to the prefix.
    /// Example: a[1, 2, 3], [a, b], [v, s, t] would yield the list 1av, 11b, 1as, 1at, 2av, 2bv, 2as, etc.
    /// This method is the key to allowing for null values in our search parameters so that we cycle through all possibilities
    /// </summary>
    private void FillAllSearchParameterPermutations(List<List<SearchParameter>> listOfLists, List<SearchParameter> prefix, out List<List<SearchParameter>> filledListOfLists) {
      // Cartesian product by recursion: each parameter of the first list is pushed onto prefix,
      // the rest of the lists are expanded, and the parameter is removed again. [[A1,A2],[B1]]
      // gives [A1,B1] then [A2,B1]. An empty outer list yields one empty combination; an empty
      // inner list yields none.
      filledListOfLists = new List<List<SearchParameter>>();

      if (listOfLists.Count == 0) {
        // The prefix is copied because the caller keeps mutating the shared prefix list after this
        // returns.
        var newList = new List<SearchParameter>();
        foreach (var p in prefix) {
          newList.Add(p);
        }

        if (filledListOfLists == null) {
          filledListOfLists = new List<List<SearchParameter>>();
        }
        filledListOfLists.Add(newList);
      } else {
        var sps = listOfLists[0];
        var newEnumerableOfLists = new List<List<SearchParameter>>();
        // Remaining lists are found by reference, so the same list object appearing twice would be
        // dropped both times.
        foreach (var e in listOfLists) {
          if (e != sps) {
            newEnumerableOfLists.Add(e);
          }
        }

        foreach (var sp in sps) {
          prefix.Add(sp);
          var result = new List<List<SearchParameter>>();
          FillAllSearchParameterPermutations(newEnumerableOfLists, prefix, out result);

          foreach (var r in result) {
            filledListOfLists.Add(r);
          }

          prefix.Remove(sp);
        }


      }

    }

    // This method only occurs when the user passes null for searchParameter.Value, which is the syntax for we want to return data for any value for this key.
    private List<SearchParameter> GetValidValuesForNullSearchParameterFromChildren(SearchParameter nullSearchParameter) {
      // Collects the distinct values (by SearchParameter equality) of the named key across all
      // children that hold it as a primary key, in encounter order. Children keyed "A", "B", "A"
      // give [A, B].
      List<SearchParameter> searchParameters = new List<SearchParameter>();

      foreach (var key in this.Children.Keys) {
        foreach (var childData in this.Children[key]) {
          if (childData.PrimaryKeys.Contains(nullSearchParameter.Name)) {
            if (childData.GetData().ContainsKey(nullSearchParameter.Name)) {
              var sp = new SearchParameter(nullSearchParameter.Name, childData.GetData()[nullSearchParameter.Name]);
              if (!searchParameters.Contains(sp)) {
                searchParameters.Add(sp);
              }
            }
          }
        }
      }

      return searchParameters;
    }

    /// <summary>
    /// Returns one dictionary per parameter combination that matched children: this record's data
    /// with those children's, later matches overwriting earlier values with the same key. If
    /// nothing matched, this record's own data is returned once.
    /// </summary>
    protected IEnumerable<Dictionary<string, object>> GetMyDataAndChildDataWithSearchParameters(List<SearchParameter> searchParameters, string excludeChildrenWithName = null) {
      var searchParameterLists = new List<List<SearchParameter>>();
      

      // Each parameter becomes a list of alternatives: its own value alone, or for a null value
      // every value found on the children. A null key that no child has gives an empty list, which
      // empties the product, so only this record's own data comes back.
      foreach (var sp in searchParameters) {
        if (sp.Value == null || searchParameters.ToString() == string.Empty) {
          searchParameterLists.Add(this.GetValidValuesForNullSearchParameterFromChildren(sp));
        } else {
          searchParameterLists.Add(new List<SearchParameter>() { sp });
        }
      }
      

      List<List<SearchParameter>> searchParameterListOfLists = null;
      this.FillAllSearchParameterPermutations(searchParameterLists, new List<SearchParameter>(), out searchParameterListOfLists);

      

      Dictionary<string, object> combinedDict = new Dictionary<string,object>();
      // Seeded with this record's data so the fallback yield still returns it when no combination
      // runs.
      combinedDict = XmlData.CombineDictionaries(combinedDict, this.GetData());

      bool isMyData = true;

      foreach (var sps in searchParameterListOfLists) {
        bool dataFound = false;
        // Each combination starts fresh from this record's data and layers the matching children
        // on top, so for a shared field name a later child overrides an earlier child and this
        // record.
        combinedDict = XmlData.CombineDictionaries(new Dictionary<string, object>(), this.GetData());

        foreach (var data in this.GetChildDataWithSearchParameters(sps, excludeChildDataWithName: excludeChildrenWithName)) {
          combinedDict = XmlData.CombineDictionaries(combinedDict, data);
          dataFound = true;
        }

        if (!dataFound) {
          continue;
        }

        yield return combinedDict;
        isMyData = false;
      }

      if (isMyData) {
        yield return combinedDict;
      }
    }

    /// <summary>
    /// Returns a new dictionary and leaves both inputs unchanged; dict2 wins on shared keys.
    /// {A:1,B:2} combined with {B:3,C:4} gives {A:1,B:3,C:4}. Values themselves are not copied.
    /// </summary>
    public static Dictionary<string, object> CombineDictionaries(Dictionary<string, object> dict1, Dictionary<string, object> dict2) {
      var newDict = new Dictionary<string, object>();

      foreach (var key in dict1.Keys) {
        newDict.Add(key, dict1[key]);
      }

      foreach (var key in dict2.Keys) {
        if (newDict.ContainsKey(key)) {
          newDict[key] = dict2[key];
        } else {
          newDict.Add(key, dict2[key]);
        }
      }

      return newDict;
    }
    

    /// <summary>
    /// Prunes recursively. A child is dropped when any of its primary keys is named by a parameter
    /// whose value's string differs from the child's; the first parameter with that name is used.
    /// Kept children are pruned in turn. Removals are collected and applied after the loop because
    /// changing a list while enumerating it throws. Emptied groups stay as empty lists.
    /// </summary>
    public void RemoveAnyDataThatDoesntMatchSearchParameters(List<SearchParameter> searchParameters) {
      var childrenKeys = this.Children.Keys.ToList();

      foreach (var childKey in childrenKeys) {
        var keysToRemove = new List<XmlData>();

        foreach (var data in this.Children[childKey]) {
          bool removeThis = false;
          foreach (var primaryKey in data.PrimaryKeys) {
            if (searchParameters.Any(s => s.Name == primaryKey) && searchParameters.Where(s => s.Name == primaryKey).First().Value.ToString() != data.Data[primaryKey].ToString()) {
              removeThis = true;
              break;
            }
          }

          if (removeThis) {
            keysToRemove.Add(data);
          } else {
            data.RemoveAnyDataThatDoesntMatchSearchParameters(searchParameters);
            continue;
          }
        }

        foreach (var removeKey in keysToRemove) {
          this.Children[childKey].Remove(removeKey);
        }
      }
    }

    /// <summary>
    /// Removes non-key fields missing from utilizedData. Primary keys are always kept but do not
    /// count as use. Returns true when this node or any descendant kept a used field, and a child
    /// returning false is removed with its subtree. A node holding only keys, with one child that
    /// keeps a used field, keeps that child and returns true. Lists are copied with ToList so
    /// removals during the loops are allowed.
    /// </summary>
    public bool RemoveUnutilizedData(Dictionary<string, bool> utilizedData) {
      var dataKeys = this.Data.Keys.ToList();
      bool utilizedDataExists = false;
      
      foreach (var dataKey in dataKeys) {
        if (!this.PrimaryKeys.Contains(dataKey)) {
          if (utilizedData.ContainsKey(dataKey)) {
            utilizedDataExists = true;
          } else {
            this.Data.Remove(dataKey);
          }
        }
      }

      var childrenKeys = this.Children.Keys.ToList();
      foreach (var childKey in childrenKeys) {
        var children = this.Children[childKey].ToList();
        foreach (var child in children) {
          // The child is pruned before the flag is combined, so every child is visited even after
          // a used field was found.
          var childUtilized = child.RemoveUnutilizedData(utilizedData);
          utilizedDataExists = utilizedDataExists ? utilizedDataExists : childUtilized;

          if (!childUtilized) {
            this.Children[childKey].Remove(child);
          }
        }
      }

      return utilizedDataExists;
    }

    /// <summary>
    /// Virtual, so subclasses can supply other data. All getters and searches read through this,
    /// while AddData and AddUnknowwn1099Box write Data directly.
    /// </summary>
    public virtual Dictionary<string, object> GetData() { return this.Data; }

    /// <summary>
    /// Walks to the root and uses its ReportingDate year when the root is XmlCompanyData; otherwise
    /// falls back to last year by the current clock.
    /// </summary>
    protected internal int GetReportingYear(XmlData childNode) {
      XmlData co = childNode;
      for (; co.Parent != null; co = co.Parent) { }

      if (co is XmlCompanyData) {
        var c = (XmlCompanyData)co;
        return c.ReportingDate.Year;
      }

      return DateTime.Now.AddYears(-1).Year;
    }

    /// <summary>
    /// This node first, then its ancestors; returns null when no node has the name. A key present
    /// with a null value returns null without looking further up.
    /// </summary>
    protected object GetValueOnMeOrInMyParents(string name) {
      if (this.GetData().ContainsKey(name)) {
        return this.GetData()[name];
      }
      if (this.Parent != null) {
        return this.Parent.GetValueOnMeOrInMyParents(name);
      } else {
        return null;
      }
    }

    protected string GetStringValue(string name) {
      if (this.GetData().ContainsKey(name) && this.GetData()[name] != null) {
        return this.GetData()[name].ToString();
      } else {
        return null;
      }
    }

    /// <summary>
    /// True only for a stored bool true; a stored string "true" gives false.
    /// </summary>
    protected bool GetBoolValue(string name) {
      return this.GetData().ContainsKey(name) && this.GetData()[name] != null && this.GetData()[name] is bool && (bool)this.GetData()[name];
    }

    /// <summary>
    /// DateTime.MinValue stands for missing or not stored as a DateTime.
    /// </summary>
    protected DateTime GetDateTimeValue(string name) {
      if (this.GetData().ContainsKey(name) && this.GetData()[name] != null && this.GetData()[name] is DateTime) {
        return (DateTime)this.GetData()[name];
      }
      return DateTime.MinValue;
    }

    /// <summary>
    /// Tries, in order: date, boolean, int, decimal and string by FieldDataTypes, then names that
    /// must stay text, then a decimal guess, else plain text. A failed parse in any step falls
    /// through to the next.
    /// </summary>
    protected void AddData(string name, string value, bool isPrimaryKey = false) {
      // Null or blank non-key values are ignored, leaving any earlier value in place; keys are
      // stored as "" so every key exists in Data.
      if (value == null) {
        if (isPrimaryKey) {
          value = "";
        } else {
          return;
        }
      } else if (value.Trim().Length == 0 && !isPrimaryKey) {
        return;
      }

      // Using mapping as necessary
      if (mdsToSnapshotMapping.Keys.Contains(name)) {
        name = mdsToSnapshotMapping[name];
      }

      // Placeholder only; every path below overwrites it.
      if (!this.Data.ContainsKey(name)) {
        this.Data[name] = null;
      }

      DateTime dt;
      // Any name containing "Date" is tried as a date whatever its declared type, using
      // DateTime.TryParse with the current culture; text that fails to parse falls through to the
      // later rules.
      if (name.Contains("Date") || (FieldDataTypes.ContainsKey(name) && FieldDataTypes[name] == "System.DateTime")) {
        if (DateTime.TryParse(value, out dt)) {
          this.Data[name] = dt;
          return;
        }
      }

      if (name.Contains("Indicator") || (FieldDataTypes.ContainsKey(name) && FieldDataTypes[name] == "System.Boolean")) {
        // "x", "Yes" and "t" become true, and "n" and "No" become false; "True" or "false" parse
        // directly since bool.TryParse ignores case. Other text such as "maybe" falls through to
        // the numeric rules.
        var valueUpper = value.ToUpper();
        if (valueUpper == "X" || valueUpper == "1" || valueUpper == "Y" || valueUpper == "YES" || valueUpper == "T") {
          value = "true";
        }

        if (valueUpper == "0" || valueUpper == "N" || valueUpper == "NO" || valueUpper == "F") {
          value = "false";
        }

        bool b;
        if (bool.TryParse(value, out b)) {
          this.Data[name] = b;
          return;
        }
      }

      int i32;
      Decimal d;
      // For an int field, "12.7" fails int.TryParse, parses as decimal 12.7, and the cast
      // truncates it to 12. A decimal beyond int range makes the cast throw OverflowException.
      if (FieldDataTypes.ContainsKey(name) && FieldDataTypes[name] == "System.Int32") {
        if (int.TryParse(value, out i32)) {
          this.Data[name] = i32;
          return;
        } else if (decimal.TryParse(value, out d)) {
          this.Data[name] = (int)d;
          return;
        }
      }

      decimal dec;
      if (FieldDataTypes.ContainsKey(name) && FieldDataTypes[name] == "System.Decimal") {
        if (decimal.TryParse(value, out dec)) {
          this.Data[name] = dec;
          return;
        }
      }

      if (FieldDataTypes.ContainsKey(name) && FieldDataTypes[name] == "System.String") {
        this.Data[name] = value;
        return;
      }

      // Case-sensitive substring match, so names like "EmployerEIN" or "ZipCode" keep their text,
      // leading zeros included, as in "01234".
      foreach (var cc in NonNumericColumnContains) {
        if (name.Contains(cc)) {
          this.Data[name] = value;
          return;
        }
      }
      Decimal decimalResult;
      // Untyped names: numeric text becomes decimal, so "00123" is stored as 123; anything else
      // stays text.
      if (decimal.TryParse(value, out decimalResult)) {
        this.Data[name] = decimalResult;
      } else {
        this.Data[name] = value;
      }
    }

    private static List<string> NonNumericColumnContains = new List<string>() { "SIN", "EIN", "TIN", "Address", "ID", "Code", "Pin", "Number" };

    /// <summary>
    /// Reads forward to this element's end tag, skipping whitespace and comments. Branch order
    /// matters: Amount, InfoAmount and Box1099 come before the generic Value rule, and that rule
    /// comes before the child rules, so any element with a Value attribute (except EParameter) is
    /// stored as data, not as a child. Each child is built on the same reader and consumes its own
    /// subtree.
    /// </summary>
    private void FillInfo(XmlReader reader) {
      if (!reader.IsEmptyElement) {
        while (reader.Read()) {
          if (reader.NodeType != XmlNodeType.Whitespace && reader.NodeType != XmlNodeType.Comment) {
            // We will encounter the end element '/Form1099' before we encounter the '/Name' element if there is an '&' in the element name.
            if (reader.Name == "Form1099" && reader.NodeType == XmlNodeType.EndElement && this.Name.StartsWith("Form")) {
              
              return;
            } else if (reader.Name == this.Name && reader.NodeType == XmlNodeType.EndElement) {
              return;
            }

            if (reader.NodeType == XmlNodeType.Element && reader.HasAttributes && reader.Name == "Amount") {
              // <Amount Code="D" Value="500"/> is stored as "Box12D" = 500.
              AddData("Box12" + reader["Code"], reader["Value"]);
            } else if (reader.NodeType == XmlNodeType.Element && reader.HasAttributes && (reader.Name == "InfoAmountT4" || reader.Name == "InfoAmountT4A" || reader.Name == "InfoAmountT5")) {
              AddData(reader.Name + reader["Code"], reader["Value"]);
            } else if (reader.NodeType == XmlNodeType.Element && reader.HasAttributes && reader.Name == "Box1099") {
              // The type comes from this node's name and the year from the root company; the box
              // is lowercased for the lookup, so "1A" and "1a" match. An unmapped box is stored as
              // "Box1099Code" plus the box in its original case.
              string typeName = null;
              if (!New1099TypeMapping.ContainsKey(Name)) {
                typeName = "Unknown1099Type";
              } else {
                typeName = New1099TypeMapping[Name];
              }
              string box = reader["Number"];
              int year = GetReportingYear(this);
              var key = new TypeBoxYearKey(typeName, box.ToLower(), year);
              // The first access here triggers the box-mapping load from the web service.
              if (!Ten99BoxMapping.ContainsKey(key)) {
                AddUnknowwn1099Box("Box1099Code" + box, reader["Value"], key);
              } else {
                var val = Ten99BoxMapping[key];
                AddData(val.BoxName, reader["Value"]);
              }
            } else if (reader.NodeType == XmlNodeType.Element && reader.HasAttributes && reader["Value"] != null && reader.Name != "EParameter") {
              string name = reader.Name;
              string val = reader["Value"];

              // Values of fields ending in PSDCode are also collected on the Company node.
              if (!string.IsNullOrEmpty(val) && name.EndsWith("PSDCode"))
              {
                this.StoreOnCompany("PSDCode", val);
              }

              AddData(name, val);
            } else if (reader.NodeType == XmlNodeType.Element && !reader.HasAttributes && New1099TypeMapping.ContainsKey(reader.Name)) {
              if (!Children.ContainsKey(reader.Name)) {
                Children.Add(reader.Name, new List<XmlData>());
              }

              // Also for Snapshot vs MDS
              var name = reader.Name;
              Type myType = this.GetDerivedTypeByName(name);
              // GetConstructor finds only public constructors, so every mapped type needs a public
              // (XmlReader, XmlData) constructor.
              var ctor = myType.GetConstructor(new Type[] { typeof(XmlReader), typeof(XmlData) });
              Children[name].Add((XmlData)ctor.Invoke(new Object[] { reader, this }));
            } else if (reader.NodeType == XmlNodeType.Element && reader.HasAttributes && reader.Name == "Form1099") {
              // This is the older type name
              string reportedType = reader["Type"];
              string actualType = null;
              if (!Old1099TypeMapping.ContainsKey(reportedType)) {
                actualType = "Form1099Old" + reportedType;
              } else {
                actualType = Old1099TypeMapping[reportedType];
              }
              if (!Children.ContainsKey(actualType)) {
                Children.Add(actualType, new List<XmlData>());
              }
              Type myType = this.GetDerivedTypeByName(actualType);
              var ctor = myType.GetConstructor(new Type[] { typeof(XmlReader), typeof(XmlData) });
              Children[actualType].Add((XmlData)ctor.Invoke(new Object[] { reader, this }));
            } else if (reader.NodeType == XmlNodeType.Element && reader.HasAttributes) {
              if (!Children.ContainsKey(reader.Name)) {
                Children.Add(reader.Name, new List<XmlData>());
              }
              string name = reader.Name;
              Type myType = this.GetDerivedTypeByName(name);
              var ctor = myType.GetConstructor(new Type[] { typeof(XmlReader), typeof(XmlData) });
              Children[name].Add((XmlData)ctor.Invoke(new Object[] { reader, this }));
            }
          }
        }
      }
    }

    /// <summary>
    /// For some type and box pairs lacking a mapping, in the single reporting year tested here, the
    /// box values are joined with spaces into one text field instead of separate boxes: boxes 20
    /// and 21 holding "North" and "Hall" give "North Hall". These joined fields bypass AddData's
    /// typing and renaming. Null values are ignored, and any other box goes through AddData under
    /// its "Box1099Code" name.
    /// </summary>
    private void AddUnknowwn1099Box(string fieldName, string value, XmlData.TypeBoxYearKey key) {
      if (value == null) {
        return;
      }

      if (key.Type == "1098-T" && key.Year == 2014) {
        if (fieldName == "Box1099Code20" || fieldName == "Box1099Code21" || fieldName == "Box1099Code22") {
          if (!Data.ContainsKey("VendorName")) { Data["VendorName"] = ""; }
          Data["VendorName"] = (Data["VendorName"] + " " + value).Trim();
          return;
        }
      } else if (key.Type == "1099-S" && key.Year == 2014) {
        if (fieldName == "Box1099Code3a" || fieldName == "Box1099Code3b" || fieldName == "Box1099Code3c") {
          if (!Data.ContainsKey("AddressOrLegalDescription")) { Data["AddressOrLegalDescription"] = ""; }
          Data["AddressOrLegalDescription"] = (Data["AddressOrLegalDescription"] + " " + value).Trim();
          return;
        }
      } else if (key.Type == "1099-K" && key.Year == 2014) {
        if (fieldName == "Box1099Code12b") {
          if (!Data.ContainsKey("PSENameAndPhone")) { Data["PSENameAndPhone"] = ""; }
          Data["PSENameAndPhone"] = (Data["PSENameAndPhone"] + " " + value).Trim();
          return;
        }
      }

      AddData(fieldName, value);
    }

    /// <summary>
    /// The table is built per instance on first call and matched case-sensitively. Several names
    /// share one type, and names not listed, including any "Form1099Old..." name, fall back to
    /// plain XmlData.
    /// </summary>
    private Type GetDerivedTypeByName(string name) {
      if (this.derivedTypes.Count == 0) {
        this.derivedTypes.Add("Company", typeof(XmlCompanyData));
        this.derivedTypes.Add("Employee", typeof(XmlEmployeeData));
        this.derivedTypes.Add("Vendor", typeof(XmlVendorData));
        this.derivedTypes.Add("Recipient", typeof(XmlRecipientData));
        this.derivedTypes.Add("CanadaT4", typeof(XmlCanadaData));
        this.derivedTypes.Add("CanadaT4A", typeof(XmlCanadaData));
        this.derivedTypes.Add("CanadaT5", typeof(XmlCanadaData));
        this.derivedTypes.Add("Liability", typeof(XmlLiabilityPaymentOrPaymentHistoryData));
        this.derivedTypes.Add("Payment", typeof(XmlLiabilityPaymentOrPaymentHistoryData));
        this.derivedTypes.Add("PaymentHistory", typeof(XmlLiabilityPaymentOrPaymentHistoryData));
        this.derivedTypes.Add("Company940StateCreditReduction", typeof(Xml940StateCreditReductionData));
        this.derivedTypes.Add("Company1094COtherALEMember", typeof(Xml1094COtherALEMemberData));
        this.derivedTypes.Add("Dependent", typeof(XmlDependentData));
        this.derivedTypes.Add("Worksite", typeof(XmlWorksiteData));
        this.derivedTypes.Add("Total", typeof(XmlTotalData));
        this.derivedTypes.Add("EncryptedField", typeof(XmlEncryptedFieldData));
        this.derivedTypes.Add("EParameter", typeof(XmlEParameterData));
        this.derivedTypes.Add("Form1099", typeof(XmlForm1099WithStateData));
        this.derivedTypes.Add("Form1099Misc", typeof(XmlForm1099MiscData));
        this.derivedTypes.Add("Form1099Int", typeof(XmlForm1099IntData));
        this.derivedTypes.Add("Form1099Div", typeof(XmlForm1099DivData));
        this.derivedTypes.Add("Form1099K", typeof(XmlForm1099KData));
        this.derivedTypes.Add("Form1099Oid", typeof(XmlForm1099OIDData));
        this.derivedTypes.Add("Form1099Patr", typeof(XmlForm1099PATRData));
        this.derivedTypes.Add("Form1099R", typeof(XmlForm1099RData));
        this.derivedTypes.Add("FormW2G", typeof(XmlFormW2GData));
        this.derivedTypes.Add("Form1099S", typeof(XmlForm1099SData));
        this.derivedTypes.Add("Form1098C", typeof(XmlForm1098CData));
        this.derivedTypes.Add("Form1098E", typeof(XmlForm1098EData));
        this.derivedTypes.Add("Form1098T", typeof(XmlForm1098TData));
        this.derivedTypes.Add("Form1042S", typeof(XmlForm1042SData));
        this.derivedTypes.Add("Form1098", typeof(XmlForm1098Data));
        this.derivedTypes.Add("Form1099B", typeof(XmlForm1099BData));
        this.derivedTypes.Add("Form1099C", typeof(XmlForm1099CData));
        this.derivedTypes.Add("Form1099G", typeof(XmlForm1099WithStateData));
        this.derivedTypes.Add("Form5498", typeof(XmlForm1099WithStateData));
        this.derivedTypes.Add("LocalW2", typeof(XmlEmployeeLocalW2Data));
        this.derivedTypes.Add("LocalOther", typeof(XmlEmployeeLocalOther));
        this.derivedTypes.Add("Suta", typeof(XmlEmployeeSutaData));
        this.derivedTypes.Add("StateW2", typeof(XmlEmployeeStateW2Data));
        this.derivedTypes.Add("StateOther", typeof(XmlEmployeeStateOtherData));
      }
      if (derivedTypes.ContainsKey(name)) {
        return derivedTypes[name];
      } else {
        return typeof(XmlData);
      }
    }
  }
}
