/*
 * Describes one e-filing by matching it against a filing catalogue fetched once from the web
 * service and kept in a static list that every instance shares. One constructor looks a row up by
 * its numeric ID. The other looks rows up by jurisdiction and type, and uses payment frequency to
 * pick among several rows. Each constructor copies the row's fields and then derives the CRM
 * jurisdiction, media type and sub type through JurType. IsValid records whether a row was found;
 * when it is false, the catalogue-copied and CRM fields keep their defaults. Equals and
 * FriendlyDisplayName read those derived fields, so they only give meaningful results after a
 * successful lookup.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Syvetix.GSUtils;
using Syvetix.GALVADOR;
using Syvetix.GALVADOR.GALVADORCommon;
using Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace;
using System.Xml.Serialization;
using Syvetix.GALVADOR.GALVADORCommon.CRMSpace;
using SubmissionType = Syvetix.GALVADOR.SubmissionType;
using GALVADORWebService = Syvetix.GALVADOR.GALVADORCommon.GALVADORWebService;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// Marked serializable; GALVADORBuilder writes it out with XmlSerializer, which reads its
    /// public read/write properties.
    /// </summary>
    [Serializable]
    public class AtlasEFiling
    {
        /// <summary>
        /// Catalogue cache, null until the first read of AtlasEFilingInfoFromWS and then kept for
        /// the life of the process; nothing shown clears it.
        /// </summary>
        private static List<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo> _atlasEFilingInfoFromWS;
        internal static List<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo> AtlasEFilingInfoFromWS
        {
            get
            {
                // The first read fetches every e-filing row from the web service. Later reads,
                // from either constructor, reuse that list, so catalogue changes made after the
                // first lookup are not seen until the process restarts.
                if (_atlasEFilingInfoFromWS == null)
                {
                    _atlasEFilingInfoFromWS = new List<Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo>();
                    _atlasEFilingInfoFromWS.AddRange(GALVADORWebService.Client.GetAllEFilings());
                }
                return _atlasEFilingInfoFromWS;
            }
        }

        /// <summary>
        /// Parameterless constructor kept private so outside code can only build instances through
        /// the catalogue-lookup constructors.
        /// </summary>
        private AtlasEFiling()
        {
        }

        /// <summary>
        /// Looks the filing up by its catalogue ID. The dates are stored as given, but the
        /// SubmissionType passed in is overwritten when a row matches.
        /// </summary>
        public AtlasEFiling(int atlasID, SubmissionType submissionType, DateTime startDate, DateTime endDate)
        {
            AtlasID = atlasID;
            SubmissionType = submissionType;
            ReportingPeriodBeginDate = startDate;
            ReportingPeriodEndDate = endDate;

            // SingleOrDefault yields null when no row has this ID and throws
            // InvalidOperationException when more than one does, so IDs must be unique in the
            // catalogue.
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo filingInfo = AtlasEFilingInfoFromWS.Where(a => a.EFilingID == atlasID).SingleOrDefault();

            // No row: IsValid is false and every catalogue and CRM field stays null or default;
            // only the ID, submission type and dates passed in are set.
            if (filingInfo == null)
            {
                IsValid = false;
                return;
            }

            Jurisdiction = filingInfo.Jurisdiction;
            Type = filingInfo.Type;
            // An AssociatedEPaymentID of 0 marks a filing with no linked payment, and any other
            // value gives FilingAndPayment; a row with AssociatedEPaymentID 412 yields
            // FilingAndPayment whatever was passed in.
            SubmissionType = filingInfo.AssociatedEPaymentID == 0 ? SubmissionType.Filing : SubmissionType.FilingAndPayment;
            FormName = filingInfo.FormName;
            // Unlike the other constructor, the frequency here comes from the row, so it can be a
            // comma-separated list or "any" rather than a single frequency.
            PaymentFrequency = filingInfo.OnlyNeededIfPaymentFrequencyIs;
            ZeroWageFilingRequired = filingInfo.ZeroWageFilingRequired;
            DefaultSubmissionMethod =  filingInfo.DefaultSubmissioinMethod;
            DefaultFrequency = filingInfo.DefaultFrequency;
            AgencyName = filingInfo.Agency;
            FriendlyName = filingInfo.FriendlyName;
            HasSpec = filingInfo.HasSpec;

            IsValid = true;
            // The CRM fields are derived from the jurisdiction and type strings just copied, so
            // JurType must run after them.
            JurType LocalJurType = new JurType(Jurisdiction, Type);
            CrmJurisdiction = LocalJurType.CrmJurisdiction;
            CrmMagMediaType = LocalJurType.CrmMagMediaType;
            CrmSubType = LocalJurType.CrmSubType;
        }

        /// <summary>
        /// Two filings are equal when jurisdiction, type, CRM sub type and payment frequency agree;
        /// AtlasID, dates and submission type are ignored. A null frequency equals an empty one, so
        /// a filing built with null matches one built with "". Anything that is not an
        /// AtlasEFiling, including null, is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                AtlasEFiling atlasEFiling = obj as AtlasEFiling;
                if (atlasEFiling != null && this.Jurisdiction == atlasEFiling.Jurisdiction && this.Type == atlasEFiling.Type && this.CrmSubType == atlasEFiling.CrmSubType && (this.PaymentFrequency ?? "") == (atlasEFiling.PaymentFrequency ?? ""))
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Creates the atlas eFiling.
        /// </summary>
        /// <param name="jurisdiction">The jurisdiction.</param>
        /// <param name="type">The type.</param>
        /// <param name="paymentFrequency">The payment frequency.</param>
        /// <param name="startDate">The reporting period begin date.</param>
        /// <param name="endDate">The reporting period end date.</param>
        public AtlasEFiling(string jurisdiction, string type, string paymentFrequency, DateTime startDate, DateTime endDate)
        {
            // The jurisdiction, type and frequency given here are kept as passed, even when a
            // catalogue row is found; only the other fields come from the row.
            Jurisdiction = jurisdiction;
            Type = type;
            PaymentFrequency = paymentFrequency;
            ReportingPeriodBeginDate = startDate;
            ReportingPeriodEndDate = endDate;

            // Jurisdiction and Type are compared by exact, case-sensitive string equality.
            Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace.FilingInfo[] filingInfoMatches = AtlasEFilingInfoFromWS.Where(a => a.Jurisdiction == Jurisdiction && a.Type == Type).ToArray();
            // No row for this jurisdiction and type: the filing is invalid and the CRM fields stay
            // null.
            if (filingInfoMatches.Length == 0)
            {
                IsValid = false;
                return;
            }
            else if (filingInfoMatches.Length == 1)
            {
                // A single match is taken without checking paymentFrequency, so any frequency,
                // including null, is accepted here.
                AtlasID = filingInfoMatches[0].EFilingID;
                SubmissionType = filingInfoMatches[0].AssociatedEPaymentID == 0 ? SubmissionType.Filing : SubmissionType.FilingAndPayment;
                FormName = filingInfoMatches[0].FormName;
                ZeroWageFilingRequired = filingInfoMatches[0].ZeroWageFilingRequired;
                DefaultSubmissionMethod =  filingInfoMatches[0].DefaultSubmissioinMethod;
                DefaultFrequency = filingInfoMatches[0].DefaultFrequency;
                AgencyName = filingInfoMatches[0].Agency;
                FriendlyName = filingInfoMatches[0].FriendlyName;
                HasSpec = filingInfoMatches[0].HasSpec;

                IsValid = true;
            }
            else
            {
                // if there is more than one Atlas ID, the payment frequency is needed and there should be one that matches it

                IsValid = false;

                // IsValid, set false above, stays false unless at least one row passes the
                // frequency test below.
                for (int i = 0; i < filingInfoMatches.Length; i++)
                {
                    // Every matching row overwrites the fields, so when several rows qualify the
                    // last one in catalogue order wins. A row lists its frequencies comma
                    // separated, and the frequency must be one of them, so "Monthly" does not
                    // match a row listing "Semi-Monthly". A null paymentFrequency only matches
                    // rows marked "any".
                    if (filingInfoMatches[i].OnlyNeededIfPaymentFrequencyIs == "any" || (paymentFrequency != null && filingInfoMatches[i].OnlyNeededIfPaymentFrequencyIs.Split(',').Select(s => s.Trim()).Contains(paymentFrequency)))
                    {
                        AtlasID = filingInfoMatches[i].EFilingID;
                        SubmissionType = filingInfoMatches[i].AssociatedEPaymentID == 0 ? SubmissionType.Filing : SubmissionType.FilingAndPayment;
                        FormName = filingInfoMatches[i].FormName;
                        ZeroWageFilingRequired = filingInfoMatches[i].ZeroWageFilingRequired;
                        DefaultSubmissionMethod =  filingInfoMatches[i].DefaultSubmissioinMethod;
                        DefaultFrequency = filingInfoMatches[i].DefaultFrequency;
                        AgencyName = filingInfoMatches[i].Agency;
                        FriendlyName = filingInfoMatches[i].FriendlyName;
                        HasSpec = filingInfoMatches[i].HasSpec;

                        IsValid = true;
                    }
                }
            }

            // The CRM fields are only derived for a valid filing; after a failed lookup they
            // remain null, which FriendlyDisplayName and Equals then see.
            if (IsValid)
            {
                JurType LocalJurType = new JurType(Jurisdiction, Type);
                CrmJurisdiction = LocalJurType.CrmJurisdiction;
                CrmMagMediaType = LocalJurType.CrmMagMediaType;
                CrmSubType = LocalJurType.CrmSubType;
            }
        }

        #region Properties

        /// <summary>
        /// Gets or sets the atlas ID.
        /// </summary>
        /// <value>The atlas ID.</value>
        public int AtlasID { get; set; }

        /// <summary>
        /// The first constructor sets this from its argument and then from the catalogue row; the
        /// second sets it only from the catalogue.
        /// </summary>
        public SubmissionType SubmissionType { get; set; }

        /// <summary>
        /// Gets or sets the jurisdiction.
        /// </summary>
        /// <value>The jurisdiction.</value>
        public string Jurisdiction { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>The type.</value>
        public string Type { get; set; }

        public string FormName { get; set; }

        /// <summary>
        /// Gets or sets the payment frequency.
        /// </summary>
        /// <value>The payment frequency.</value>
        public string PaymentFrequency { get; set; }

        /// <summary>
        /// Gets or sets the reporting period begin date.
        /// </summary>
        /// <value>The reporting period begin date.</value>
        public DateTime ReportingPeriodBeginDate { get; set; }

        /// <summary>
        /// Gets or sets the reporting period end date.
        /// </summary>
        /// <value>The reporting period end date.</value>
        public DateTime ReportingPeriodEndDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [zero wage filing required].
        /// </summary>
        /// <value>
        /// <c>true</c> if [zero wage filing required]; otherwise, <c>false</c>.
        /// </value>
        public bool ZeroWageFilingRequired { get; set; }

        /// <summary>
        /// Gets or sets the default submission method.
        /// </summary>
        /// <value>The default submission method.</value>
        public string DefaultSubmissionMethod { get; set; }

        /// <summary>
        /// Gets or sets the default frequency.
        /// </summary>
        /// <value>The default frequency.</value>
        public string DefaultFrequency { get; set; }

        /// <summary>
        /// Copied from the row's Agency; FriendlyDisplayName trims office suffixes off it.
        /// </summary>
        public string AgencyName { get; set; }

        public string FriendlyName { get; set; }

        public bool HasSpec { get; set; }

        /// <summary>
        /// Read-only alias of FriendlyName.
        /// </summary>
        public string ReturnName
        {
            get
            {
                return FriendlyName;
            }
        }

        /// <summary>
        /// Filled by JurType from Jurisdiction and Type, only after a successful lookup.
        /// </summary>
        public string CrmJurisdiction { get; set; }

        public string CrmMagMediaType { get; set; }

        public string CrmSubType { get; set; }

        /// <summary>
        /// True only after a catalogue row matched; ToString prefixes "INVALID: " when it is false.
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// Not set by either constructor; callers fill these submission and contact details.
        /// </summary>
        public string SubmissionID { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string ContactPhoneExt { get; set; }
        public string ContactEmail { get; set; }

        #endregion

        /// <summary>
        /// Not set by either constructor; as a public read/write property it is written by
        /// XmlSerializer with the rest of the filing.
        /// </summary>
        public string InputXml { get; set; }

        /// <summary>
        /// Builds a display label from the agency name, jurisdiction and friendly name. The checks
        /// run in order and the first that applies returns, which is why longer suffixes come
        /// before shorter ones. For example, agency "Example City Income Tax Department" with
        /// friendly name "W-2" hits " Income Tax Department" and gives "Example City W-2". If " Tax
        /// Department" were tested first, the result would be "Example City Income W-2".
        /// </summary>
        public string FriendlyDisplayName
        {
            get
            {
                try
                {
                    // Matched by substring anywhere in the name. The last 11 characters (the
                    // length of " Income Tax") are cut off, and Substring(6) drops a six-character
                    // prefix such as "US-OH-". So agency "Findlay City Income Tax" with
                    // jurisdiction "US-OH-Findlay" gives "Findlay City(Findlay) " followed by the
                    // friendly name.
                    if (AgencyName.Contains("Findlay City Income Tax"))
                    {
                        return string.Format("{0}({1}) {2}", AgencyName.Substring(0, AgencyName.Length - " Income Tax".Length), Jurisdiction.Substring(6), FriendlyName);
                    }

                    if (Type == "New Hire")
                    {
                        // New-hire filings ignore the agency: Substring(3) drops the first three
                        // characters, so "US-CA" gives "CA - New Hire".
                        return string.Format("{0} - {1}", Jurisdiction.Substring(3), Type);
                    }

                    if (Jurisdiction == "US-PA-Philadelphia")
                    {
                        // Substring(6) leaves "Philadelphia", so the label is "Philadelphia " plus
                        // the friendly name.
                        return string.Format("{0} {1}", Jurisdiction.Substring(6), FriendlyName);
                    }

                    if (Jurisdiction == "US-OH-RITA")
                    {
                        return string.Format("{0} {1}", "RITA", FriendlyName);
                    }

                    // A jurisdiction longer than six characters, as in "US-OH-RITA" above, takes
                    // the agency-name path; a five-character code such as "US-OH" skips all of
                    // these and reaches the CRM-based formats at the end.
                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" - Income Tax Division"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " - Income Tax Division".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" - Revenue Division"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " - Revenue Division".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" - Revenue Department"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " - Revenue Department".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" - City Hall"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " - City Hall".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Income Tax Division"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Income Tax Division".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Division of Revenue and Taxation"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Division of Revenue and Taxation".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Income Tax"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Income Tax".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Revenue Commission"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Revenue Commission".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Tax Office"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Tax Office".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Fiscal Court"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Fiscal Court".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Income Tax Department"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Income Tax Department".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Income Tax Dept"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Income Tax Dept".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Department of Income Tax"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Department of Income Tax".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Department of Taxation"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Department of Taxation".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Dept of Taxation"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Dept of Taxation".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Tax Department"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Tax Department".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Tax Bureau"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Tax Bureau".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Tax Administrator"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Tax Administrator".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Treasury Department"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Treasury Department".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Tax Dept"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Tax Dept".Length), FriendlyName);
                    }

                    // Tested after every longer suffix ending in " Tax", so it only strips the
                    // bare word: "Example Tax" with friendly name "W-2" gives "Example W-2".
                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Tax"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Tax".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith(" Hall"))
                    {
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - " Hall".Length), FriendlyName);
                    }

                    if (Jurisdiction.Length > 6 && AgencyName.EndsWith("(Ohio School Board)"))
                    {
                        // The extra 1 also removes the space before the parenthesis, so "Example
                        // (Ohio School Board)" becomes "Example".
                        return string.Format("{0} {1}", AgencyName.Substring(0, AgencyName.Length - "(Ohio School Board)".Length - 1), FriendlyName);
                    }

                    // No known suffix: the agency name is used whole.
                    if (Jurisdiction.Length > 6)
                    {
                        return string.Format("{0} {1}", AgencyName, FriendlyName);
                    }

				    // Short jurisdictions are labelled from the CRM fields, with media type "1099"
				    // handled separately.
				    if(CrmMagMediaType=="1099") {
					    // With no CRM sub type, the type string supplies it: its first four
					    // characters and the single character at index 5. So type "1099-MISC"
					    // under "US-OH" gives "US-OH - 1099(M)"; a length over 5 guarantees index
					    // 5 exists.
					    if(CrmSubType==null && Type.Length>5) {
						    return String.Format("{0} - {1}({2})", this.Jurisdiction, this.Type.Substring(0, 4), this.Type.Substring(5, 1));
					    } else {
						    // If the type mentions 1099, the label is the media type with the sub
						    // type in parentheses when present; otherwise it is the sub type
						    // alone. This branch uses CrmJurisdiction rather than Jurisdiction.
						    bool typeContains1099 = this.Type.Contains("1099");
						    string typeName = typeContains1099 ? CrmMagMediaType : CrmSubType;
						    string subTypeName = "";
						    if(typeContains1099) {
							    subTypeName = (CrmSubType ?? "").Length>0 ? "("+CrmSubType+")" : "";
						    }
						    return String.Format("{0} - {1}{2}", CrmJurisdiction, typeName, subTypeName);
					    }
				    } else {
					    // Other media types show the CRM jurisdiction, the media type, and the sub
					    // type in parentheses only when it is non-empty.
					    return String.Format("{0} - {1}{2}", CrmJurisdiction, CrmMagMediaType, (CrmSubType ?? "").Length>0 ? "("+CrmSubType+")" : "");
				    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and ToString is shown instead, for example "INVALID:
                    // US-OH W-2". Causes include a null AgencyName after a failed lookup, or a
                    // Substring past the end of a short string.
                    Logger.WriteToLog("Error displaying friendly atlas filing name", ex);
                    return ToString();
                }
            }
        }

        public override string ToString()
        {
            // The third argument, the "INVALID: " prefix, is placed first, so an unmatched filing
            // reads "INVALID: US-OH W-2" and a matched one "US-OH W-2".
            return string.Format("{2}{0} {1}", this.Jurisdiction, this.Type, IsValid ? string.Empty : "INVALID: ");
        }
    }
}
