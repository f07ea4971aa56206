using System;
using System.Collections.Generic;
using TalveNix.PeldaRelSpace;

namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// The agency a filing is sent to, as its mailing label shows it.
    /// </summary>
    [Serializable]
    public class AgencyInfo
    {
        public string Name;
        public string Address1;
        public string Address2;
        public string Address3;
        public string Address4;
    }

    /// <summary>
    /// One way to submit a filing: its Format ("Diskette", "CD", "AUTO", "PTS Submitter"...),
    /// the spec that builds it (SpecID; -99 is the online submitter), where it goes and how.
    /// </summary>
    [Serializable]
    public class EFileOption
    {
        public string Format;
        public int SpecID;
        public AgencyInfo AgencyInfo;
        public string JurisdictionAbbr;
        public string TaxType;
        public string SubType;
        public string Instructions1;
        public string Description;

        public EFileOption()
        {
        }

        public EFileOption(EFileOptionWS ws, SpecGroupWS group)
        {
            Format = ws.Format;
            SpecID = ws.SpecID;
            Instructions1 = ws.Instructions1;
            Description = ws.Description;
            JurisdictionAbbr = group.JurisdictionAbbr;
            TaxType = group.TaxType;
            SubType = group.SubType;
            AgencyInfo = new AgencyInfo { Name = ws.AgencyName, Address1 = ws.Address1, Address2 = ws.Address2, Address3 = ws.Address3, Address4 = ws.Address4 };
        }

        public override string ToString()
        {
            return Format;
        }
    }

    /// <summary>
    /// A filing (tax type, sub type, jurisdiction) with the specs that build it over the
    /// internet and on media.
    /// </summary>
    [Serializable]
    public class SpecGroup
    {
        public string Name;
        public string TaxType;
        public string SubType;
        public string JurisdictionAbbr;
        public string JurisdictionName;
        public EFileOption[] InternetOptions;
        public EFileOption[] MediaOptions;

        public SpecGroup(string taxType, string subType, string jurisdiction)
        {
            TaxType = taxType;
            SubType = subType;
            JurisdictionAbbr = jurisdiction;
            JurisdictionName = jurisdiction;
            Name = (jurisdiction + " " + taxType + " " + subType).Trim();
        }

        public SpecGroup(SpecGroupWS ws)
            : this(ws.TaxType, ws.SubType, ws.JurisdictionAbbr)
        {
            if (!String.IsNullOrEmpty(ws.Name)) Name = ws.Name;
            if (!String.IsNullOrEmpty(ws.JurisdictionName)) JurisdictionName = ws.JurisdictionName;
            InternetOptions = Options(ws.InternetOptions, ws);
            MediaOptions = Options(ws.MediaOptions, ws);
        }

        private static EFileOption[] Options(EFileOptionWS[] ws, SpecGroupWS group)
        {
            List<EFileOption> options = new List<EFileOption>();
            foreach (EFileOptionWS o in ws ?? new EFileOptionWS[0])
                options.Add(new EFileOption(o, group));
            return options.ToArray();
        }
    }

    /// <summary>
    /// A form that must go with a mailed filing.
    /// </summary>
    [Serializable]
    public class TransmittalFormInfo
    {
        public string Name;
        public string Instructions;
        public string Link;

        public TransmittalFormInfo(string name, string instructions, string link)
        {
            Name = name;
            Instructions = instructions;
            Link = link;
        }
    }
}
