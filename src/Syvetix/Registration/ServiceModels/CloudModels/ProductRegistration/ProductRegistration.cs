using System;
using System.Collections.Generic;
using Syvetix.Registration.ServiceStackUtils.Clients;

namespace Syvetix.Registration.ServiceModels.CloudModels.ProductRegistration
{
    /// <summary>
    /// Asks which items of a product (RegProductItemID null: all) the company is licensed for.
    /// </summary>
    public class CompanyProductItemRequest : IReturn<CompanyProductItemResponse>
    {
        public string RegProductID { get; set; }
        public string RegProductItemID { get; set; }
    }

    public class CompanyProductItemResponse
    {
        public List<CompanyProductItem> CompanyProductItems { get; set; }
    }

    /// <summary>
    /// One licensed product item: unlimited, or limited to the entities (states) it names.
    /// </summary>
    public class CompanyProductItem
    {
        public string RegProductItemID { get; set; }
        public bool isUnlimited { get; set; }
        public List<string> RegEntitiesUsed { get; set; }
    }

    /// <summary>
    /// Asks which entities a product item can be used for.
    /// </summary>
    public class RegProductItemValidEntitiesRequest : IReturn<RegProductItemValidEntitiesResponse>
    {
        public string RegProductID { get; set; }
        public string RegProductItemID { get; set; }
    }

    public class RegProductItemValidEntitiesResponse
    {
        public List<string> ValidRegEntities { get; set; }
    }

    /// <summary>
    /// Asks which registration entity and product item an e-filing counts against.
    /// </summary>
    public class JurTypeToEntityRequest : IReturn<JurTypeToEntityResponse>
    {
        public string RegProductID { get; set; }
        public string Jurisdiction { get; set; }
        public string EFilingType { get; set; }
    }

    public class JurTypeToEntityResponse
    {
        public RegEntity RegEntity { get; set; }
    }

    public class RegEntity
    {
        public string RegEntityID { get; set; }
        public string RegProductID { get; set; }
        public string RegProductItemID { get; set; }
    }

    /// <summary>
    /// Records one use of a product (a build) against the company's registration.
    /// </summary>
    public class ProductActionLog : IReturnVoid
    {
        public string Action { get; set; }
        public int CompanyID { get; set; }
        public string CompanyName { get; set; }
        public string TheirCompanyID { get; set; }
        public int AccountingPackageID { get; set; }
        public int Emps { get; set; }
        public int CPUMhz { get; set; }
        public string DotNetVersion { get; set; }
        public string OS { get; set; }
        public string ProductVersion { get; set; }
        public int TotalRAM { get; set; }
        public string RegEntityID { get; set; }
        public string RegProductID { get; set; }
        public string RegProductItemID { get; set; }
        public bool LogUsageOnOverage { get; set; }
        public bool Succeeded { get; set; }
        public DateTime ReportingPeriodBeginDate { get; set; }
        public DateTime ReportingDate { get; set; }
        public bool FromGSC { get; set; }
        public int AtlasEfilingID { get; set; }
        public string Jurisdiction { get; set; }
        public string EFilingType { get; set; }
        public bool AdvancedMode { get; set; }
        public string ActualCompanyName { get; set; }
    }
}
