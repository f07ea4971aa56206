/*
 * Turns a spec into the bytes of a text e-file plus a tab-separated friendly copy. CreateEFile
 * resets both buffers and runs the spec. Its Record, Field, Element and Value calls write into
 * output, while each record and each Value also adds a line to detail. Record gathers the Fields
 * written in its body and writes them as one line only when the body ends, through the overridable
 * WriteRecord; a Field outside any record goes straight into output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Creates a text e-file (fixed-width, delimited or XML) from a spec, with a tab-separated "friendly"
    /// detail copy of its records.
    /// <code>
    /// &lt;Record Name="RW"&gt;                                          one line of the e-file
    ///   &lt;Field Name="SSN" Length="9"&gt;FormatSsn(Get(SSN))&lt;/Field&gt;   left-aligned, space-padded, cut to Length
    ///   &lt;Field Name="Wages" Length="11" Align="Right" Pad="0"&gt;FormatAmount(Get(FederalWages))&lt;/Field&gt;
    /// &lt;/Record&gt;
    /// &lt;Record Delimiter=","&gt; ... &lt;/Record&gt;                       fields joined by the delimiter
    /// &lt;Element Name="Return"&gt; &lt;Value Name="EIN"&gt;Get(EIN)&lt;/Value&gt; &lt;/Element&gt;   XML e-files
    /// </code>
    /// </summary>
    public class EFileCreatorText : EFileCreator
    {
        public enum FieldAlignment
        {
            Left,
            Right
        }

        /// <summary>
        /// A field written into the current record: its name, its text in the e-file and its typed value.
        /// </summary>
        protected class RecordField
        {
            public string Name;
            public string Text;
            public object Value;
        }

        /// <summary>
        /// output holds the e-file and detail the friendly copy; CreateEFile replaces both on each
        /// call.
        /// </summary>
        protected StringBuilder output;
        protected StringBuilder detail;
        /// <summary>
        /// Fields of the innermost open Record, or null outside any record.
        /// </summary>
        List<RecordField> currentRecord;
        /// <summary>
        /// Lets a run of records with the same named fields share a single header row.
        /// </summary>
        string lastDetailHeader;

        public override string CreatorType
        {
            get { return "Text"; }
        }

        public override byte[] CreateEFile(byte[] spec, IDataProvider dataProvider, out byte[] friendlyEFile, bool validateOnly = false)
        {
            this.dataProvider = dataProvider;
            output = new StringBuilder();
            detail = new StringBuilder();
            FillMethodsDictionaries();
            ProcessXml(spec);
            friendlyEFile = Encoding.UTF8.GetBytes(detail.ToString());
            return GetEFileBytes();
        }

        protected virtual byte[] GetEFileBytes()
        {
            // ASCII encoding turns any non-ASCII character into a question mark.
            return Encoding.ASCII.GetBytes(output.ToString());
        }

        [LoopingMethod("Writes one record (line) of the e-file from the Fields inside it; with a Delimiter the fields are joined by it.", LoopingMethod.AvailableFieldType.EFile)]
        public IEnumerable<Dictionary<string, object>> Record(string Name = null, string Delimiter = null)
        {
            // The outer record's fields are set aside and restored at the end, so a nested Record
            // writes its line first. For example, an outer record with field A, a nested record
            // with B, then field C, gives the line B and then the line AC.
            var outer = currentRecord;
            currentRecord = new List<RecordField>();
            yield return new Dictionary<string, object>();
            // Writing waits until the body has finished, so every field written inside it is
            // included, in order.
            WriteRecord(Name, Delimiter, currentRecord);
            WriteDetail(Name, currentRecord);
            currentRecord = outer;
        }

        [Method("Writes a field of the current record: padded with Pad and cut to Length when a Length is given.")]
        public void Field(object value, string Name = null, int Length = 0, FieldAlignment Align = FieldAlignment.Left, string Pad = " ")
        {
            string text = FormatTypedValue(value);
            // Without a Length the text is written as is; with one it is cut or padded to exactly
            // that width. For example, "12345" with Length 3 gives "123", and "42" with Length 5,
            // Align Right and Pad "0" gives "00042". Only Pad's first character counts, and an
            // empty Pad means a space.
            if (Length > 0)
            {
                char pad = string.IsNullOrEmpty(Pad) ? ' ' : Pad[0];
                text = text.Length > Length ? text.Substring(0, Length) : (Align == FieldAlignment.Right ? text.PadLeft(Length, pad) : text.PadRight(Length, pad));
            }
            var field = new RecordField { Name = Name, Text = text, Value = value };
            // Outside a record the text goes straight into output, with no line break.
            if (currentRecord != null)
                currentRecord.Add(field);
            else
                output.Append(text);
        }

        [LoopingMethod("Writes an XML element around what is written inside it.", LoopingMethod.AvailableFieldType.EFile)]
        public IEnumerable<Dictionary<string, object>> Element(string Name)
        {
            // The tags surround whatever the body writes; Element adds nothing to the friendly
            // copy.
            output.Append("<" + Name + ">");
            yield return new Dictionary<string, object>();
            output.Append("</" + Name + ">");
        }

        [Method("Writes an XML element holding the value (nothing when the value is missing).")]
        public void Value(string Name, object value)
        {
            // A null value writes neither an element nor a friendly line.
            if (value == null)
                return;
            string text = FormatTypedValue(value);
            // The e-file gets the text XML-escaped, while the friendly copy gets it raw.
            output.Append("<" + Name + ">" + SecurityElement.Escape(text) + "</" + Name + ">");
            detail.Append(Name + "\t" + text + "\r\n");
        }

        protected virtual void WriteRecord(string name, string delimiter, List<RecordField> fields)
        {
            // A null delimiter joins the fields with nothing, which suits fixed-width records;
            // each record ends with CRLF.
            output.Append(string.Join(delimiter ?? "", fields.Select(f => f.Text)) + "\r\n");
        }

        /// <summary>
        /// The friendly copy: a header row of the named fields whenever the layout changes, then the record's values.
        /// </summary>
        void WriteDetail(string name, List<RecordField> fields)
        {
            // Unnamed fields are left out of the friendly copy.
            fields = fields.Where(f => f.Name != null).ToList();
            string header = "Record\t" + string.Join("\t", fields.Select(f => f.Name));
            if (header != lastDetailHeader)
                detail.Append(header + "\r\n");
            lastDetailHeader = header;
            // Values are formatted again from the typed value and trimmed, so the friendly copy
            // shows neither padding nor the cut to Length.
            detail.Append((name ?? "") + "\t" + string.Join("\t", fields.Select(f => FormatTypedValue(f.Value).Trim())) + "\r\n");
        }

        #region Formatting text methods
        [Method("Formats an SSN (the file's default format unless Format is given).")]
        [TextMethod()]
        public string FormatSsn(string value, string Format = null)
        {
            // Non-digits are dropped first, and dashes are added only when exactly nine digits
            // remain. So "123 45 6789" gives "123-45-6789", while eight digits come back bare.
            // Format is an enum name matched ignoring case; a name not in the enum throws.
            string digits = Digits(value);
            var format = string.IsNullOrEmpty(Format) ? DefaultSsnFormat : (SsnFormat)Enum.Parse(typeof(SsnFormat), Format, true);
            return format == SsnFormat.Dashes && digits.Length == 9 ? digits.Substring(0, 3) + "-" + digits.Substring(3, 2) + "-" + digits.Substring(5) : digits;
        }

        [Method("Formats an EIN (the file's default format unless Format is given).")]
        [TextMethod()]
        public string FormatEin(string value, string Format = null)
        {
            string digits = Digits(value);
            var format = string.IsNullOrEmpty(Format) ? DefaultEinFormat : (EinFormat)Enum.Parse(typeof(EinFormat), Format, true);
            // The dash goes after the second of nine digits: "123456789" gives "12-3456789".
            return format == EinFormat.Dashes && digits.Length == 9 ? digits.Substring(0, 2) + "-" + digits.Substring(2) : digits;
        }

        [Method("Formats a phone number (the file's default format unless Format is given).")]
        [TextMethod()]
        public string FormatPhone(string value, string Format = null)
        {
            string digits = Digits(value);
            var format = string.IsNullOrEmpty(Format) ? DefaultPhoneFormat : (PhoneFormat)Enum.Parse(typeof(PhoneFormat), Format, true);
            // Ten digits become 3-3-4 groups, so "(555) 123.4567" gives "555-123-4567". Any other
            // count, such as eleven digits with a leading 1, stays as bare digits.
            return format == PhoneFormat.Dashes && digits.Length == 10 ? digits.Substring(0, 3) + "-" + digits.Substring(3, 3) + "-" + digits.Substring(6) : digits;
        }

        [Method("Formats an amount: in cents with no decimal point when ImpliedDecimal (the default), else with two decimals.")]
        [TextMethod()]
        public string FormatAmount(decimal value, bool ImpliedDecimal = true)
        {
            // Rounds half away from zero before scaling. For example, 12.345 becomes 12.35, giving
            // "1235" in cents, or "12.35" with ImpliedDecimal false; -0.005 gives "-1". A cent
            // count beyond the long range throws OverflowException.
            value = Math.Round(value, 2, MidpointRounding.AwayFromZero);
            return ImpliedDecimal ? ((long)(value * 100)).ToString(CultureInfo.InvariantCulture) : value.ToString("0.00", CultureInfo.InvariantCulture);
        }

        [Method("Formats a date with a .NET date format (MMddyyyy by default).")]
        [TextMethod()]
        public string FormatDate(DateTime value, string Format = "MMddyyyy")
        {
            // Invariant culture keeps month names and separators the same on every machine.
            return value.ToString(Format, CultureInfo.InvariantCulture);
        }

        [Method("Upper-cases the text.")]
        [TextMethod()]
        public string Upper(string value)
        {
            // Null gives an empty string; ToUpper uses the current culture.
            return (value ?? "").ToUpper();
        }

        static string Digits(string value)
        {
            // Null counts as empty, so the formatters get an empty digit string instead of an
            // exception.
            return new string((value ?? "").Where(char.IsDigit).ToArray());
        }
        #endregion
    }
}
