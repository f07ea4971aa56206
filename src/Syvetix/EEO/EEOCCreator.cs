/*
 * Turns an EEO input XML document into a fixed-width survey text file, a totals.xml of
 * company-wide counts and a tot.tmp summary built from that XML. Build drives the run.
 * FillEEOStateFromXML parses the input into an EEOState and the shared mainCompanyLocation.
 * CreateEEOFile filters and checks employees and writes one record per location through
 * WriteRecord. ConvertTotals then reads back the totals.xml that CreateEEOFile just wrote, so that
 * order must hold. The es and fiToBuild fields carry state between these steps. Data problems are
 * appended to log.tmp and counted in fiToBuild.ErrorCount rather than stopping the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;
using System.Windows.Forms;
using System.IO;

namespace Syvetix.EEO
{
    /// <summary>
    /// Creator for filings whose TaxType is "EEO"; one Build call fills the instance fields below
    /// and the later steps read them, so an instance should run one Build at a time.
    /// </summary>
    public class EEOCCreator : ICreator
    {
        /// <summary>
        /// Kept from the Build argument.
        /// </summary>
        private FilingInfoDelegate callback;
        /// <summary>
        /// Parsed state for the current Build; WriteRecord and GetEmployeeCount read this field
        /// instead of taking it as a parameter.
        /// </summary>
        private EEOState es;
        /// <summary>
        /// Single-site location assembled from the company-level address, name, phone and
        /// unit-number nodes; it only becomes part of the output when the filer is not multi-site.
        /// </summary>
        private LocationInformation mainCompanyLocation = new LocationInformation("PRIMARY");

        /// <summary>
        /// Current filing, used for its output directory and error counter by every method that
        /// writes to log.tmp.
        /// </summary>
        FilingInfo fiToBuild;

        #region ICreator Members

        /// <summary>
        /// Exact, case-sensitive match, so "eeo" or "EEO " is not claimed.
        /// </summary>
        public bool ClaimResponsibility(FilingInfo fiToBuild)
        {
            return fiToBuild.TaxType == "EEO";
        }

        /// <summary>
        /// OutputFile is set to null first and gets the text file path only after parsing succeeds,
        /// so a parse failure leaves it null.
        /// </summary>
        public void Build(FilingInfo fiToBuild, FilingInfoDelegate callback, out string OutputFile)
        {

            this.fiToBuild = fiToBuild;
            this.callback = callback;
            OutputFile = null;
            try
            {
                // Must run before CreateEEOFile, which reads the es field through WriteRecord and
                // GetEmployeeCount.
                es = FillEEOStateFromXML(fiToBuild.InputXML);
                //fiToBuild.ActualCompanyName could end in a period.  If it does, remove this and get a proper file name.
                string ActualCompanyName = fiToBuild.ActualCompanyName.Trim().EndsWith(".") ? fiToBuild.ActualCompanyName.Trim().Remove(fiToBuild.ActualCompanyName.Trim().LastIndexOf('.')) : fiToBuild.ActualCompanyName.Trim();
                // For example "Acme Inc." becomes "Acme Inc" above, giving "<OutputDirectory>\EEO
                // Survey for Acme Inc.txt" after GetFileSafeName.
                string outputfile = fiToBuild.OutputDirectory + "\\" + "EEO Survey for " + FileUtils.GetFileSafeName(ActualCompanyName) + ".txt";
                OutputFile = outputfile;
                CreateEEOFile(outputfile, es);
                // Reads the totals.xml that CreateEEOFile writes into this same directory, so it
                // cannot run first.
                ConvertTotals(fiToBuild.OutputDirectory);
            }
            catch (UserFriendlyException uf)
            {
                // A missing required value such as the contact name ends the run here, with the
                // partly written text file left on disk and the problem added to log.tmp.
                fiToBuild.ErrorCount++;
                using (StreamWriter sw = new StreamWriter(fiToBuild.OutputDirectory + "\\log.tmp", true))
                {
                    // Log entries use three lines: a "~" header naming the subject, an "Error~~"
                    // message line and a closing line; the other error writers in this class use
                    // the same shape.
                    sw.WriteLine("~General Error");
                    sw.WriteLine("Error~~" + uf.Message);
                    sw.WriteLine("You could find this information in your file.");
                }
            }
            catch (Exception ex)
            {
                // Any other exception is logged and rethrown unchanged to the caller.
                Logger.WriteToLog("Error while making EEO File totals", ex);
                throw;
            }
        }

        #region Fill EEO Data structures

        /// <summary>
        /// Element order matters in the input: worksite nodes are only collected once
        /// CompanyEEOInfo has set MultiSiteEmployer, so a Worksites node that comes before it is
        /// skipped.
        /// </summary>
        private EEOState FillEEOStateFromXML(string inputXML)
        {
            try
            {
                EEOState result = new EEOState();
                result.CompanyInformation = new TypicaCompany();
                result.MultiLocations = new Dictionary<string, LocationInformation>();

                XmlDocument xmlDoc = new XmlDocument();
                // With the resolver cleared, external DTDs and entities are not fetched while
                // loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(inputXML);
                XmlNode NewDataSet = null;
                foreach (XmlNode tnode in xmlDoc.ChildNodes)
                {
                    if (tnode.Name == "NewDataSet")
                    {
                        NewDataSet = tnode;
                        break;
                    }
                }
                
                // Only the first child of NewDataSet is read; if no NewDataSet element exists,
                // NewDataSet stays null and this line throws.
                XmlNode Data = NewDataSet.FirstChild;
                
                foreach (XmlNode tnode in Data)
                {
                    if (tnode.NodeType == XmlNodeType.Element)
                    {
                        if (tnode.Name == "Employees")
                        {
                            result.CompanyInformation.IncludedEmployees = GetEmployeeInformation(tnode);
                        }
                        if (tnode.Name == "CompanyEEOInfo")
                        {
                            FillEEOInformation(result, tnode);
                        }
                        // Both node names are accepted: "Worksites" wraps several worksite
                        // elements, while "CompanyMultiWorksiteInfo" is itself one worksite.
                        if ((tnode.Name == "CompanyMultiWorksiteInfo" || tnode.Name == "Worksites") && result.MultiSiteEmployer && tnode.HasChildNodes)
                        {
                            if (tnode.Name == "Worksites")
                            {
                                foreach (XmlNode childNode in tnode)
                                {
                                    LocationInformation ltemp = GetLocationInformation(childNode);
                                    // Dictionary.Add throws on a repeated worksite ID, so
                                    // duplicate IDs (compared after upper-casing) stop parsing.
                                    result.MultiLocations.Add(ltemp.LocationID, ltemp);
                                }
                            }
                            else
                            {
                                LocationInformation ltemp = GetLocationInformation(tnode);
                                result.MultiLocations.Add(ltemp.LocationID, ltemp);
                            }
                        }
                        // The company-level fields are copied into both the company record and
                        // mainCompanyLocation in one assignment, so the single-site location
                        // mirrors the company address.
                        switch(tnode.Name)
                        {
                            case "CompanyID":
                                // Every company-level field reads a "Value" attribute; a node
                                // without one throws a NullReferenceException.
                                result.CompanyInformation.CompanyID = tnode.Attributes["Value"].Value;
                                mainCompanyLocation.LocationID = "PRIMARY";
                                break;
                            case "cAddress1":
                                mainCompanyLocation.Address1 = result.CompanyInformation.Address1 = tnode.Attributes["Value"].Value;
                                break;
                            case "cAddress2":
                                mainCompanyLocation.Address2 = result.CompanyInformation.Address2 = tnode.Attributes["Value"].Value;
                                break;
                            case "cCity":
                                mainCompanyLocation.City = result.CompanyInformation.City = tnode.Attributes["Value"].Value;
                                break;
                            case "CompanyName":
                                result.CompanyInformation.CompanyName = tnode.Attributes["Value"].Value;
                                mainCompanyLocation.EstablishmentName = result.CompanyInformation.CompanyName;
                                break;
                            case "cCountyCode":
                                mainCompanyLocation.County = result.CompanyInformation.County = tnode.Attributes["Value"].Value;
                                break;
                            case "EIN":
                                result.CompanyInformation.EIN = tnode.Attributes["Value"].Value;
                                break;
                            case "Contact":
                                foreach (XmlNode contactNode in tnode.ChildNodes)
                                {
                                    switch (contactNode.Name)
                                    {
                                        case "ContactName":
                                            result.CompanyInformation.Contact = contactNode.Attributes["Value"].Value;
                                            break;
                                        case "ContactTitle":
                                            result.CompanyInformation.ContactTitle = contactNode.Attributes["Value"].Value;
                                            break;
                                        case "ContactEmail":
                                            result.CompanyInformation.Email = contactNode.Attributes["Value"].Value;
                                            break;
                                        case "ContactFax":
                                            result.CompanyInformation.Fax = contactNode.Attributes["Value"].Value;
                                            break;
                                        case "ContactPhone":
                                            mainCompanyLocation.Phone = result.CompanyInformation.Phone = contactNode.Attributes["Value"].Value;
                                            break;
                                    }
                                }
                                break;
                            case "cState":
                                mainCompanyLocation.State = result.CompanyInformation.State = tnode.Attributes["Value"].Value;
                                break;
                            case "cZip":
                                mainCompanyLocation.Zip = result.CompanyInformation.Zip = tnode.Attributes["Value"].Value;
                                break;
                        }
                    }
                }
                // Single-site filers discard any worksites and report only the company address
                // under the fixed key "PRIMARY".
                if (!result.MultiSiteEmployer)
                {
                    result.MultiLocations = new Dictionary<string, LocationInformation>();
                    result.MultiLocations.Add("PRIMARY", mainCompanyLocation);
                }
                else
                {
                    LocationInformation li = null;
                    // The chosen primary worksite is re-keyed as "PRIMARY" while
                    // es.PrimaryLocation keeps the original ID; GetEmployeeCount bridges the two
                    // so employees tagged with that ID still count toward the PRIMARY record.
                    if (result.MultiLocations.ContainsKey(result.PrimaryLocation))
                    {
                        li = result.MultiLocations[result.PrimaryLocation];
                        result.MultiLocations.Remove(li.LocationID);
                        li.LocationID = "PRIMARY";
                    }
                    else if (result.MultiLocations.Count > 0)
                    {
                        // With no ID match, whichever worksite the dictionary enumerates first
                        // becomes the primary one.
                        foreach (LocationInformation templi in result.MultiLocations.Values)
                        {
                            li = templi;
                            break;
                        }
                        result.MultiLocations.Remove(li.LocationID);
                        li.LocationID = "PRIMARY";
                    }
                    // li stays null only when no worksites were read, and then no PRIMARY entry
                    // exists.
                    if(li != null)
                        result.MultiLocations.Add(li.LocationID, li);
                }
                return result;
            }
            catch (Exception)
            {               
                throw;
            }

        }

        /// <summary>
        /// Fills the filing-level answers from CompanyEEOInfo. Boolean.Parse accepts only "True" or
        /// "False" in any case and throws FormatException on anything else.
        /// </summary>
        private void FillEEOInformation(EEOState es, XmlNode CompanyEEONode)
        {
            foreach (XmlNode tnode in CompanyEEONode)
            {
                switch (tnode.Name)
                {
                    // Both unit-number node names write the same field, so whichever comes later
                    // in the document wins.
                    case "EEOMainUnitNumber":
                        mainCompanyLocation.UnitNumber = tnode.Attributes["Value"].Value;
                        break;
                    case "EEOUnitNumber":
                        mainCompanyLocation.UnitNumber = tnode.Attributes["Value"].Value;
                        break;
                    case "EEOEndDate":
                        MathUtils.TryDate(tnode.Attributes["Value"].Value, out es.EEOEnd);
                        break;
                    case "EEOStartDate":
                        MathUtils.TryDate(tnode.Attributes["Value"].Value, out es.EEOStart);
                        break;
                    case "EEOSingleFilerIndicator":
                        // The input flags a single filer, so the multi-site flag is its negation:
                        // "True" makes MultiSiteEmployer false.
                        es.MultiSiteEmployer = !Boolean.Parse(tnode.Attributes["Value"].Value);
                        break;
                    case "EEOPrimaryLocationID":
                        // Upper-cased to match the upper-cased worksite IDs and employee
                        // LocationIDs it is compared with.
                        es.PrimaryLocation = tnode.Attributes["Value"].Value.ToUpper();
                        break;
                    case "EEO11A":
                        es.q11a = Boolean.Parse(tnode.Attributes["Value"].Value);
                        break;
                    case "EEO11B":
                        es.q11b = Boolean.Parse(tnode.Attributes["Value"].Value);
                        break;
                    case "EEO11C":
                        es.q11c = Boolean.Parse(tnode.Attributes["Value"].Value);
                        break;
                    case "EEOCompanyNumber":
                        es.CompanyNumber = tnode.Attributes["Value"].Value;
                        break;
                    case "NAICS":
                        es.NAICS = tnode.Attributes["Value"].Value;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Builds one employee per child node of Employees, each marked Include. An employee
        /// without an EmployeeID attribute throws.
        /// </summary>
        private List<TypicaEmployee> GetEmployeeInformation(XmlNode EmployeesNode)
        {
            List<TypicaEmployee> result = new List<TypicaEmployee>();
            foreach (XmlNode tnode in EmployeesNode.ChildNodes)
            {
                TypicaEmployee te = new TypicaEmployee();
                te.EmployeeID = tnode.Attributes["EmployeeID"].Value;
                te.Include = true;
                // One temporary is shared by all four date fields; each date is copied out right
                // after its TryDate call.
                DateTime tempdt = DateTime.MinValue;
                foreach (XmlNode temploye in tnode.ChildNodes)
                {
                    switch (temploye.Name)
                    {
                        case "eAddress1":
                            te.Address1 = temploye.Attributes["Value"].Value;
                            break;
                        case "eAddress2":
                            te.Address2 = temploye.Attributes["Value"].Value;
                            break;
                        case "BirthDate":
                            MathUtils.TryDate(temploye.Attributes["Value"].Value, out tempdt);
                            te.BirthDate = tempdt;
                            break;
                        case "eCity":
                            te.City = temploye.Attributes["Value"].Value;
                            break;
                        case "Ethnicity":
                            // Enum.Parse throws on a value that names no EthnicOrigin member,
                            // which aborts the whole parse.
                            te.Ethnicity = (EthnicOrigin)Enum.Parse(typeof(EthnicOrigin), temploye.Attributes["Value"].Value);
                            break;
                        case "FirstName":
                            te.FirstName = temploye.Attributes["Value"].Value;
                            break;
                        case "Gender":
                            // Only a leading "M" gives Male; any other value, including an empty
                            // string, gives Female.
                            te.Gender = (temploye.Attributes["Value"].Value.StartsWith("M") ? Gender.Male : Gender.Female);
                            break;
                        case "HireDate":
                            MathUtils.TryDate(temploye.Attributes["Value"].Value, out tempdt);
                            te.HireDate = tempdt;
                            break;
                        case "eHomePhone":
                            te.HomePhone = temploye.Attributes["Value"].Value;
                            break;
                        case "JobClass":
                            te.JobClass = (JobClassification)Enum.Parse(typeof(JobClassification), temploye.Attributes["Value"].Value);
                            break;
                        case "LastName":
                            te.LastName = temploye.Attributes["Value"].Value;
                            break;
                        case "LocationID":
                            // Upper-cased so it compares equal to worksite keys and
                            // es.PrimaryLocation.
                            te.LocationID = temploye.Attributes["Value"].Value.ToUpper();
                            break;
                        case "MaritalStatus":
                            // Likewise, only a leading "S" gives Single and anything else gives
                            // Married.
                            te.MaritalStatus = (temploye.Attributes["Value"].Value.StartsWith("S") ? MaritalStatus.Single : MaritalStatus.Married);
                            break;
                        case "MiddleName":
                            te.MiddleName = temploye.Attributes["Value"].Value;
                            break;
                        case "RehireDate":
                            MathUtils.TryDate(temploye.Attributes["Value"].Value, out tempdt);
                            te.RehireDate = tempdt;
                            break;
                        case "SSN":
                            te.SSN = temploye.Attributes["Value"].Value;
                            break;
                        case "eState":
                            te.State = temploye.Attributes["Value"].Value;
                            break;
                        case "TerminationDate":
                            MathUtils.TryDate(temploye.Attributes["Value"].Value, out tempdt);
                            te.TerminationDate = tempdt;
                            break;
                        case "eWorkPhone":
                            te.WorkPhone = temploye.Attributes["Value"].Value;
                            break;
                        case "eZip":
                            te.Zip = temploye.Attributes["Value"].Value;
                            break;
                        case "eZipExtension":
                            te.ZipExtension = temploye.Attributes["Value"].Value;
                            break;

                    }
                }
                result.Add(te);
            }
            return result;
        }

        /// <summary>
        /// Builds one worksite from its child nodes, keyed by the upper-cased WorksiteID attribute.
        /// </summary>
        private LocationInformation GetLocationInformation(XmlNode worksite)
        {
            //attribute contains ID...
            LocationInformation li = new LocationInformation(worksite.Attributes["WorksiteID"].Value.ToUpper());
            foreach (XmlNode tnode in worksite)
            {
                switch (tnode.Name)
                {
                    case "wAddress":
                        li.Address1 = tnode.Attributes["Value"].Value;
                        break;
                    case "wAddress2":
                        li.Address2 = tnode.Attributes["Value"].Value;
                        break;
                    case "wCity":
                        li.City = tnode.Attributes["Value"].Value;
                        break;
                    case "wCounty":
                        li.County = tnode.Attributes["Value"].Value;
                        break;
                    case "wCompanyName":
                        li.EstablishmentName = tnode.Attributes["Value"].Value;
                        break;
                    case "wFirstTime":
                        // Once FirstTime is true, a later false value cannot reset it, so either
                        // of the two first-time node names being true is enough.
                        li.FirstTime = (li.FirstTime ? true : Boolean.Parse(tnode.Attributes["Value"].Value));
                        break;
                    case "EEOFirstTimeIndicator":
                        li.FirstTime = (li.FirstTime ? true : Boolean.Parse(tnode.Attributes["Value"].Value));
                        break;
                    case "wPhone":
                        li.Phone = tnode.Attributes["Value"].Value;
                        break;
                    case "wState":
                        li.State = tnode.Attributes["Value"].Value;
                        break;
                    case "EEOUnitNumber":
                        li.UnitNumber = tnode.Attributes["Value"].Value;
                        break;
                    case "wZip":
                        li.Zip = tnode.Attributes["Value"].Value;
                        break;
                }
            }
            return li;
        }

        #endregion
        #region Create Actual EEO file
        /// <summary>
        /// Works in three phases on the shared es: drop employees outside the reporting period, log
        /// invalid employees without removing them, then write the text records and totals.xml.
        /// </summary>
        private void CreateEEOFile(string fname, EEOState es)
        {
            #region check
            //RETIRED EMPLOYEES not appearing in report start
            List<TypicaEmployee> TypicaEmployeesToDelete = new List<TypicaEmployee>();
            // Hired after the period end, or terminated before its start, means out of scope;
            // termination dates on or before 1920-01-01 are treated as no termination at all.
            foreach (TypicaEmployee te in es.CompanyInformation.IncludedEmployees)
            {
                if (te.HireDate > es.EEOEnd)
                    TypicaEmployeesToDelete.Add(te);
                if (te.TerminationDate > new DateTime(1920, 1, 1) && te.TerminationDate < es.EEOStart)
                    TypicaEmployeesToDelete.Add(te);
            }
            // Removal happens after the loop because a list cannot change while it is being
            // enumerated; an employee queued twice just makes the second Remove find nothing.
            foreach (TypicaEmployee deleteme in TypicaEmployeesToDelete)
                es.CompanyInformation.IncludedEmployees.Remove(deleteme);
            //RETIRED EMPLOYEES not appearing in report end

            //Check to make certain all employees are valid for the report
            foreach (TypicaEmployee checkme in es.CompanyInformation.IncludedEmployees)
            {
                //for ethnicity, check for other, as it is not a valid ethnicity.
                if (checkme.Ethnicity == EthnicOrigin.Other)
                {
                    // The employee is logged but still counted, so the file is produced alongside
                    // the error entry.
                    fiToBuild.ErrorCount++;
                    using (StreamWriter sw = new StreamWriter(fiToBuild.OutputDirectory + "\\log.tmp", true))
                    {
                        sw.WriteLine("~Employee[ID:" + checkme.EmployeeID + ",]");
                        sw.WriteLine("Error~~" + checkme.FirstAndLastName + " has an Ethnic Origin of 'N/A' specified within Dynamics.  For this report, all included employees must have valid Ethnicities.  Please update the Ethnic Origin field found in the Additional Information of the employee card and re-run this report.");
                        sw.WriteLine("You could find this information in your file.");
                    }
                }
                //for location... if this is a multi-site employer and the employee doesn't have their location id and it isn't the 'PRIMARY' location, then there is a problem
                if (es.MultiSiteEmployer)
                {
                    //the key for this is keyed with Primary locationID noted as PRIMARY.
                    if (checkme.LocationID != es.PrimaryLocation)
                    {
                        // Employees whose LocationID equals the original primary ID pass the check
                        // above even though that key was renamed "PRIMARY".
                        if (checkme.LocationID == null || !es.MultiLocations.ContainsKey(checkme.LocationID))
                        {
                            fiToBuild.ErrorCount++;
                            using (StreamWriter sw = new StreamWriter(fiToBuild.OutputDirectory + "\\log.tmp", true))
                            {
                                sw.WriteLine("~Employee[ID:" + checkme.EmployeeID + ",]");
                                sw.WriteLine("Error~~" + checkme.FirstAndLastName + " does not have a valid location specified within Dynamics.  For this report, all included employees must have valid locations.  Please update the employee card and re-run this report.");
                                sw.WriteLine("You could find this information in your file.");
                            }
                        }
                    }
                }
            }

            #endregion
            // The text file is recreated on every run.
            using (StreamWriter sw = new StreamWriter(fname))
            {
                sw.AutoFlush = true;

                //overall plan with multi-sites
                //start with the primary site and hand that to a special writer class that writes all fields.
                if (!es.MultiSiteEmployer)
                {
                    // A single filer produces exactly one record, with status code 1.
                    WriteRecord(sw, 1, es.MultiLocations["PRIMARY"]);
                }
                else
                {
                    /*
                    1 - single filer
                    2 - parent of multi's
                    3 - primary location of multi's
                    4 - if multi 50 or over
                    8 - if multi under 50
                    9 - If first time
                     */
                    LocationInformation li = es.MultiLocations["PRIMARY"];
                    // The parent record (code 2) carries the company name; the primary worksite's
                    // own name is restored right after so its code 3 record below uses it.
                    string name = li.EstablishmentName;
                    li.EstablishmentName = es.CompanyInformation.CompanyName;
                    WriteRecord(sw, 2, li);
                    li.EstablishmentName = name;

                    // The list is a copy of the values, so setting StatusCode and sorting do not
                    // touch the dictionary.
                    List<LocationInformation> lis = new List<LocationInformation>(es.MultiLocations.Values);

                    foreach (LocationInformation templi in lis)
                    {
                        if (templi.LocationID == "PRIMARY")
                            templi.StatusCode = 3;
                        else if (templi.FirstTime)
                            templi.StatusCode = 9;
                        else
                        {
                            //Get total employees at the individual location and check to see if it is 50 or over.

                            int TotalEmployees = GetEmployeeCount(es.CompanyInformation, JobClassification.ClericalOffice, EthnicOrigin.White, Gender.Male, templi.LocationID, true, true, true, false);
                            // The count ignores job, gender and ethnicity but not location, giving
                            // the headcount for that site: 50 gives code 4 and 49 gives code 8.
                            if (TotalEmployees >= 50)
                                templi.StatusCode = 4;
                            else
                                templi.StatusCode = 8;
                        }
                    }
                    // Sorted with LocationInformation's own comparison before writing.
                    lis.Sort();
                    foreach (LocationInformation templi in lis)
                    {
                        // Each site record starts on a new line, so records are separated by line
                        // breaks with none after the last one.
                        sw.WriteLine();
                        WriteRecord(sw, templi.StatusCode, templi);
                    }
                }

                //time to write totals...

                using (FileStream fs = new FileStream(Path.GetDirectoryName(fname) + "\\totals.xml", FileMode.Create))
                {
                    // No XML declaration is written, so the Totals element is the document's first
                    // child, which ConvertTotals checks for.
                    XmlTextWriter xtw = new XmlTextWriter(fs, Encoding.ASCII);
                    xtw.WriteStartElement("Totals");
                    // The loops walk enum values numerically from the first to the last named
                    // member, so they depend on the enum ordering.
                    for (JobClassification ttjob = JobClassification.ExecutiveOrSeniorManagers; ttjob <= JobClassification.UnskilledLaborers; ttjob++)
                    {
                        xtw.WriteStartElement("Job");
                        xtw.WriteElementString("JobTitle", ttjob.ToString());
                        // Its return value is discarded.
                        GetEmployeeCount(es.CompanyInformation, ttjob, EthnicOrigin.Other, Gender.Male, null, false, true, true, true);
                        for (Gender ttg = Gender.Male; ttg <= Gender.Female; ttg++)
                        {
                            for (EthnicOrigin tteto = EthnicOrigin.White; tteto <= EthnicOrigin.AmericanIndian; tteto++)
                            {
                                // Location is ignored, so these are company-wide counts; for
                                // example the element "WhiteMales" holds all white male employees
                                // in this job.
                                int wrtemp = GetEmployeeCount(es.CompanyInformation, ttjob, tteto, ttg, null, false, false, false, true);
                                xtw.WriteElementString(tteto.ToString() + ttg.ToString() + "s", (wrtemp).ToString());
                            }
                        }
                        xtw.WriteEndElement();
                    }
                    fs.Flush();
                    xtw.Close();
                }
            }
        }

        /// <summary>
        /// Writes one fixed-width record with no line break, reading company answers from the es
        /// field. The field order and widths are the record layout, so adding or resizing any field
        /// shifts every later column.
        /// </summary>
        private void WriteRecord(StreamWriter sw, int StatusCode, LocationInformation li)
        {
            //field 1, line 1
            sw.Write(es.CompanyNumber);//1-4, the 4 digit company number
            // Lets pending UI messages run while records are being written.
            Application.DoEvents(); 
            //field 2, line 1
            sw.Write(StatusCode);//5 status code
            //field 3, line 2
            sw.Write(SizeString(li.UnitNumber, 7, "Unit Number", true));//6-12 unit number
            //field 4, line 4
            string writeme = li.EstablishmentName.Replace(".", "").Replace(",", "").ToUpper().Trim();
            // A leading article is moved to the end: "The Acme Co." becomes "THE ACME CO", then
            // "ACME CO THE".
            if (writeme.StartsWith("THE "))
            {
                writeme += " THE";
                writeme = writeme.Substring(4).Trim();
            }
            sw.Write(SizeString(writeme, 35, "Establishment Name for '" + li.EstablishmentName + "'"));//13-47 name
            //5
            sw.Write(SizeString(li.Address1, 34, "Establishment Address for '" + li.EstablishmentName + "'"));//48-81 address
            //6
            sw.Write(SizeString(li.Address2, 25, "Establishment Address 2 for '" + li.EstablishmentName + "'", true));//82-106 address
            //7
            sw.Write(SizeString(li.City, 20, "Establishment City for '" + li.EstablishmentName + "'"));//107-
            //8
            sw.Write(SizeString(li.State, 2, "Establishment State for '" + li.EstablishmentName + "'"));//
            //9
            sw.Write(SizeString(li.Zip, 5, "Establishment Zip for '" + li.EstablishmentName + "'"));//
            //10
            sw.Write((li.FirstTime ? "1" : "2"));
            //11
            sw.Write((es.q11a ? "1" : "2"));
            //12
            sw.Write((es.q11b ? "1" : "2"));
            //13
            sw.Write((es.q11c ? "1" : "2"));
            //14-17, 18-22, 23-24, 25-27
            sw.Write("".PadRight(9, ' '));
            //27-45;
            sw.Write(SizeString(li.County, 18, "County for Establishment '" + li.EstablishmentName + "'"));
            //47-54 start date
            sw.Write(es.EEOStart.ToString("MMddyyyy"));
            //56-62 end date
            sw.Write(es.EEOEnd.ToString("MMddyyyy")); 
            //64-69 NAICS + sub NAICS
            sw.Write(SizeString(es.NAICS, 6, "Company NAICS Code"));
            //Contact Information
            sw.Write(SizeString(es.CompanyInformation.ContactTitle, 35, "Contact Title for " + es.CompanyInformation.CompanyName, true));
            // A missing contact name aborts the run via Build's UserFriendlyException handler, not
            // just a logged field.
            if (es.CompanyInformation.Contact == null)
                throw new UserFriendlyException("The Contact Name must be filled in for " + es.CompanyInformation.CompanyName);
            sw.Write(SizeString(es.CompanyInformation.Contact.Replace(",", "").Replace(".", ""), 35, "Contact Name"));
            // Dashes and dots are removed so "555-123-4567" fits the 10-character field as
            // "5551234567"; a null phone goes through as required and is logged.
            sw.Write(SizeString(li.Phone != null ? li.Phone.Replace("-", "").Replace(".", "") : null , 10, "Company Phone for " + li.EstablishmentName + " (" + li.LocationID + ")"));
            sw.Write(SizeString(es.CompanyInformation.Email, 40, "Company Email", true));

            // Records with code 1 or 2 count the whole company, while site records (3, 4, 8, 9)
            // count only their own location.
            bool isGenuine = (StatusCode == 2 || StatusCode == 1);


            //Job Information
            //Headings are removed and modified to increase spacing between inputs. 
            for (JobClassification jc = JobClassification.ExecutiveOrSeniorManagers; jc <= JobClassification.UnskilledLaborers; jc++)
            {
                //27-36, 37-41,42-46,47-51,52-56,57-61,
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.Hispanic, Gender.Male, li.LocationID, false, false, false, isGenuine), 6, "Hispanic Male " + jc.ToString()));
                //62-65,66-70,71-75,76-80,
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.Hispanic, Gender.Female, li.LocationID, false, false, false, isGenuine), 6, "Hispanic Female " + jc.ToString()));
                //81-85,86-90,
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.White, Gender.Male, li.LocationID, false, false, false, isGenuine), 6, "White Male " + jc.ToString()));
                //91-95,96-100,101-105,
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.Black, Gender.Male, li.LocationID, false, false, false, isGenuine), 6, "Black Male " + jc.ToString()));
                // Each count becomes six zero-padded digits through the int overload, for example
                // 12 becomes "000012".
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.NativeHawaiian, Gender.Male, li.LocationID, false, false, false, isGenuine), 6, "Hawaiian Male " + jc.ToString()));
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.Asian, Gender.Male, li.LocationID, false, false, false, isGenuine), 6, "Asian Male " + jc.ToString()));
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.AmericanIndian, Gender.Male, li.LocationID, false, false, false, isGenuine), 6, "Indian Male " + jc.ToString()));
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.TwoOrMoreRaces, Gender.Male, li.LocationID, false, false, false, isGenuine), 6, "Two or More Male " + jc.ToString()));
                //106-110,111-115
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.White, Gender.Female, li.LocationID, false, false, false, isGenuine), 6, "White Female " + jc.ToString()));
                //116-120,121-125,
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.Black, Gender.Female, li.LocationID, false, false, false, isGenuine), 6, "Black Female " + jc.ToString()));
                // Per job class the record holds fourteen six-character counts and one
                // seven-character total, 91 characters in all.
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.NativeHawaiian, Gender.Female, li.LocationID, false, false, false, isGenuine), 6, "Hawaiian Female " + jc.ToString()));
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.Asian, Gender.Female, li.LocationID, false, false, false, isGenuine), 6, "Asian Female " + jc.ToString()));
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.AmericanIndian, Gender.Female, li.LocationID, false, false, false, isGenuine), 6, "American Indian Female" + jc.ToString()));
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.TwoOrMoreRaces, Gender.Female, li.LocationID, false, false, false, isGenuine), 6, "Two or More Female " + jc.ToString()));
                //126-132
                sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, jc, EthnicOrigin.White, Gender.Male, li.LocationID, false, true, true, isGenuine), 7, "Total Male and Female " + jc.ToString()));
            }

            //write job total line
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.Hispanic, Gender.Male, li.LocationID, true, false, false, isGenuine), 6, "Hispanic Male "));
            //62-65,66-70,71-75,76-80,
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.Hispanic, Gender.Female, li.LocationID, true, false, false, isGenuine), 6, "Hispanic Female "));
            //81-85,86-90,
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.White, Gender.Male, li.LocationID, true, false, false, isGenuine), 6, "White Male "));
            //91-95,96-100,101-105,
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.Black, Gender.Male, li.LocationID, true, false, false, isGenuine), 6, "Black Male "));
            // The job-total block repeats the same fourteen columns with the job class ignored, so
            // the UnskilledLaborers argument has no effect on these counts.
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.NativeHawaiian, Gender.Male, li.LocationID, true, false, false, isGenuine), 6, "Hawaiian Male "));
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.Asian, Gender.Male, li.LocationID, true, false, false, isGenuine), 6, "Asian Male "));
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.AmericanIndian, Gender.Male, li.LocationID, true, false, false, isGenuine), 6, "Indian Male "));
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.TwoOrMoreRaces, Gender.Male, li.LocationID, true, false, false, isGenuine), 6, "Two or More Male "));
            //106-110,111-115
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.White, Gender.Female, li.LocationID, true, false, false, isGenuine), 6, "White Female "));
            //116-120,121-125,
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.Black, Gender.Female, li.LocationID, true, false, false, isGenuine), 6, "Black Female "));
            // These keep the same gender and ethnicity order as the per-job block so the columns
            // line up.
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.NativeHawaiian, Gender.Female, li.LocationID, true, false, false, isGenuine), 6, "Hawaiian Female "));
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.Asian, Gender.Female, li.LocationID, true, false, false, isGenuine), 6, "Asian Female "));
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.AmericanIndian, Gender.Female, li.LocationID, true, false, false, isGenuine), 6, "American Indian Female"));
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.TwoOrMoreRaces, Gender.Female, li.LocationID, true, false, false, isGenuine), 6, "Two or More Female "));
            //126-132
            sw.Write(SizeString(GetEmployeeCount(es.CompanyInformation, JobClassification.UnskilledLaborers, EthnicOrigin.White, Gender.Male, li.LocationID, true, true, true, isGenuine), 7, "Total Male and Female "));
        }

        #endregion

        /// <summary>
        /// Counts included employees that pass every filter; each ignore flag turns its filter off.
        /// With every flag false this is a single job, ethnicity, gender and location cell.
        /// </summary>
        private int GetEmployeeCount(TypicaCompany tc, JobClassification jc, EthnicOrigin ec, Gender gender, string locationID, bool ignorejob, bool ignoregender, bool ignoreethnicity, bool ignorelocation)
        {
            int result = 0;
            foreach (TypicaEmployee te in tc.IncludedEmployees)
            {
                if (te.JobClass == jc || ignorejob)
                {
                    if (te.Ethnicity == ec || ignoreethnicity)
                    {
                        if (te.Gender == gender || ignoregender)
                        {
                            // A request for "PRIMARY" also matches employees tagged with the
                            // original primary ID, because the primary worksite was re-keyed
                            // during parsing.
                            if (te.LocationID == locationID || (te.LocationID == es.PrimaryLocation && locationID == "PRIMARY") || ignorelocation)
                                result++;
                        }
                    }
                }
            }

            return result;
        }

        #region string padding utilities
        /// <summary>
        /// Numbers are always required and padded on the left with zeros.
        /// </summary>
        private string SizeString(int i, int length, string fieldname)
        {
            return SizeString(i.ToString(), length, fieldname, false, '0');
        }

        /// <summary>
        /// Text is required and padded on the right with spaces.
        /// </summary>
        private string SizeString(string s, int length, string fieldname)
        {
            return SizeString(s, length, fieldname, false);
        }

        private string SizeString(string s, int length, string fieldname, bool optional)
        {
            return SizeString(s, length, fieldname, optional, ' ');
        }

        /// <summary>
        /// Returns exactly length characters: longer values keep their first length characters,
        /// shorter ones are padded left with '0' or right with spaces.
        /// </summary>
        private string SizeString(string s, int length, string fieldname, bool optional, char padchar)
        {
            if (!optional)
            {
                // A missing required value is logged and replaced with length exclamation marks,
                // which keeps every later column in place.
                if (s == null || s.Length == 0)
                {
                    // Each missing field adds one to ErrorCount and one entry to log.tmp, so a
                    // value missing from every site record is reported once per record.
                    fiToBuild.ErrorCount++;
                    using (StreamWriter sw = new StreamWriter(fiToBuild.OutputDirectory + "\\log.tmp", true))
                    {
                        sw.WriteLine("~General[Name:" + FileUtils.GetFileSafeName(fiToBuild.ActualCompanyName) + ",]");
                        sw.WriteLine("Error~~You must provide a valid value for " + fieldname + " in order to create this report.");
                        sw.WriteLine("You could find this information in your file.");
                        return new string('!', length);
                    }
                }
            }
            // An optional null becomes empty and is padded out fully.
            if (s == null)
                s = string.Empty;
            if (s.Length > length)
                return s.Substring(0, length);
            // Any pad character other than '0' falls through to right-padding with spaces.
            if (padchar == '0')
                return s.PadLeft(length, '0');
            return s.PadRight(length, ' ');
        }
        #endregion

        /// <summary>
        /// Writes a summary of the employee counts found in totals.xml to tot.tmp.
        /// </summary>
        /// <param name="outputDirectory"></param>
        private void ConvertTotals(string outputDirectory)
        {
            // Reads the totals.xml that CreateEEOFile wrote into the same directory.
            XmlDocument xmld = new XmlDocument();
            xmld.Load(outputDirectory + "\\totals.xml");
            // Returns without writing tot.tmp when the root element is not Totals.
            if (xmld.FirstChild == null || xmld.FirstChild.Name != "Totals")
                return;

            using (StreamWriter sw = new StreamWriter(outputDirectory + "\\tot.tmp"))
            {
                sw.WriteLine("<Totals>");
                // emptotal sums every count in the file, and dc sums each category across all
                // jobs: for example White Males of 3 and 5 in two jobs give 8.
                int emptotal = 0;
                Dictionary<string, int> dc = new Dictionary<string, int>();

                foreach (XmlNode job in xmld.FirstChild.ChildNodes)
                {
                    string jobName = null;
                    foreach (XmlNode item in job.ChildNodes)
                    {
                        if (item.Name == "JobTitle")
                        {
                            // Relies on JobTitle being the first child of each Job, which
                            // CreateEEOFile writes before the counts.
                            jobName = Conversions.EnumStringToString(job.ChildNodes[0].InnerText);
                            continue;
                        }

                        string key = Conversions.EnumStringToString(item.Name) + " Count";
                        // int.Parse throws on a non-numeric count.
                        int count = int.Parse(item.InnerText);
                        if (!dc.ContainsKey(key))
                            dc.Add(key, 0);
                        dc[key] += count;
                        emptotal += count;
                        // One line per job and category, with the readable job name in parentheses
                        // ahead of the category key.
                        sw.WriteLine("<Total Name=\"(" + jobName + ") " + key + "\" Value =\"" + count + "\"/>");
                    }
                }
                // The grand total comes after all per-job lines and before the per-category sums.
                sw.WriteLine("<Total Name=\"Total Employees\" Value=\"" + emptotal + "\"/>");
                foreach (string subkey in dc.Keys)
                {
                    sw.WriteLine("<Total Name=\"" + subkey + "\" Value=\"" + dc[subkey] + "\"/>");
                }
                sw.WriteLine("</Totals>");
            }
        }

        

        #endregion
    }
}
