/*
 * Builds an Excel XML Spreadsheet 2003 workbook from the same spec calls as the text creator,
 * changing only how a finished record is written and how the bytes are made. Each record becomes a
 * Row appended to the newest worksheet buffer. GetEFileBytes then wraps each buffer, in the order
 * its Sheet was started, in a Worksheet element and encodes the workbook as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Creates a spreadsheet e-file (Excel XML Spreadsheet 2003) from a spec: each Record is a row, each
    /// Field a cell (numbers stay numbers); &lt;Sheet Name="..."&gt; starts a worksheet.
    /// </summary>
    public class EFileCreatorExcel : EFileCreatorText
    {
        /// <summary>
        /// Worksheet name and row markup, in creation order; records always go to the last entry.
        /// </summary>
        List<KeyValuePair<string, StringBuilder>> sheets = new List<KeyValuePair<string, StringBuilder>>();

        public override string CreatorType
        {
            get { return "Excel"; }
        }

        [LoopingMethod("Starts a worksheet; the Records inside it are its rows.", LoopingMethod.AvailableFieldType.EFile)]
        public IEnumerable<Dictionary<string, object>> Sheet(string Name)
        {
            // Nothing happens after the yield, so records written after this Sheet's body still
            // land in this sheet until another Sheet starts.
            sheets.Add(new KeyValuePair<string, StringBuilder>(Name, new StringBuilder()));
            yield return new Dictionary<string, object>();
        }

        protected override void WriteRecord(string name, string delimiter, List<RecordField> fields)
        {
            // A spec with no Sheet gets one named Sheet1 on its first record.
            if (sheets.Count == 0)
                sheets.Add(new KeyValuePair<string, StringBuilder>("Sheet1", new StringBuilder()));
            var sheet = sheets[sheets.Count - 1].Value;
            sheet.Append("<Row>");
            foreach (var field in fields)
            {
                // Only a field whose own value is a decimal, int or double becomes a Number cell,
                // written in invariant culture. Formatted text such as FormatAmount's result is a
                // string, so it becomes a String cell with its padding trimmed.
                bool number = field.Value is decimal || field.Value is int || field.Value is double;
                sheet.AppendFormat("<Cell><Data ss:Type=\"{0}\">{1}</Data></Cell>", number ? "Number" : "String", SecurityElement.Escape(number ? Convert.ToString(field.Value, System.Globalization.CultureInfo.InvariantCulture) : field.Text.Trim()));
            }
            sheet.Append("</Row>\r\n");
        }

        protected override byte[] GetEFileBytes()
        {
            var xml = new StringBuilder();
            xml.Append("<?xml version=\"1.0\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            xml.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
            foreach (var sheet in sheets)
                xml.AppendFormat("<Worksheet ss:Name=\"{0}\"><Table>\r\n{1}</Table></Worksheet>\r\n", SecurityElement.Escape(sheet.Key), sheet.Value);
            xml.Append("</Workbook>\r\n");
            return Encoding.UTF8.GetBytes(xml.ToString());
        }
    }
}
