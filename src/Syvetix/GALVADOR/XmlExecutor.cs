/*
 * Interprets a spec, an XML document whose elements name public methods of this class or a
 * subclass, against data from an IDataProvider. Methods are found by reflection through marker
 * attributes and sorted into four name tables. ProcessXml loads the spec and walks it: an element
 * is a loop whose rows are pushed on dataStack while its children run, a condition that selects
 * its children or its Else children, or a plain call whose result goes back to the parent.
 * Arguments come from attributes and content; inline calls in text are expanded by EvaluateText
 * and TryCall and converted by Bind and ConvertTo. Failures are added to Errors and the run goes
 * on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Runs a spec (an XML program kept on the GALVADOR service) against an IDataProvider. The
    /// creators (text, Excel, PDF), the utilized-data collector and the submission-parameter
    /// collector sit on top of it and add the methods a spec can call.
    ///
    /// The spec dialect:
    /// <code>
    /// &lt;Spec&gt;                                      root; its children run in order
    ///   &lt;SetFileName&gt;w2.txt&lt;/SetFileName&gt;          an element names a public method that carries
    ///                                                [Method], [LoopingMethod], [ConditionalMethod] or [TextMethod]
    ///   &lt;ForEachCompany&gt; ... &lt;/ForEachCompany&gt;     looping method: the children run once per returned row,
    ///                                                with the row pushed on dataStack (Get looks down the stack)
    ///   &lt;If Value1="Get(State)" Operator="Equal" Value2="PA"&gt;
    ///      ...then... &lt;Else&gt; ...else... &lt;/Else&gt;     conditional method: the children run when it returns true,
    ///   &lt;/If&gt;                                       the &lt;Else&gt; child when it returns false (both when alwaysProcessElse)
    ///   &lt;Required&gt; ... &lt;/Required&gt;                 a Get that finds nothing inside adds the Validation error
    ///                                                "The required field 'X' is missing."
    ///   &lt;SetVariable Name="x"&gt;Get(Wages)&lt;/SetVariable&gt;  a script variable; Get finds variables first
    ///   &lt;Get&gt;SSN&lt;/Get&gt;
    /// &lt;/Spec&gt;
    /// </code>
    /// Arguments bind by parameter name: each attribute names a parameter, and the element's content is
    /// the parameter called "value" (the first parameter left without an attribute when there is no
    /// "value"). Content is text, or the result of the child elements (one child: its typed result; several:
    /// their results joined as text). Missing parameters take their defaults. Text is converted to the
    /// parameter's type (string, int, decimal, bool, DateTime, enums by name; object keeps what it got).
    /// Inside text and attributes, text methods are called inline with positional arguments:
    /// Get(FederalWages), TotalTaxLiability(US,Withholding,), nested calls allowed; text that is one call
    /// keeps the call's typed result. An unknown element adds a SpecXml error and only its content runs; a
    /// method that throws adds an Uncategorized error.
    /// </summary>
    public class XmlExecutor
    {
        #region Attributes and enums
        /// <summary>
        /// Marks a method an element may call by name; its return value becomes the element's
        /// value. The optional description is held on the attribute.
        /// </summary>
        [AttributeUsage(AttributeTargets.Method, Inherited = true)]
        public class Method : Attribute
        {
            public Method() { }
            public Method(string description) { Description = description; }
            public string Description { get; private set; }
        }

        /// <summary>
        /// Marks a method that can also be called inline in text as Name(arg,...). A method may
        /// carry this together with one of the element attributes.
        /// </summary>
        [AttributeUsage(AttributeTargets.Method, Inherited = true)]
        public class TextMethod : Attribute
        {
        }

        /// <summary>
        /// Marks a method whose bool result decides whether an element's children or its Else
        /// children run.
        /// </summary>
        [AttributeUsage(AttributeTargets.Method, Inherited = true)]
        public class ConditionalMethod : Attribute
        {
            public ConditionalMethod() { }
            public ConditionalMethod(string description) { Description = description; }
            public string Description { get; private set; }
        }

        /// <summary>
        /// AllowMultiple lets one method carry several jurisdiction names.
        /// </summary>
        [AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
        public class Jurisdiction : Attribute
        {
            public Jurisdiction(string jurisdiction) { Name = jurisdiction; }
            public string Name { get; private set; }
        }

        [AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
        public class AtlasType : Attribute
        {
            public AtlasType(string atlasType) { Name = atlasType; }
            public string Name { get; private set; }
        }

        /// <summary>
        /// Marks a method returning rows. ProcessElement runs the element's children once per row,
        /// with that row on top of dataStack.
        /// </summary>
        [AttributeUsage(AttributeTargets.Method, Inherited = true)]
        public class LoopingMethod : Attribute
        {
            /// <summary>
            /// Which group of fields a loop makes available (for spec authoring).
            /// </summary>
            public enum AvailableFieldType
            {
                /// <summary>
                /// The members only name field groups, and their order fixes their integer values,
                /// so inserting one in the middle shifts every later value.
                /// </summary>
                EFile, FirstLoopingMethod, SecondLoopingMethod, ThirdLoopingMethod, FourthLoopingMethod,
                FifthLoopingMethod, SixthLoopingMethod, SeventhLoopingMethod, EighthLoopingMethod, NinthLoopingMethod,
                TenthLoopingMethod, EleventhLoopingMethod, TwelthLoopingMethod, ThirteenthLoopingMethod,
                FourteenthLoopingMethod, FifteenthLoopingMethod, SixteenthLoopingMethod, EighteenthLoopingMethod,
                NineteethLoopingMethod, TwentiethLoopingMethod, TwentyFirstLoopingMethod, TwentiethSecondLoopingMethod,
                TwentythirdLoopingMethod, TwentyfourthLoopingMethod, TwentyfifthLoopingMethod, TwentysixthLoopingMethod,
                TwentyseventhLoopingMethod, TwentyeighthLoopingMethod, TwentyninthLoopingMethod, ThirtyLoopingMethod,
                ThirtyfirstLoopingMethod, ThirtysecondLoopingMethod, ThirtythirdLoopingMethod, ThirtyfourthLoopingMethod,
                ThirtyfifthLoopingMethod, ThirtysixthLoopingMethod, ThirtyseventhLoopingMethod, ThirtyeighthLoopingMethod,
                CanadaLoopingMethod
            }

            public LoopingMethod() { }
            public LoopingMethod(string description) { Description = description; }
            public LoopingMethod(string description, AvailableFieldType fieldType) { Description = description; FieldType = fieldType; }
            public string Description { get; private set; }
            public AvailableFieldType FieldType { get; private set; }
        }

        public enum Severity
        {
            FatalFileError,
            Error,
            Warning
        }
        #endregion

        #region State
        /// <summary>
        /// EParameters returns an empty set while this is null.
        /// </summary>
        protected IDataProvider dataProvider;
        /// <summary>
        /// Rows of the enclosing loops, innermost on top. ProcessElement pushes and pops them
        /// around each loop body, so the stack depth mirrors the nesting of loop elements.
        /// </summary>
        protected Stack<Dictionary<string, object>> dataStack = new Stack<Dictionary<string, object>>();
        /// <summary>
        /// When true, a condition runs both its children and its Else children, whatever it
        /// returns.
        /// </summary>
        protected bool alwaysProcessElse = false;
        /// <summary>
        /// Set while inside a Required loop, which makes Get record missing values. GetString and
        /// IfExists clear it around their own lookups.
        /// </summary>
        protected bool insideRequiredNode = false;
        /// <summary>
        /// Holds the name passed to the most recent Get with a non-null name.
        /// </summary>
        protected string LastGetValue;
        /// <summary>
        /// Script variables set by SetVariable. They shadow data columns of the same name in Get.
        /// </summary>
        protected Dictionary<string, object> variables = new Dictionary<string, object>();

        public List<GALVADORError> Errors { get; private set; }

        /// <summary>
        /// Keyed by method name and filled by FillMethodsDictionaries. A method with TextMethod can
        /// also sit in one of the other three tables.
        /// </summary>
        Dictionary<string, MethodInfo> methods, loopingMethods, conditionalMethods, textMethods;

        public XmlExecutor()
        {
            Errors = new List<GALVADORError>();
        }

        /// <summary>
        /// The e-file parameters of the submitter: name → value typed by its DataType.
        /// </summary>
        protected virtual Dictionary<string, object> EParameters
        {
            get
            {
                // Rebuilt from dataProvider.EParameters on every read, so each Get that falls
                // through to e-file parameters repeats this conversion.
                var ret = new Dictionary<string, object>();
                if (dataProvider == null || dataProvider.EParameters == null)
                    return ret;
                foreach (var row in dataProvider.EParameters)
                {
                    // Rows without a Name are skipped, and a later row with the same name
                    // overwrites an earlier one.
                    string name = row.GetString("Name");
                    if (name == null)
                        continue;
                    object raw = row.ContainsKey("Value") ? row["Value"] : null;
                    // DataType is compared lower-cased, and an unknown or missing type leaves the
                    // value as invariant text. For example, DataType "Money" with Value "12.5"
                    // becomes decimal 12.5, and "Boolean" with "Y" becomes true.
                    string type = (row.GetString("DataType") ?? "").ToLower();
                    object value = raw;
                    if (raw != null)
                    {
                        if (type == "boolean")
                            value = ConvertTo(raw, typeof(bool));
                        else if (type == "date")
                            value = ConvertTo(raw, typeof(DateTime));
                        else if (type == "money" || type == "numeric")
                            value = ConvertTo(raw, typeof(decimal));
                        else
                            value = Convert.ToString(raw, CultureInfo.InvariantCulture);
                    }
                    ret[name] = value;
                }
                return ret;
            }
        }
        #endregion

        #region Running a spec
        /// <summary>
        /// Collects the spec-callable methods of this type by their attributes (read with inherit, so
        /// overrides without attributes of their own count).
        /// </summary>
        protected void FillMethodsDictionaries()
        {
            // Fresh tables on each call, so calling it again discards earlier entries.
            methods = new Dictionary<string, MethodInfo>();
            loopingMethods = new Dictionary<string, MethodInfo>();
            conditionalMethods = new Dictionary<string, MethodInfo>();
            textMethods = new Dictionary<string, MethodInfo>();
            // The most derived declaration of a name comes first.
            foreach (var mi in GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                                        .OrderByDescending(m => Depth(m.DeclaringType)))
            {
                // The first three tables are exclusive and checked in the order looping,
                // conditional, plain, so a method with both LoopingMethod and Method goes only
                // into loopingMethods. TextMethod is checked separately, which puts Get into both
                // methods and textMethods.
                if (Attribute.IsDefined(mi, typeof(LoopingMethod), true)) Add(loopingMethods, mi);
                else if (Attribute.IsDefined(mi, typeof(ConditionalMethod), true)) Add(conditionalMethods, mi);
                else if (Attribute.IsDefined(mi, typeof(Method), true)) Add(methods, mi);
                if (Attribute.IsDefined(mi, typeof(TextMethod), true)) Add(textMethods, mi);
            }
        }

        /// <summary>
        /// Counts the type and each of its base types up to object. For example, object gives 1,
        /// XmlExecutor 2, and a direct subclass 3.
        /// </summary>
        static int Depth(Type t)
        {
            int d = 0;
            for (; t != null; t = t.BaseType) d++;
            return d;
        }

        /// <summary>
        /// Keeps the first entry per name. Because derived types are visited first, a subclass
        /// method hides a base method of the same name. Overloads are not told apart; the first one
        /// met wins.
        /// </summary>
        static void Add(Dictionary<string, MethodInfo> table, MethodInfo mi)
        {
            if (!table.ContainsKey(mi.Name))
                table[mi.Name] = mi;
        }

        /// <summary>
        /// Runs the spec.
        /// </summary>
        protected void ProcessXml(byte[] spec)
        {
            // Tables are built on the first run and kept for later runs on the same instance.
            if (methods == null)
                FillMethodsDictionaries();
            XDocument doc;
            // A null XmlResolver stops the reader from fetching external DTDs or entities.
            // PreserveWhitespace keeps text nodes as written, and EvaluateContent filters them
            // later.
            using (var ms = new MemoryStream(spec))
            using (var reader = new XmlTextReader(ms) { XmlResolver = null })
                doc = XDocument.Load(reader, LoadOptions.PreserveWhitespace);
            // Only the root's children run; the root element itself is never looked up as a
            // method.
            ProcessChildren(doc.Root);
        }

        void ProcessChildren(XElement parent)
        {
            foreach (var child in parent.Elements())
            {
                // Else elements are skipped here and run only through their conditional parent.
                if (child.Name.LocalName != "Else")
                    ProcessElement(child);
            }
        }

        /// <summary>
        /// Runs one element and returns the result of its method (null for loops, conditions and void methods).
        /// </summary>
        object ProcessElement(XElement element)
        {
            string name = element.Name.LocalName;
            try
            {
                MethodInfo mi;
                // The loop method receives attributes only, because its content is the body, not
                // an argument. A null result runs the body zero times.
                if (loopingMethods.TryGetValue(name, out mi))
                {
                    var rows = (IEnumerable<Dictionary<string, object>>)Invoke(mi, element, false);
                    if (rows != null)
                    {
                        foreach (var row in rows)
                        {
                            // A null row becomes an empty dictionary so Get can still look past it
                            // to outer rows. The finally pops even when the body throws, keeping
                            // the stack aligned with the nesting.
                            dataStack.Push(row ?? new Dictionary<string, object>());
                            try { ProcessChildren(element); }
                            finally { dataStack.Pop(); }
                        }
                    }
                    return null;
                }
                if (conditionalMethods.TryGetValue(name, out mi))
                {
                    // The cast needs a bool return. For example, If returning false with
                    // alwaysProcessElse off runs only the Else children.
                    bool result = (bool)Invoke(mi, element, false);
                    if (result || alwaysProcessElse)
                        ProcessChildren(element);
                    if (!result || alwaysProcessElse)
                        foreach (var elseElement in element.Elements().Where(e => e.Name.LocalName == "Else"))
                            ProcessChildren(elseElement);
                    return null;
                }
                // Plain methods take precedence over text-only methods of the same name. Both take
                // the content as an argument, and their result is returned to the parent.
                if (methods.TryGetValue(name, out mi) || textMethods.TryGetValue(name, out mi))
                    return Invoke(mi, element, true);

                // The content still runs, so the calls inside an element another creator knows are made.
                Errors.Add(new GALVADORError("The spec calls the method '" + name + "', which this creator does not have.", GALVADORErrorType.SpecXml, GALVADORErrorSeverity.Warning));
                // The content's result is discarded, and the element evaluates to null.
                EvaluateContent(element);
            }
            catch (Exception ex)
            {
                // Unwraps reflection wrappers so the logged message is the method's own exception
                // text.
                while (ex is TargetInvocationException && ex.InnerException != null)
                    ex = ex.InnerException;
                // The IDs and friendly name come from the rows on dataStack at the point of
                // failure. The element then returns null and the next sibling runs.
                Errors.Add(new GALVADORError("The spec method '" + name + "' failed: " + ex.Message, GALVADORErrorType.Uncategorized, GALVADORErrorSeverity.Error, GetString("CompanyID"), GetEmployeeOrVendorID(), GetFriendlyEmployeeOrCompany()));
            }
            return null;
        }

        /// <summary>
        /// Binds the element's attributes (and, for plain methods, its content) to the method's parameters and calls it.
        /// </summary>
        object Invoke(MethodInfo mi, XElement element, bool contentIsArgument)
        {
            var parameters = mi.GetParameters();
            var args = new object[parameters.Length];
            var given = new bool[parameters.Length];
            foreach (var attribute in element.Attributes())
            {
                // Attribute names match parameter names case-insensitively. An unknown attribute
                // adds a SpecXml warning and is ignored, and the call still happens.
                int i = Array.FindIndex(parameters, p => string.Equals(p.Name, attribute.Name.LocalName, StringComparison.OrdinalIgnoreCase));
                if (i < 0)
                {
                    Errors.Add(new GALVADORError("The spec passes '" + attribute.Name.LocalName + "' to '" + mi.Name + "', which has no such parameter.", GALVADORErrorType.SpecXml, GALVADORErrorSeverity.Warning));
                    continue;
                }
                // Attribute text is expanded, so Value1="Get(State)" passes Get's typed result
                // rather than the text.
                args[i] = EvaluateText(attribute.Value);
                given[i] = true;
            }
            if (contentIsArgument)
            {
                // Content goes to the parameter named exactly "value" unless an attribute already
                // filled it; otherwise it goes to the first parameter no attribute set. For
                // example, in SetVariable with Name="x" and content Get(Wages), the content binds
                // to value.
                int i = Array.FindIndex(parameters, p => p.Name == "value");
                if (i < 0 || given[i])
                    i = Array.FindIndex(given, g => !g);
                // Empty content leaves the parameter unset, so its default applies.
                if (i >= 0 && (element.HasElements || element.Value.Length > 0))
                {
                    args[i] = EvaluateContent(element);
                    given[i] = true;
                }
            }
            for (int i = 0; i < parameters.Length; i++)
                args[i] = Bind(parameters[i], given[i] ? args[i] : null);
            // Exceptions thrown by the method arrive wrapped, and ProcessElement unwraps them.
            return mi.Invoke(this, args);
        }

        object Bind(ParameterInfo parameter, object value)
        {
            // Null, and empty text for any non-string type, fall to the declared default, else to
            // the type's zero value or null. For example, IfGreaterThanZero with no Value gets 0
            // and returns false.
            if (value == null || (value is string && (string)value == "" && parameter.ParameterType != typeof(string)))
            {
                if (parameter.HasDefaultValue)
                    return parameter.DefaultValue;
                return parameter.ParameterType.IsValueType ? Activator.CreateInstance(parameter.ParameterType) : null;
            }
            return ConvertTo(value, parameter.ParameterType);
        }

        /// <summary>
        /// Converts a value to the type a method asks for.
        /// </summary>
        protected static object ConvertTo(object value, Type type)
        {
            // Values already of the target type pass through, so object parameters keep whatever
            // type they were given.
            if (value == null || type.IsInstanceOfType(value))
                return value;
            // Nullable targets are converted to their underlying type.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value))
                return value;
            if (type == typeof(string))
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            // Enums parse by member name, ignoring case; numeric text is also accepted as the
            // underlying value.
            if (type.IsEnum)
                return Enum.Parse(type, text, true);
            // Any number is true when non-zero ("0.00" is false, "2" is true). Otherwise only
            // true, Y and yes (any case) are true, and all other text is false rather than an
            // error.
            if (type == typeof(bool))
            {
                decimal d;
                if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                    return d != 0;
                return text.Equals("true", StringComparison.OrdinalIgnoreCase) || text.Equals("Y", StringComparison.OrdinalIgnoreCase) || text.Equals("yes", StringComparison.OrdinalIgnoreCase);
            }
            // Text that is not a date throws, which becomes an Uncategorized error of the calling
            // element.
            if (type == typeof(DateTime))
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            // Empty text gives a space.
            if (type == typeof(char))
                return text.Length > 0 ? text[0] : ' ';
            // Text bound for numeric types goes through decimal first, so "1,234.50" parses.
            // Decimal-to-int conversion rounds half to even, so "2.5" bound to int gives 2.
            if (value is string)
                return Convert.ChangeType(decimal.Parse(text, NumberStyles.Any, CultureInfo.InvariantCulture), type, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value of an element's content: its text, or the result of its child elements.
        /// </summary>
        object EvaluateContent(XElement element)
        {
            // Drops whitespace-only text nodes that contain a line break, such as indentation
            // between child elements. Whitespace without a line break is kept, so a single space
            // still passes as content.
            var nodes = element.Nodes().Where(n => !(n is XText) || !(string.IsNullOrWhiteSpace(((XText)n).Value) && ((XText)n).Value.Contains("\n"))).ToList();
            // A single node keeps its typed value, so a decimal from Get stays decimal. Several
            // nodes are each formatted and joined, for example text "Total: " followed by a Get of
            // 1200 gives "Total: 1200.00". No nodes gives an empty string.
            if (nodes.Count == 1)
                return nodes[0] is XElement ? ProcessElement((XElement)nodes[0]) : EvaluateText(((XText)nodes[0]).Value);
            var sb = new StringBuilder();
            foreach (var node in nodes)
                sb.Append(FormatTypedValue(node is XElement ? ProcessElement((XElement)node) : EvaluateText(((XText)node).Value)));
            return sb.ToString();
        }

        /// <summary>
        /// Expands inline text-method calls. Text that is exactly one call returns the call's typed result.
        /// </summary>
        protected object EvaluateText(string text)
        {
            // Before the method tables exist, text is returned unchanged.
            if (string.IsNullOrEmpty(text) || textMethods == null)
                return text;
            var parts = new List<object>();
            var literal = new StringBuilder();
            int pos = 0;
            // Scans character by character, trying a call at each position; text between calls is
            // collected as literals.
            while (pos < text.Length)
            {
                int end;
                object result;
                if (TryCall(text, pos, out end, out result))
                {
                    if (literal.Length > 0) { parts.Add(literal.ToString()); literal.Clear(); }
                    parts.Add(new CallResult { Value = result });
                    pos = end;
                }
                else
                {
                    literal.Append(text[pos]);
                    pos++;
                }
            }
            if (literal.Length > 0) parts.Add(literal.ToString());
            // Exactly one call and nothing else returns the raw typed result. For example,
            // "Get(Wages)" gives the decimal, while "$Get(Wages)" gives "$1200.00".
            if (parts.Count == 1 && parts[0] is CallResult)
                return ((CallResult)parts[0]).Value;
            var sb = new StringBuilder();
            foreach (var part in parts)
                sb.Append(part is CallResult ? FormatTypedValue(((CallResult)part).Value) : (string)part);
            return sb.ToString();
        }

        /// <summary>
        /// Wraps call results so they can be told apart from literal strings in parts, even when a
        /// call returns a string.
        /// </summary>
        class CallResult { public object Value; }

        bool TryCall(string text, int start, out int end, out object result)
        {
            end = start;
            result = null;
            // A call must start with a letter that does not continue a preceding word, so the
            // "Get" inside "ForGet(x)" is not taken as a call.
            if (!char.IsLetter(text[start]) || (start > 0 && char.IsLetterOrDigit(text[start - 1])))
                return false;
            int open = start;
            while (open < text.Length && (char.IsLetterOrDigit(text[open]) || text[open] == '_'))
                open++;
            MethodInfo mi;
            // Only names in textMethods followed directly by '(' count, so "Get (x)" with a space
            // and unknown names stay literal.
            if (open >= text.Length || text[open] != '(' || !textMethods.TryGetValue(text.Substring(start, open - start), out mi))
                return false;
            var args = new List<string>();
            int depth = 0, argStart = open + 1, i = open + 1;
            // Depth counts nested parentheses so commas inside an inner call belong to it. For
            // example, "TotalTaxLiability(US,Withholding,)" yields three arguments, the last one
            // empty.
            for (; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '(') depth++;
                else if (c == ')' && depth > 0) depth--;
                else if (c == ')' || (c == ',' && depth == 0))
                {
                    args.Add(text.Substring(argStart, i - argStart));
                    argStart = i + 1;
                    if (c == ')') break;
                }
            }
            // With no closing parenthesis, the text is kept as literal.
            if (i >= text.Length)
                return false;
            end = i + 1;
            var parameters = mi.GetParameters();
            // A zero-parameter method called as Name() gets no arguments.
            if (args.Count == 1 && args[0].Length == 0 && parameters.Length == 0)
                args.Clear();
            var values = new object[parameters.Length];
            for (int p = 0; p < parameters.Length; p++)
                values[p] = Bind(parameters[p], p < args.Count ? EvaluateText(args[p].Trim()) : null);
            try
            {
                result = mi.Invoke(this, values);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the method's own exception. It propagates out of EvaluateText to the
                // element that held the text.
                throw ex.InnerException ?? ex;
            }
            return true;
        }
        #endregion

        #region Data methods
        /// <summary>
        /// Gets the data (typed) from either our stored variables or from the underlying data stack for the
        /// column name defined in the value, then from the e-file parameters; null when it is nowhere.
        /// </summary>
        [Method("Gets the data (typed) from either our stored variables or from the underlying data stack for the column name defined in the value. If it does not exist at the top of the data stack, it will continue to look into the stack until it finds the data.  If the column exists no where it returns null.")]
        [TextMethod()]
        public virtual object Get(string value)
        {
            // A null name returns null without updating LastGetValue or checking Required.
            if (value == null)
                return null;
            LastGetValue = value;
            object rt;
            // The search order is variables, then rows from the innermost loop outward, since a
            // Stack enumerates from the top, then e-file parameters. A row that holds the key with
            // a null value stops the search and gives null.
            bool found = variables.TryGetValue(value, out rt);
            if (!found)
            {
                foreach (var row in dataStack)
                {
                    if (row.TryGetValue(value, out rt))
                    {
                        found = true;
                        break;
                    }
                }
            }
            // EParameters is rebuilt here only when nothing earlier matched.
            if (!found)
                EParameters.TryGetValue(value, out rt);
            // An empty cell of the advanced mode editor comes as DBNull: no value.
            if (rt == DBNull.Value)
                rt = null;
            // Inside Required, a null or whitespace-only value adds one Validation error per call,
            // tagged with the current company, person and friendly name.
            if (insideRequiredNode && (rt == null || (rt is string && ((string)rt).Trim().Length == 0)))
                Errors.Add(new GALVADORError("The required field '" + value + "' is missing.", GALVADORErrorType.Validation, GALVADORErrorSeverity.Error, GetString("CompanyID"), GetEmployeeOrVendorID(), GetFriendlyEmployeeOrCompany(), value));
            return rt;
        }

        /// <summary>
        /// Get as text (null when missing).
        /// </summary>
        public string GetString(string value)
        {
            // Turns off required checking during its own lookup. Get's error logging calls
            // GetString, so without this a missing required field would make Get call itself again
            // with the flag on and recurse without end. The finally restores the flag.
            bool required = insideRequiredNode;
            insideRequiredNode = false;
            try
            {
                object o = Get(value);
                return o == null ? null : Convert.ToString(o, CultureInfo.InvariantCulture);
            }
            finally
            {
                insideRequiredNode = required;
            }
        }

        [Method("Stores a script variable; Get finds variables before the data.")]
        public void SetVariable(string Name, object value)
        {
            // A later call with the same name replaces the value.
            variables[Name] = value;
        }

        [LoopingMethod("Every Get inside that finds no value adds a required field error.")]
        public IEnumerable<Dictionary<string, object>> Required()
        {
            // Yields one empty row so the body runs once with the flag on. The flag is restored
            // when the loop asks for the next row, after the body; saving outer keeps nested
            // Required elements correct.
            bool outer = insideRequiredNode;
            insideRequiredNode = true;
            yield return new Dictionary<string, object>();
            insideRequiredNode = outer;
        }

        public DateTime GetReportingDate()
        {
            // A missing value gives DateTime.MinValue; text is parsed with the invariant culture.
            object o = Get("ReportingDate");
            return o == null ? DateTime.MinValue : (DateTime)ConvertTo(o, typeof(DateTime));
        }

        public string GetFriendlyCompanyName()
        {
            // Falls back to the ID when no name is found.
            return GetString("CompanyName") ?? GetString("CompanyID");
        }

        public virtual string GetFriendlyEmployeeOrCompany()
        {
            // EmployeeID is checked before VendorID, then the company. Missing name parts
            // concatenate as empty, so an employee with neither name gives an empty string.
            if (GetString("EmployeeID") != null)
                return (GetString("FirstName") + " " + GetString("LastName")).Trim();
            if (GetString("VendorID") != null)
                return GetString("VendorName") ?? GetString("VendorID");
            return GetFriendlyCompanyName();
        }

        public virtual string GetEmployeeOrVendorID()
        {
            // Employee, then vendor, then recipient; null when none is found.
            return GetString("EmployeeID") ?? GetString("VendorID") ?? GetString("RecipientID");
        }
        #endregion

        #region Conditions
        [ConditionalMethod("True when Value1 compares to Value2 as Operator says (numbers and dates compare by value).")]
        public virtual bool If(object Value1, RelativeOperator Operator, object Value2)
        {
            // The default branch covers LessThanOrEqual. For example, "10" against "9.5" compares
            // as numbers, so GreaterThan is true even though "10" sorts first as text.
            int c = Compare(Value1, Value2);
            switch (Operator)
            {
                case RelativeOperator.Equal: return c == 0;
                case RelativeOperator.NotEqual: return c != 0;
                case RelativeOperator.GreaterThan: return c > 0;
                case RelativeOperator.GreaterThanOrEqual: return c >= 0;
                case RelativeOperator.LessThan: return c < 0;
                default: return c <= 0;
            }
        }

        static int Compare(object a, object b)
        {
            decimal da, db;
            DateTime ta, tb;
            string sa = Convert.ToString(a, CultureInfo.InvariantCulture) ?? "";
            string sb = Convert.ToString(b, CultureInfo.InvariantCulture) ?? "";
            // Any bool operand makes both sides compare as bools. Null or empty counts as false,
            // and false sorts before true.
            if (a is bool || b is bool)
                return ((bool)ConvertTo(sa == "" ? "0" : sa, typeof(bool))).CompareTo((bool)ConvertTo(sb == "" ? "0" : sb, typeof(bool)));
            // Two texts that both parse as numbers compare numerically, so "1,200.00" equals
            // "1200".
            if (decimal.TryParse(sa, NumberStyles.Any, CultureInfo.InvariantCulture, out da) && decimal.TryParse(sb, NumberStyles.Any, CultureInfo.InvariantCulture, out db))
                return da.CompareTo(db);
            // Dates compare as dates only when one side is already a DateTime; two date strings
            // fall through to text comparison.
            if ((a is DateTime || b is DateTime) && DateTime.TryParse(sa, CultureInfo.InvariantCulture, DateTimeStyles.None, out ta) && DateTime.TryParse(sb, CultureInfo.InvariantCulture, DateTimeStyles.None, out tb))
                return ta.CompareTo(tb);
            // Text comparison ignores case, so "pa" equals "PA".
            return string.Compare(sa, sb, StringComparison.OrdinalIgnoreCase);
        }

        [ConditionalMethod("True when Date is between StartDate and EndDate (inclusive).")]
        public virtual bool IfDateBetween(DateTime StartDate, DateTime Date, DateTime EndDate)
        {
            // Inclusive at both ends and compares full DateTime values, time of day included.
            return Date >= StartDate && Date <= EndDate;
        }

        [ConditionalMethod("True when the Value is greater than zero.")]
        public virtual bool IfGreaterThanZero(decimal Value)
        {
            return Value > 0;
        }

        [ConditionalMethod("True when Value1 is true.")]
        public virtual bool IfBool(bool Value1)
        {
            return Value1;
        }

        [ConditionalMethod("True when the column or variable named Value has a value.")]
        public virtual bool IfExists(string Value)
        {
            // Required checking is suspended so that testing for a field does not itself report
            // the field missing.
            bool required = insideRequiredNode;
            insideRequiredNode = false;
            object o = Get(Value);
            insideRequiredNode = required;
            // Whitespace-only text counts as absent.
            return o != null && !(o is string && ((string)o).Trim().Length == 0);
        }

        [ConditionalMethod("True when either comparison is true.")]
        public virtual bool IfOr(object Value1, RelativeOperator Operator1, object Value2, object Value3, RelativeOperator Operator2, object Value4)
        {
            // The second comparison runs only when the first is false.
            return If(Value1, Operator1, Value2) || If(Value3, Operator2, Value4);
        }

        [ConditionalMethod("True when inputTime is at or after the time of day given.")]
        public virtual bool IfAfterTimeOfDay(int Hours, int Minutes, bool PM, DateTime inputTime)
        {
            // Converts 12-hour to 24-hour time: 12 AM gives 0, 12 PM gives 12, and 3 PM gives 15.
            // Only the time of day of inputTime is compared, not its date.
            int hour = Hours % 12 + (PM ? 12 : 0);
            return inputTime.TimeOfDay >= new TimeSpan(hour, Minutes, 0);
        }

        [ConditionalMethod("True when the current employee has a value in any of the optional federal (RO) fields.")]
        public virtual bool DoesEmployeeHaveOptionalRecord()
        {
            // One field whose value parses as a non-zero number is enough; zeros and non-numeric
            // text do not count.
            foreach (var column in LoopingMethodHelper.OptionalFederalEFW2Fields)
            {
                object o = Get(column);
                decimal d;
                if (o != null && decimal.TryParse(Convert.ToString(o, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d) && d != 0)
                    return true;
            }
            return false;
        }
        #endregion

        #region Formatting helpers
        /// <summary>
        /// The text of a typed value as e-files write it: amounts with (at least) two decimals, dates MM/dd/yyyy.
        /// </summary>
        public string FormatTypedValue(object value)
        {
            // Null formats as empty text.
            if (value == null) return "";
            if (value is decimal || value is double || value is float)
            {
                decimal d = Convert.ToDecimal(value);
                // Amounts with at most two decimals print with exactly two ("5" gives "5.00",
                // "5.1" gives "5.10"). More precise values print all their digits, so "5.125"
                // stays "5.125".
                return (d == Math.Round(d, 2) ? d.ToString("0.00", CultureInfo.InvariantCulture) : d.ToString(CultureInfo.InvariantCulture));
            }
            // Dates use MM/dd/yyyy regardless of culture.
            if (value is DateTime) return ((DateTime)value).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            // Y and N are both read back by ConvertTo as true and false.
            if (value is bool) return (bool)value ? "Y" : "N";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public DateTime GetRelativeDate(DateTime date, RelativeDateType type)
        {
            // Steps forward day by day from the date's midnight and counts only Monday to Friday;
            // holidays are not skipped. For example, Thursday gives the next Monday, while Friday
            // and Saturday both give Tuesday.
            int businessDays = 2;
            DateTime d = date.Date;
            while (businessDays > 0)
            {
                d = d.AddDays(1);
                if (d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday)
                    businessDays--;
            }
            return d;
        }

        [Method("Formats a full name as the part asked for (LastName: the last word, suffixes dropped).")]
        [TextMethod()]
        public string FormatName(string value, NameFormat Format)
        {
            // Splits on spaces and drops trailing suffixes (dots and commas trimmed, any case)
            // while more than one word remains. For example, "John Smith Jr." gives Smith for
            // LastName and John for FirstName. A name that is only a suffix stays as it is.
            var words = (value ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var suffixes = new[] { "JR", "SR", "II", "III", "IV", "MD", "PHD" };
            while (words.Count > 1 && suffixes.Contains(words.Last().Trim('.', ',').ToUpper()))
                words.RemoveAt(words.Count - 1);
            if (words.Count == 0) return "";
            return Format == NameFormat.LastName ? words.Last() : words.First();
        }

        [Method("Removes each of the characters given in chars from the value.")]
        [TextMethod()]
        public string StripCharacters(string chars, string value)
        {
            if (value == null) return null;
            // chars is treated as a set, and every character found in it is removed; for example,
            // "-" on "123-45-6789" gives "123456789". Null chars removes nothing.
            return new string(value.Where(c => (chars ?? "").IndexOf(c) < 0).ToArray());
        }

        [Method("Removes characters outside ASCII.")]
        [TextMethod()]
        public string RemoveNonASCII(string value)
        {
            if (value == null) return null;
            // Keeps code units 0 to 127, so accented letters are removed rather than replaced.
            return new string(value.Where(c => c < 128).ToArray());
        }
        #endregion
    }

    public enum TotalClassification
    {
        Company,
        Overall
    }

    /// <summary>
    /// Used by If and IfOr. In spec attributes the name is parsed case-insensitively by ConvertTo.
    /// </summary>
    public enum RelativeOperator
    {
        Equal,
        NotEqual,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual
    }

    /// <summary>
    /// Selects which word FormatName returns.
    /// </summary>
    public enum NameFormat
    {
        LastName,
        FirstName
    }

    /// <summary>
    /// Taken by GetRelativeDate.
    /// </summary>
    public enum RelativeDateType
    {
        BussinessDateTwoAfter
    }

    public enum SsnFormat
    {
        NoDashes,
        Dashes
    }

    public enum EinFormat
    {
        NoDashes,
        Dashes
    }

    public enum PhoneFormat
    {
        Digits,
        Dashes
    }
}
