/*
 * Serializes the data held by an IDataProvider into an indented UTF-8 XML document and returns it
 * as a byte array, with a NewDataSet root that holds one Company element per written company.
 * GetXmlFile walks the submitter rows and the company rows. WriteCompany then emits each company's
 * own values, its grouped sections, and its employees, vendors and recipients by querying the
 * provider with that company's ID. The field catalogue that AllDataProviderFields fetches from the
 * web service and caches decides, for most sections, which dictionary keys become attributes or
 * child elements and under which parent. The provider's row dictionaries are changed along the
 * way: submitters gain an IsSubmitter entry, CountryCode is renamed, and a transmitter control
 * code can be added.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Xml;
using Syvetix.GALVADOR.GALVADORCommon;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using GALVADORWebService = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Holds no state apart from the cached field catalogue; each export builds its own memory
    /// stream and writer.
    /// </summary>
    public static class DataProviderToXml
    {
        /// <summary>
        /// Field catalogue shared by the writing methods; each entry names a data key, the parent
        /// node it belongs under, and whether it is written as a key attribute (IsKey) or as a
        /// value element (IsValue).
        /// </summary>
        public static DataProviderField[] AllDataProviderFields
        {
            get
            {
                // Fetched on first read and kept in the static field, so later exports reuse it
                // without another service call; a null result leaves the field null, and the next
                // read calls the service again.
                if (_allDataProviderFields == null)
                {
                    _allDataProviderFields = GALVADORWebService.Client.GetAllDataProviderFields();
                }
                return _allDataProviderFields;
            }
        }

        /// <summary>
        /// Returns the whole document as bytes. jurisdiction and type are passed on to
        /// WriteCompany, where type selects the transmitter control code lookup and which
        /// liability, payment and payment history rows are read.
        /// </summary>
        public static byte[] GetXmlFile(IDataProvider dataProvider, string jurisdiction, string type)
        {
            byte[] result;
            using (var ms = new System.IO.MemoryStream())
            {
                // Passing Encoding.UTF8 makes the writer encode the output as UTF-8 and name that
                // encoding in the XML declaration written by WriteStartDocument.
                using (var writer = new XmlTextWriter(ms, Encoding.UTF8))
                {
                    // The two-space indentation only takes effect because Formatting is set to
                    // Indented on the next line.
                    writer.Indentation = 2;
                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();
                    writer.WriteStartElement("NewDataSet");
                    // Each submitter row is written first, followed by every company whose
                    // CompanyID differs from it; with two submitters, the remaining companies are
                    // written once after each of them.
                    foreach (var submitter in dataProvider.Submitter)
                    {
                        // The flag is forced to "1" on the provider's own dictionary so that
                        // WriteCompany treats the row as a submitter: it writes the IsSubmitter
                        // attribute and the submitter-only sections. The change remains visible to
                        // the caller afterwards.
                        if (!submitter.ContainsKey("IsSubmitter"))
                        {
                            submitter.Add("IsSubmitter", "1");
                        }
                        else
                        {
                            submitter["IsSubmitter"] = "1";
                        }
                        WriteCompany(writer, dataProvider, jurisdiction, type, submitter);
                        foreach (var company in dataProvider.Companies)
                        {
                            // IDs are compared through ToString, so an int 5 and a string "5"
                            // match. A row lacking CompanyID throws KeyNotFoundException.
                            if (company["CompanyID"].ToString() != submitter["CompanyID"].ToString())
                            {
                                WriteCompany(writer, dataProvider, jurisdiction, type, company);
                            }
                        }
                    }
                    writer.WriteEndElement();
                    // Pushes the writer's buffered output into the memory stream before the copy;
                    // otherwise ToArray could miss the end of the document.
                    writer.Flush();
                    // The bytes are copied while the stream is still open inside both using
                    // blocks.
                    result = ms.ToArray();
                }
            }
            return result;
        }

        /// <summary>
        /// Writes data[name] as an empty element named after the key, with the formatted text in
        /// its Value attribute: key "FederalWages" holding 1200m becomes &lt;FederalWages
        /// Value="1200.00" /&gt;. A missing key and a value that formats to null both write
        /// nothing, so absent and blank data look the same in the output.
        /// </summary>
        private static void WriteValueNode(XmlTextWriter writer, string name, Dictionary<string, object> data)
        {
            if (data.ContainsKey(name))
            {
                var value = data[name];
                var formattedString = GetFormattedString(value);
                if (formattedString == null)
                {
                    return;
                }
                writer.WriteStartElement(name);
                writer.WriteAttributeString("Value", formattedString);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Variant for a value that is not looked up in a dictionary; the vendor form loops pass
        /// strings already produced by GetFormattedString, and formatting them again returns any
        /// non-empty string unchanged. Names rejected by the IsNullOrWhiteSpace extension write
        /// nothing.
        /// </summary>
        private static void WriteValueNode(XmlTextWriter writer, string name, object value)
        {
            if (!name.IsNullOrWhiteSpace())
            {
                var formattedString = GetFormattedString(value);
                if (formattedString == null)
                {
                    return;
                }
                writer.WriteStartElement(name);
                writer.WriteAttributeString("Value", formattedString);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Converts a value to the text written into the XML, or returns null for anything that
        /// should be left out. That covers null and any value whose text is empty, which includes
        /// DBNull.Value, because its ToString returns an empty string.
        /// </summary>
        private static string GetFormattedString(object value)
        {
            if (value == null)
            {
                return null;
            }
            var strVal = value.ToString();
            // The midnight check ignores milliseconds. A time of exactly 00:00:00 gives only
            // "yyyy-MM-dd"; any other time gives "yyyy-MM-dd HH:mm:ss" on a 24-hour clock.
            if (value is DateTime)
            {
                var dateVal = (DateTime) value;
                if (dateVal.Hour == 0 && dateVal.Minute == 0 && dateVal.Second == 0)
                {
                    strVal = dateVal.ToString("yyyy-MM-dd");
                }
                else
                {
                    strVal = dateVal.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            else if (value is decimal)
            {
                var decVal = (decimal) value;
                // Multiplying by 100 and taking the remainder tests for at most two decimal
                // places. 12.5 gives 1250 % 1 = 0 and is written "12.50", and 7 becomes "7.00".
                // 1.234 gives 123.4 % 1 = 0.4, so it keeps its plain ToString text "1.234".
                if ((decVal*100)%1 == 0)
                {
                    strVal = decVal.ToString("f2");
                }
            }
            // Ints, strings and other types keep their plain ToString text. No culture is passed,
            // so number text uses the current culture's decimal separator.
            return strVal.Length == 0 ? null : strVal;
        }

        /// <summary>
        /// Adds name="..." to the element currently open on the writer, so it must run before that
        /// element gets any child content. With writeIfNull, a key whose value formats to null
        /// still produces an attribute, written with empty text because the writer treats a null
        /// value as an empty string.
        /// </summary>
        private static void WriteAttribute(XmlTextWriter writer, string name, Dictionary<string, object> data, bool writeIfNull = false)
        {
            if (data.ContainsKey(name))
            {
                var value = data[name];
                var formattedString = GetFormattedString(value);
                if (formattedString == null && !writeIfNull)
                {
                    return;
                }
                writer.WriteAttributeString(name, formattedString);
            }
        }

        /// <summary>
        /// Writes one element named nodeName for a row when the row holds at least one catalogue
        /// value field of that node. Catalogue key fields become attributes, except those in
        /// keysNotToWrite, and value fields become child elements through WriteValueNode. Keys the
        /// catalogue does not place under nodeName are ignored, so one row can feed several group
        /// nodes that each pick their own columns.
        /// </summary>
        private static void WriteGroupNode(XmlTextWriter writer, string nodeName, Dictionary<string, object> data, List<string> keysNotToWrite)
        {
            // Fields flagged IsKey are used only as attributes; the nodesToInclude filter drops
            // them even when IsValue is also set.
            var fieldsForPLNumber = AllDataProviderFields.Where(f => f.XmlDataProviderParentNode == nodeName && f.IsKey);
            var keys = fieldsForPLNumber.Select(f => f.Name).ToList();
            var nodesToInclude = AllDataProviderFields.Where(f => f.XmlDataProviderParentNode == nodeName && !f.IsKey && f.IsValue).Select(f => f.Name).ToList();
            // The test is on key presence, not on content. A row whose value columns are all null
            // still opens the element and writes its key attributes, but no child elements.
            if (data.Any(k => nodesToInclude.Contains(k.Key)))
            {
                writer.WriteStartElement(nodeName);
                // Attributes get a separate first pass because an XmlWriter accepts attributes
                // only before an element's children; within each pass, output follows the
                // dictionary's key order.
                foreach (var k in data.Keys)
                {
                    // keysNotToWrite drops identifiers such as CompanyID that are already written
                    // on an enclosing element.
                    if (keysNotToWrite.Contains(k) == false && keys.Contains(k))
                    {
                        WriteAttribute(writer, k, data, true);
                    }
                }
                foreach (var k in data.Keys)
                {
                    if (nodesToInclude.Contains(k))
                    {
                        WriteValueNode(writer, k, data);
                    }
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes one Company element for the row data and everything the provider holds for its
        /// CompanyID, in a fixed order. That order is company values, grouped sections, 940 and
        /// 1094-C sections, liabilities, payments, payment histories, totals, submitter-only
        /// sections, worksites, state and local company info, employees, vendors and recipients.
        /// The collection wrappers after the fixed groups are written only when the provider
        /// returns at least one row. Their queries run once for the Any check and again to write
        /// the rows.
        /// </summary>
        private static void WriteCompany(XmlTextWriter writer, IDataProvider dataProvider, string jurisdiction, string type, Dictionary<string, object> data)
        {
            writer.WriteStartElement("Company");
            // data must contain CompanyID; a missing key throws KeyNotFoundException. This string
            // is the ID passed to every provider query below.
            var companyID = data["CompanyID"].ToString();
            writer.WriteAttributeString("CompanyID", companyID);
            var isSubmitter = false;
            // Only the text "1" counts; because of ToString, an int 1 also matches.
            if (data.ContainsKey("IsSubmitter") && data["IsSubmitter"].ToString() == "1")
            {
                writer.WriteAttributeString("IsSubmitter", "1");
                isSubmitter = true;
            }
            // These two keys were already written as attributes, so they are kept out of the value
            // elements even if the catalogue lists them under Company.
            var keys = new List<string> {"CompanyID", "IsSubmitter"};
            var companyColumns = AllDataProviderFields.Where(f => f.XmlDataProviderParentNode == "Company").Select(f => f.Name).ToList();
            // The rename runs after companyColumns is built but before the list is used, so a
            // renamed key only appears as an element if the catalogue lists the new name under
            // Company. The rename also stays in data for the group nodes below.
            ConvertCompanyFields(data);
            foreach (var k in data.Keys)
            {
                if (keys.Contains(k) == false && companyColumns.Contains(k))
                {
                    WriteValueNode(writer, k, data);
                }
            }
            // Ignore list for the company-level groups, because CompanyID is already an attribute
            // of the Company element. Inside the employee loop, the variable is replaced with
            // longer lists.
            var ignoreKeysForGroup = new List<string> { "CompanyID"};
            WriteGroupNode(writer, "CompanyNewHireInfo", data, ignoreKeysForGroup);
            WriteGroupNode(writer, "CompanyFederalW2Info", data, ignoreKeysForGroup);
            // For a type starting with "10", such as "1099-MISC", or exactly "W-2G", the code is
            // fetched from the web service. It is stored in data before Company1099Info and the
            // later groups read the row. A null or empty type, or one like "W-2", skips the call.
            if (!String.IsNullOrEmpty(type) && (type.StartsWith("10") || type == "W-2G"))
            {
                data["TransmitterControlCode"] = GALVADORWebService.Client.GetTransmitterControlCode(type);
            }
            WriteGroupNode(writer, "Company1099Info", data, ignoreKeysForGroup);
            WriteGroupNode(writer, "CompanyCanadaInfo", data, ignoreKeysForGroup);
            WriteGroupNode(writer, "Contact", data, ignoreKeysForGroup);
            WriteGroupNode(writer, "PaidPreparer", data, ignoreKeysForGroup);
            WriteGroupNode(writer, "ReturnSigner", data, ignoreKeysForGroup);
            WriteGroupNode(writer, "PaymentInfo", data, ignoreKeysForGroup);
            WriteGroupNode(writer, "Company941Info", data, ignoreKeysForGroup);
            WriteGroupNode(writer, "Company945Info", data, ignoreKeysForGroup);
            // The 940 section is written by hand rather than through WriteGroupNode so that it can
            // nest the state credit reduction rows. It gets no key attributes, and CompanyID is
            // left out of its value list.
            var nodesFor940 = AllDataProviderFields.Where(f => f.XmlDataProviderParentNode == "Company940Info" && f.Name != "CompanyID").Select(f => f.Name).ToList();
            var additionalStates = dataProvider.Company940StateCreditReductions(companyID).Any();
            // Written when the company row has a 940 field or the provider has credit reduction
            // rows, so the element can appear holding only nested rows.
            if (data.Any(k => nodesFor940.Contains(k.Key)) || additionalStates)
            {
                writer.WriteStartElement("Company940Info");
                foreach (var k in data.Keys)
                {
                    if (nodesFor940.Contains(k))
                    {
                        WriteValueNode(writer, k, data);
                    }
                }
                if (additionalStates)
                {
                    // Each credit reduction row becomes one Company940StateCreditReduction group
                    // inside this wrapper.
                    writer.WriteStartElement("Company940StateCreditReductions");
                    foreach (var item in dataProvider.Company940StateCreditReductions(companyID))
                    {
                        WriteGroupNode(writer, "Company940StateCreditReduction", item, ignoreKeysForGroup);
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            // Follows the same pattern as the 940 section, nesting the provider's
            // Company1094COtherALEMembers rows as Company1094COtherALEMember groups.
            var nodesFor1094C = AllDataProviderFields.Where(f => f.XmlDataProviderParentNode == "Company1094CInfo" && f.Name != "CompanyID").Select(f => f.Name).ToList();
            var otherALEs = dataProvider.Company1094COtherALEMembers(companyID).Any();
            if (data.Any(k => nodesFor1094C.Contains(k.Key)) || otherALEs)
            {
                writer.WriteStartElement("Company1094CInfo");
                foreach (var k in data.Keys)
                {
                    if (nodesFor1094C.Contains(k))
                    {
                        WriteValueNode(writer, k, data);
                    }
                }
                if (otherALEs)
                {
                    writer.WriteStartElement("Company1094COtherALEMembers");
                    foreach (var item in dataProvider.Company1094COtherALEMembers(companyID))
                    {
                        WriteGroupNode(writer, "Company1094COtherALEMember", item, ignoreKeysForGroup);
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            // A type containing a hyphen is split, and each part is queried on its own: "A-B"
            // gives "A" and "B", and "W-2G" gives "W" and "2G". A null type leaves the list empty,
            // so no liabilities, payments or payment histories are read. An empty string is kept
            // as one empty type.
            var types = new List<string>();
            if (type != null)
            {
                if (type.Contains("-"))
                {
                    foreach (var t in type.Split('-'))
                    {
                        types.Add(t);
                    }
                }
                else
                {
                    types.Add(type);
                }
            }

            var hasLiabilities = false;
            foreach (var t in types)
            {
                // The || short-circuits, so queries stop at the first type that has a liability
                // row; the rows are read again per type for writing.
                hasLiabilities = hasLiabilities || dataProvider.Liabilities(companyID, jurisdiction, t, null).Any();
            }

            if (hasLiabilities)
            {
                // Rows for all types go into a single Liabilities wrapper in type order; the
                // trailing null is passed to the provider unchanged.
                writer.WriteStartElement("Liabilities");
                foreach (var t in types)
                {
                    foreach (var liability in dataProvider.Liabilities(companyID, jurisdiction, t, null))
                    {
                        WriteGroupNode(writer, "Liability", liability, ignoreKeysForGroup);
                    }
                }
                writer.WriteEndElement();
            }

            var hasPayments = false;
            foreach (var t in types)
            {
                // Payments use the same check-then-write steps as liabilities, still per type.
                hasPayments = hasPayments || dataProvider.Payments(companyID, jurisdiction, t, null).Any();
            }
            if (hasPayments)
            {
                writer.WriteStartElement("Payments");
                foreach (var t in types)
                {
                    foreach (var liability in dataProvider.Payments(companyID, jurisdiction, t, null))
                    {
                        WriteGroupNode(writer, "Payment", liability, ignoreKeysForGroup);
                    }
                }
                writer.WriteEndElement();
            }

            var hasPaymentHistories = false;
            foreach (var t in types)
            {
                // Payment histories use the same steps once more.
                hasPaymentHistories = hasPaymentHistories || dataProvider.PaymentHistories(companyID, jurisdiction, t, null).Any();
            }
            if (hasPaymentHistories)
            {
                writer.WriteStartElement("PaymentHistories");
                foreach (var t in types)
                {
                    foreach (var liability in dataProvider.PaymentHistories(companyID, jurisdiction, t, null))
                    {
                        WriteGroupNode(writer, "PaymentHistory", liability, ignoreKeysForGroup);
                    }
                }
                writer.WriteEndElement();
            }
            // Override totals depend only on the company, not on jurisdiction or type.
            if (dataProvider.OverrideTotals(companyID).Any())
            {
                writer.WriteStartElement("Totals");
                foreach (var total in dataProvider.OverrideTotals(companyID))
                {
                    WriteGroupNode(writer, "Total", total, ignoreKeysForGroup);
                }
                writer.WriteEndElement();
            }
            if (isSubmitter)
            {
                // Encrypted fields and EParameters are read from the provider as a whole, not per
                // company, and are written only inside a submitter's Company element.
                if (dataProvider.EncryptedFields.Any())
                {
                    writer.WriteStartElement("EncryptedFields");
                    foreach (var item in dataProvider.EncryptedFields)
                    {
                        WriteGroupNode(writer, "EncryptedField", item, ignoreKeysForGroup);
                    }
                    writer.WriteEndElement();
                }

                if (dataProvider.EParameters.Any())
                {
                    writer.WriteStartElement("EParameters");
                    foreach (var eParameter in dataProvider.EParameters)
                    {
                        writer.WriteStartElement("EParameter");
                        // Every EParameter row must hold Name and DataType; a missing key throws
                        // KeyNotFoundException.
                        writer.WriteAttributeString("Name", eParameter["Name"].ToString());
                        writer.WriteAttributeString("DataType", eParameter["DataType"].ToString());
                        // A missing Value key passes null, and a null value becomes ""; either
                        // way, the attribute is written with empty text.
                        writer.WriteAttributeString("Value", eParameter.ContainsKey("Value") ? (eParameter["Value"] ?? "").ToString() : null);
                        writer.WriteEndElement();
                        if ((eParameter["Name"] as string) == "ProviderID")
                        {
                            var val = eParameter.ContainsKey("Value") ? eParameter["Value"] as string : null;
                        }
                    }
                    writer.WriteEndElement();
                }
            }
            var excludeCompanyEmployeeColumns = new List<string> { "CompanyID", "EmployeeID" };

            var ignoreKeysForWorksiteGroup = new List<string> { "CompanyID" };

            // Worksite groups use their own ignore list, which the employee loop's changes to
            // ignoreKeysForGroup do not reach.
            if (dataProvider.Worksites(companyID).Any())
            {
                writer.WriteStartElement("Worksites");
                foreach (var item in dataProvider.Worksites(companyID))
                {
                    WriteGroupNode(writer, "Worksite", item, ignoreKeysForWorksiteGroup);
                }
                writer.WriteEndElement();
            }

            // Rows from CompaniesForState are filtered here by CompanyID. Each matching row can
            // yield both a CompanySutaInfo and a CompanyStateW2Info element, each taking its own
            // catalogue columns.
            foreach (var companySuta in dataProvider.CompaniesForState(null))
            {
                if (companySuta["CompanyID"].ToString() == companyID)
                {
                    WriteGroupNode(writer, "CompanySutaInfo", companySuta, ignoreKeysForGroup);
                    WriteGroupNode(writer, "CompanyStateW2Info", companySuta, ignoreKeysForGroup);
                }
            }
            // Local rows are filtered the same way and yield CompanyLocalW2Info elements.
            foreach (var companyLocal in dataProvider.CompaniesForLocal(null, null))
            {
                if (companyLocal["CompanyID"].ToString() == companyID)
                {
                    WriteGroupNode(writer, "CompanyLocalW2Info", companyLocal, ignoreKeysForGroup);
                }
            }
            var timingData = new List<EmployeeTimingInfo>();
            if (dataProvider.Employees(companyID).Any())
            {
                writer.WriteStartElement("Employees");
                // Employee value elements are limited to catalogue fields listed under Employee.
                var employeeColumns = AllDataProviderFields.Where(f => f.XmlDataProviderParentNode == "Employee").Select(f => f.Name).ToList();
                foreach (var employee in dataProvider.Employees(companyID))
                {
                    var w = new Stopwatch();
                    w.Start();
                    writer.WriteStartElement("Employee");
                    // Every employee row must hold EmployeeID, which is written as an attribute
                    // and kept out of the value elements.
                    var employeeID = employee["EmployeeID"].ToString();
                    writer.WriteAttributeString("EmployeeID", employeeID);
                    excludeCompanyEmployeeColumns = new List<string> { "CompanyID", "EmployeeID" };
                    foreach (var k in employee.Keys)
                    {
                        if (excludeCompanyEmployeeColumns.Contains(k) == false && employeeColumns.Contains(k))
                        {
                            WriteValueNode(writer, k, employee);
                        }
                    }
                    // From here on, groups also drop EmployeeID from their attributes, since it
                    // sits on the enclosing Employee element.
                    ignoreKeysForGroup = new List<string> { "CompanyID", "EmployeeID" };

                    // Both lists depend only on the catalogue, so they come out the same for every
                    // employee.
                    var nodesForFederalW2 = AllDataProviderFields.Where(f => f.XmlDataProviderParentNode == "FederalW2" && f.Name != "CompanyID" && f.Name != "EmployeeID").Select(f => f.Name).ToList();

                    var nodesFor1095C2 = AllDataProviderFields.Where(f => f.XmlDataProviderParentNode == "Employee1095C" && f.Name != "CompanyID" && f.Name != "EmployeeID").Select(f => f.Name).ToList();
                    // FederalEmployees returns rows for the whole company, so it is read once per
                    // employee and filtered by EmployeeID. An employee with several matching rows
                    // gets one FederalW2 and one Employee1095C per row.
                    foreach (var fed in dataProvider.FederalEmployees(companyID))
                    {
                        if (fed["EmployeeID"].ToString() != employeeID)
                        {
                            continue;
                        }
                        var fedData = fed;
                        // FederalW2 is written only if the row has a FederalW2 catalogue field;
                        // the key being present is enough.
                        if (fedData.Any(k => nodesForFederalW2.Contains(k.Key)))
                        {
                            var boxes = new Dictionary<string, string>();
                            writer.WriteStartElement("FederalW2");
                            foreach (var k in fed.Keys)
                            {
                                if (nodesForFederalW2.Contains(k))
                                {
                                    //Box 12 has its own structure
                                    if (k.StartsWith("Box12"))
                                    {
                                        // The part of the key after "Box12" is the code: "Box12D"
                                        // holding 150m gives code "D" and value "150.00". Only
                                        // Box12 keys that are in the FederalW2 catalogue list
                                        // reach this point, and values that format to null are
                                        // left out.
                                        var code = k.Substring("Box12".Length);
                                        var val = GetFormattedString(fed[k]);
                                        if (val != null)
                                        {
                                            boxes.Add(code, val);
                                        }
                                        continue;
                                    }
                                    WriteValueNode(writer, k, fed);
                                }
                            }
                            // The Box12 element follows the other FederalW2 value elements and is
                            // written even when no code has a value, in which case it stays empty.
                            writer.WriteStartElement("Box12");
                            foreach (var key in boxes.Keys)
                            {
                                writer.WriteStartElement("Amount");
                                writer.WriteAttributeString("Code", key);
                                writer.WriteAttributeString("Value", boxes[key]);
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }

                        var fed1095CData = fed;
                        // Employee1095C is taken from the same federal row and written right after
                        // that row's FederalW2.
                        if (fed1095CData.Any(k => nodesFor1095C2.Contains(k.Key)))
                        {
                            WriteGroupNode(writer, "Employee1095C", fed, ignoreKeysForGroup);
                        }
                    }

                    var stateCount = 0;
                    var stateTimer = new Stopwatch();
                    stateTimer.Start();
                    foreach (var stateW2 in dataProvider.EmployeeForState(companyID, employeeID, null))
                    {
                        // Each state row is offered to three group nodes; each one writes only if
                        // the row contains one of its own catalogue value fields.
                        WriteGroupNode(writer, "Suta", stateW2, ignoreKeysForGroup);
                        WriteGroupNode(writer, "StateW2", stateW2, ignoreKeysForGroup);
                        WriteGroupNode(writer, "StateOther", stateW2, ignoreKeysForGroup);
                        stateCount++;
                    }
                    stateTimer.Stop();
                    var localCount = 0;
                    var localTimer = new Stopwatch();
                    localTimer.Start();
                    foreach (var localW2 in dataProvider.EmployeeForLocal(companyID, employeeID, null, null, null))
                    {
                        // Local rows yield LocalW2 elements, and the next query's rows yield
                        // LocalOther elements; the null arguments are passed to the provider
                        // unchanged.
                        WriteGroupNode(writer, "LocalW2", localW2, ignoreKeysForGroup);
                        localCount++;
                    }
                    localTimer.Stop();
                    var localOtherCount = 0;
                    var localOtherTimer = new Stopwatch();
                    localOtherTimer.Start();
                    foreach (var localOther in dataProvider.EmployeeForLocalOther(companyID, employeeID, null, null, null, null))
                    {
                        WriteGroupNode(writer, "LocalOther", localOther, ignoreKeysForGroup);
                        localOtherCount++;
                    }
                    localOtherTimer.Stop();
                    // Only keys listed in the catalogue under Dependent become value elements of a
                    // Dependent.
                    var excludeDependentColumns = AllDataProviderFields.Where(f => f.XmlDataProviderParentNode == "Dependent").Select(f => f.Name).ToList();
                    foreach (var dependent in dataProvider.Dependents(companyID, employeeID))
                    {
                        writer.WriteStartElement("Dependent");
                        // Every dependent row must hold DependentID, which becomes an attribute
                        // and is kept out of the value elements.
                        var dependentID = dependent["DependentID"].ToString();
                        writer.WriteAttributeString("DependentID", dependentID);
                        excludeCompanyEmployeeColumns = new List<string> { "CompanyID", "EmployeeID", "DependentID" };
                        foreach (var k in dependent.Keys)
                        {
                            if (excludeCompanyEmployeeColumns.Contains(k) == false && excludeDependentColumns.Contains(k))
                            {
                                WriteValueNode(writer, k, dependent);
                            }
                        }
                        // Dependent1095C groups leave all three IDs off their attributes; the list
                        // keeps this content until the next employee resets it.
                        ignoreKeysForGroup = new List<string> { "CompanyID", "EmployeeID", "DependentID" };
                        WriteGroupNode(writer, "Dependent1095C", dependent, ignoreKeysForGroup);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    w.Stop();
                    timingData.Add(new EmployeeTimingInfo
                    {
                        EmployeeID = employeeID,
                        StateCount = (stateCount),
                        LocalCount = (localCount),
                        TotalEmployeeWriteTime = w.Elapsed,
                        TotalStateWriteTime = stateTimer.Elapsed,
                        TotalLocalWriteTime = localTimer.Elapsed
                    });
                    w.ToString();
                }
                writer.WriteEndElement();
            }
            if (dataProvider.Vendors(companyID).Any())
            {
                writer.WriteStartElement("Vendors");
                // Vendor value elements are not filtered by the catalogue: every key except
                // CompanyID and VendorID is written.
                var excludeVendorColumns = new List<string> { "CompanyID", "VendorID" };
                var excludeForm1099MiscColumns = new List<string> { };
                foreach (var vendor in dataProvider.Vendors(companyID))
                {
                    writer.WriteStartElement("Vendor");
                    var vendorID = vendor["VendorID"].ToString();
                    writer.WriteAttributeString("VendorID", vendorID);
                    excludeVendorColumns = new List<string> { "CompanyID", "VendorID" };
                    var vendorDict = new Dictionary<string, object>();
                    // vendorColumns collects every key written on the Vendor element, plus the two
                    // IDs. The form elements below skip those keys, so a column present in both
                    // the vendor row and a form row appears only on Vendor.
                    var vendorColumns = new List<string> { "CompanyID", "VendorID" };
                    foreach (var k in vendor.Keys)
                    {
                        if (!excludeVendorColumns.Contains(k))
                        {
                            vendorColumns.Add(k);
                            WriteValueNode(writer, k, vendor);
                        }
                    }
                    // Each form query returns rows for the whole company and runs once per vendor,
                    // keeping only the rows with this VendorID; a vendor can get several elements
                    // of the same form.
                    foreach (var v1099misc in dataProvider.Vendor1099Miscs(companyID, null))
                    {
                        if (v1099misc["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1099Misc");
                        // For this form and the others up to FormW2G, State is written as an
                        // attribute and kept out of the value elements. The row must contain a
                        // State key, or the indexer throws KeyNotFoundException; a null or empty
                        // State is written as an empty attribute.
                        excludeForm1099MiscColumns = new List<string> { "State" };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(v1099misc[key]));
                        }
                        // The remaining keys become value elements. val is already formatted, so a
                        // null or empty value writes nothing.
                        foreach (var k in v1099misc.Keys)
                        {
                            var val = GetFormattedString(v1099misc[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }
                    foreach (var form1099div in dataProvider.Vendor1099Divs(companyID, null))
                    {
                        if (form1099div["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1099Div");
                        excludeForm1099MiscColumns = new List<string> { "State" };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(form1099div[key]));
                        }
                        foreach (var k in form1099div.Keys)
                        {
                            var val = GetFormattedString(form1099div[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }

                    foreach (var form1099int in dataProvider.Vendor1099Ints(companyID, null))
                    {
                        if (form1099int["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1099Int");
                        excludeForm1099MiscColumns = new List<string> { "State" };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(form1099int[key]));
                        }
                        foreach (var k in form1099int.Keys)
                        {
                            var val = GetFormattedString(form1099int[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }

                    foreach (var form1099oid in dataProvider.Vendor1099Oids(companyID, null))
                    {
                        if (form1099oid["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1099Oid");
                        excludeForm1099MiscColumns = new List<string> { "State" };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(form1099oid[key]));
                        }
                        foreach (var k in form1099oid.Keys)
                        {
                            var val = GetFormattedString(form1099oid[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }

                    foreach (var form1099patr in dataProvider.Vendor1099Patrs(companyID, null))
                    {
                        if (form1099patr["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1099Patr");
                        excludeForm1099MiscColumns = new List<string> { "State" };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(form1099patr[key]));
                        }
                        foreach (var k in form1099patr.Keys)
                        {
                            var val = GetFormattedString(form1099patr[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }

                    foreach (var form1099k in dataProvider.Vendor1099Ks(companyID, null))
                    {
                        if (form1099k["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1099K");
                        excludeForm1099MiscColumns = new List<string> { "State" };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(form1099k[key]));
                        }
                        foreach (var k in form1099k.Keys)
                        {
                            var val = GetFormattedString(form1099k[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }

                    foreach (var form1099r in dataProvider.Vendor1099Rs(companyID, null))
                    {
                        if (form1099r["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1099R");
                        excludeForm1099MiscColumns = new List<string> { "State" };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(form1099r[key]));
                        }
                        foreach (var k in form1099r.Keys)
                        {
                            var val = GetFormattedString(form1099r[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }
                    foreach (var form1099b in dataProvider.Vendor1099Bs(companyID, null))
                    {
                        if (form1099b["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1099B");
                        excludeForm1099MiscColumns = new List<string> { "State" };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(form1099b[key]));
                        }
                        foreach (var k in form1099b.Keys)
                        {
                            var val = GetFormattedString(form1099b[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }
                    foreach (var formW2g in dataProvider.VendorW2Gs(companyID, null))
                    {
                        if (formW2g["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("FormW2G");
                        excludeForm1099MiscColumns = new List<string> { "State" };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(formW2g[key]));
                        }
                        foreach (var k in formW2g.Keys)
                        {
                            var val = GetFormattedString(formW2g[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }
                    // Vendor1099Ss and the 1098 queries take only the company ID.
                    foreach (var form1099s in dataProvider.Vendor1099Ss(companyID))
                    {
                        if (form1099s["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1099S");
                        // For Form1099S and the 1098 forms the attribute list is empty, so no
                        // State attribute is written. A State key, if present and not on the
                        // vendor, becomes an ordinary value element.
                        excludeForm1099MiscColumns = new List<string> { };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(form1099s[key]));
                        }
                        foreach (var k in form1099s.Keys)
                        {
                            var val = GetFormattedString(form1099s[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }

                    foreach (var f1098 in dataProvider.Vendor1098s(companyID))
                    {
                        if (f1098["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1098");
                        excludeForm1099MiscColumns = new List<string> { };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(f1098[key]));
                        }
                        foreach (var k in f1098.Keys)
                        {
                            var val = GetFormattedString(f1098[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }

                    foreach (var f1098c in dataProvider.Vendor1098Cs(companyID))
                    {
                        if (f1098c["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1098C");
                        excludeForm1099MiscColumns = new List<string> { };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(f1098c[key]));
                        }
                        foreach (var k in f1098c.Keys)
                        {
                            var val = GetFormattedString(f1098c[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }

                    foreach (var f1098e in dataProvider.Vendor1098Es(companyID))
                    {
                        if (f1098e["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1098E");
                        excludeForm1099MiscColumns = new List<string> { };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(f1098e[key]));
                        }
                        foreach (var k in f1098e.Keys)
                        {
                            var val = GetFormattedString(f1098e[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }

                    foreach (var f1098t in dataProvider.Vendor1098Ts(companyID))
                    {
                        if (f1098t["VendorID"].ToString() != vendorID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("Form1098T");
                        excludeForm1099MiscColumns = new List<string> { };
                        foreach (var key in excludeForm1099MiscColumns)
                        {
                            writer.WriteAttributeString(key, GetFormattedString(f1098t[key]));
                        }
                        foreach (var k in f1098t.Keys)
                        {
                            var val = GetFormattedString(f1098t[k]);
                            if (!excludeForm1099MiscColumns.Contains(k) && (vendorColumns == null || !vendorColumns.Contains(k)))
                            {
                                WriteValueNode(writer, k, val);
                            }
                        }
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            // Recipients follow the vendor pattern: every key except CompanyID and RecipientID is
            // written on the Recipient element and recorded in recipientColumns. Slip rows from
            // the T4, T4A and T5 queries are matched by RecipientID.
            if (dataProvider.Recipients(companyID).Any())
            {
                writer.WriteStartElement("Recipients");
                var excludeRecipientColumns = new List<string> {"CompanyID", "RecipientID"};
                foreach (var recipient in dataProvider.Recipients(companyID))
                {
                    writer.WriteStartElement("Recipient");
                    var recipientID = recipient["RecipientID"].ToString();
                    writer.WriteAttributeString("RecipientID", recipientID);
                    excludeRecipientColumns = new List<string> { "CompanyID", "RecipientID" };
                    var recipientColumns = new List<string> { "CompanyID", "RecipientID" };
                    foreach (var k in recipient.Keys)
                    {
                        if (!excludeRecipientColumns.Contains(k))
                        {
                            recipientColumns.Add(k);
                            WriteValueNode(writer, k, recipient);
                        }
                    }
                    foreach (var recipientT4 in dataProvider.RecipientT4s(companyID))
                    {
                        if (recipientT4["RecipientID"].ToString() != recipientID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("CanadaT4");
                        // SlipNumber becomes an attribute of the slip element. Attributes must
                        // come before child elements, so SlipNumber has to precede any written
                        // value key in the row's key order.
                        var colsForNode = new List<string> { "SlipNumber" };
                        var amounts = new Dictionary<string, string>();
                        foreach (var k in recipientT4.Keys)
                        {
                            var valStr = GetFormattedString(recipientT4[k]);
                            if (colsForNode.Contains(k))
                            {
                                writer.WriteAttributeString(k, valStr);
                                continue;
                            }
                            //exclude both the info amounts and the columns that are on the recipient node
                            if (recipientColumns.Contains(k))
                            {
                                continue;
                            }
                            //Info Amounts have their own structure
                            if (k.StartsWith("InfoAmountT4"))
                            {
                                // The text after the prefix is the code: a key "InfoAmountT4XY"
                                // holding 80m gives Code "XY" and Value "80.00". Values that
                                // format to null are dropped.
                                var code = k.Substring("InfoAmountT4".Length);
                                var val = GetFormattedString(recipientT4[k]);
                                if (val != null)
                                {
                                    amounts.Add(code, val);
                                }
                                continue;
                            }
                            if (valStr != null)
                            {
                                WriteValueNode(writer, k, recipientT4);
                            }
                        }
                        // OtherInformationT4 comes after the slip's other value elements and is
                        // written even when no info amount has a value, in which case it stays
                        // empty.
                        writer.WriteStartElement("OtherInformationT4");
                        foreach (var key in amounts.Keys)
                        {
                            writer.WriteStartElement("InfoAmountT4");
                            writer.WriteAttributeString("Code", key);
                            writer.WriteAttributeString("Value", amounts[key]);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                    foreach (var recipientT4A in dataProvider.RecipientT4As(companyID))
                    {
                        if (recipientT4A["RecipientID"].ToString() != recipientID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("CanadaT4A");
                        var colsForNode = new List<string> { "SlipNumber" };
                        var amounts = new Dictionary<string, string>();
                        foreach (var k in recipientT4A.Keys)
                        {
                            var valStr = GetFormattedString(recipientT4A[k]);
                            if (colsForNode.Contains(k))
                            {
                                writer.WriteAttributeString(k, valStr);
                                continue;
                            }
                            //exclude both the info amounts and the columns that are on the recipient node
                            if (recipientColumns.Contains(k))
                            {
                                continue;
                            }
                            //Info Amounts have their own structure
                            if (k.StartsWith("InfoAmountT4A"))
                            {
                                // The T4A prefix is matched the same way, giving InfoAmountT4A
                                // entries under OtherInformationT4A.
                                var code = k.Substring("InfoAmountT4A".Length);
                                var val = GetFormattedString(recipientT4A[k]);
                                if (val != null)
                                {
                                    amounts.Add(code, val);
                                }
                                continue;
                            }
                            if (valStr != null)
                            {
                                WriteValueNode(writer, k, recipientT4A);
                            }
                        }
                        writer.WriteStartElement("OtherInformationT4A");
                        foreach (var key in amounts.Keys)
                        {
                            writer.WriteStartElement("InfoAmountT4A");
                            writer.WriteAttributeString("Code", key);
                            writer.WriteAttributeString("Value", amounts[key]);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                    foreach (var recipientT5 in dataProvider.RecipientT5s(companyID))
                    {
                        if (recipientT5["RecipientID"].ToString() != recipientID)
                        {
                            continue;
                        }
                        writer.WriteStartElement("CanadaT5");
                        var colsForNode = new List<string> { "SlipNumber" };
                        var amounts = new Dictionary<string, string>();
                        foreach (var k in recipientT5.Keys)
                        {
                            var valStr = GetFormattedString(recipientT5[k]);
                            if (colsForNode.Contains(k))
                            {
                                writer.WriteAttributeString(k, valStr);
                                continue;
                            }
                            //exclude both the info amounts and the columns that are on the recipient node
                            if (recipientColumns.Contains(k))
                            {
                                continue;
                            }
                            //Info Amounts have their own structure
                            if (k.StartsWith("InfoAmountT5"))
                            {
                                // The T5 prefix is matched the same way, giving InfoAmountT5
                                // entries under OtherInformationT5.
                                var code = k.Substring("InfoAmountT5".Length);
                                var val = GetFormattedString(recipientT5[k]);
                                if (val != null)
                                {
                                    amounts.Add(code, val);
                                }
                                continue;
                            }
                            if (valStr != null)
                            {
                                WriteValueNode(writer, k, recipientT5);
                            }
                        }
                        writer.WriteStartElement("OtherInformationT5");
                        foreach (var key in amounts.Keys)
                        {
                            writer.WriteStartElement("InfoAmountT5");
                            writer.WriteAttributeString("Code", key);
                            writer.WriteAttributeString("Value", amounts[key]);
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            // Closes the Company element opened at the start of the method.
            writer.WriteEndElement();
        }

        /// <summary>
        /// Renames, in place, the keys listed in companyConversionMapping. The key list is copied
        /// with ToList because removing entries while enumerating the live Keys collection throws
        /// InvalidOperationException. If the target key already exists, the source's value
        /// overwrites it.
        /// </summary>
        private static void ConvertCompanyFields(Dictionary<string, object> data)
        {
            foreach (var k in data.Keys.ToList())
            {
                if (companyConversionMapping.ContainsKey(k))
                {
                    data[companyConversionMapping[k]] = data[k];
                    data.Remove(k);
                }
            }
        }

        /// <summary>
        /// Maps source key names to the names used in the output; ConvertCompanyFields turns
        /// CountryCode into cCountryCode on company rows.
        /// </summary>
        private static Dictionary<string, string> companyConversionMapping = new Dictionary<string, string>()
        {
            {"CountryCode", "cCountryCode"}
        };

        /// <summary>
        /// Backing field for AllDataProviderFields; stays null until the first read.
        /// </summary>
        private static DataProviderField[] _allDataProviderFields = null;

        class EmployeeTimingInfo
        {
            public string EmployeeID { get; set; }
            public int StateCount { get; set; }
            public int LocalCount { get; set; }
            public TimeSpan TotalEmployeeWriteTime { get; set; }
            public TimeSpan TotalStateWriteTime { get; set; }
            public TimeSpan TotalLocalWriteTime { get; set; }

            public override string ToString()
            {
                return string.Format("e:{0} s:{1} l:{2} et:{3} st:{4} lt:{5}", EmployeeID, StateCount, LocalCount, TotalEmployeeWriteTime, TotalStateWriteTime, TotalLocalWriteTime);
            }
        }

        private static string[] EmployeeFederalColumns { get { return new[] {"FederalWages", "FederalTaxWithheld", "SocialSecurityWages", "SocialSecurityTaxWithheld", "MedicareWages", "MedicareTaxWithheld", "SocialSecurityTips", "AllocatedTips", "DependentCareBenefits", "NonQualifiedPlan457", "NonQualifiedPlanNot457", "StatutoryEmployeeIndicator", "RetirementPlanIndicator", "ThirdPartySickPayIndicator"}; } }

        private static void WriteNodesWithData(XmlTextWriter writer, Dictionary<string, object> data, string nodeName, List<string> keys, string[] onlyIncludeIfColumns = null, List<string> excludeColumns = null, List<string> onlyIfColumnContains = null,
            List<KeyValuePair<string, object>> additionalInfo = null)
        {
            var shouldInclude = false;
            if (onlyIncludeIfColumns == null)
            {
                shouldInclude = true;
            }
            else
            {
                foreach (var item in onlyIncludeIfColumns)
                {
                    if (data.ContainsKey(item) && GetFormattedString(data[item]) != null)
                    {
                        shouldInclude = true;
                        break;
                    }
                }
            }
            if (shouldInclude)
            {
                writer.WriteStartElement(nodeName);
                foreach (var key in keys)
                {
                    if (key == "CompanyID")
                    {
                        continue;
                    }
                    WriteAttribute(writer, key, data);
                }
                foreach (var k in data.Keys)
                {
                    if (!keys.Contains(k))
                    {
                        if (excludeColumns == null || excludeColumns.Contains(k) == false)
                        {
                            if (onlyIfColumnContains == null)
                            {
                                WriteValueNode(writer, k, data);
                            }
                            else
                            {
                                foreach (var item in onlyIfColumnContains)
                                {
                                    if (!k.Contains(item))
                                    {
                                        continue;
                                    }
                                    WriteValueNode(writer, k, data);
                                    break;
                                }
                            }
                        }
                    }
                }
                if (additionalInfo != null)
                {
                    foreach (var item in additionalInfo)
                    {
                        WriteValueNode(writer, item.Key, item.Value);
                    }
                }
                writer.WriteEndElement();
            }
        }
    }
}
