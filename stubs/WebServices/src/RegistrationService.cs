// Part of the web-service stand-in: the vendor's registration service (JSON over HTTP, each request
// posted to <address>/json/reply/<request type>). It answers every licence question with no product
// items, so nothing licensed passes; the entity lookups come from data/registration/Entities.tsv and
// each product action is written to the console; a registration key of data/registration/Accounts.tsv
// gets its account's registration for a company.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading;
using Syvetix.Registration.ServiceModels.CloudModels.ProductRegistration;

namespace Syvetix.Stubs.WebServices
{
    /// <summary>A row of data/registration/Entities.tsv: an entity a product item counts.</summary>
    public class EntityRow
    {
        public string RegProductItemID { get; set; }
        public string RegEntityID { get; set; }
        public string EFilingType { get; set; }
    }

    /// <summary>A row of data/registration/Accounts.tsv: a vendor account and its registration key.</summary>
    public class AccountRow
    {
        public string RegistrationKey { get; set; }
        public int ParentCompanyID { get; set; }
        public string CompanyName { get; set; }
    }

    public static class RegistrationService
    {
        public static void Start(string address)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(address.TrimEnd('/') + "/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    try
                    {
                        Answer(context);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("registration: " + e.Message);
                        context.Response.StatusCode = 500;
                    }
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        private static void Answer(HttpListenerContext context)
        {
            string type = context.Request.Url.Segments.Last();
            var entities = Table.Load<EntityRow>(Path.Combine("registration", "Entities.tsv"));
            object response = null;
            switch (type)
            {
                case "CompanyProductItemRequest":
                    Read<CompanyProductItemRequest>(context);
                    response = new CompanyProductItemResponse { CompanyProductItems = new System.Collections.Generic.List<CompanyProductItem>() };
                    break;
                case "RegProductItemValidEntitiesRequest":
                    var valid = Read<RegProductItemValidEntitiesRequest>(context);
                    response = new RegProductItemValidEntitiesResponse { ValidRegEntities = entities.Where(e => e.RegProductItemID == valid.RegProductItemID).Select(e => e.RegEntityID).Distinct().ToList() };
                    break;
                case "JurTypeToEntityRequest":
                    var jt = Read<JurTypeToEntityRequest>(context);
                    string state = jt.Jurisdiction.Length > 5 ? jt.Jurisdiction.Substring(3, 2) : jt.Jurisdiction.Replace("US-", "");
                    var row = entities.FirstOrDefault(e => e.RegEntityID == state && e.EFilingType == jt.EFilingType);
                    response = new JurTypeToEntityResponse { RegEntity = new RegEntity { RegEntityID = jt.Jurisdiction, RegProductID = jt.RegProductID, RegProductItemID = row == null ? null : row.RegProductItemID } };
                    break;
                case "CompanyRegistrationRequest":
                    var company = Read<Syvetix.Registration.CompanyRegistrationRequest>(context);
                    var account = Table.Load<AccountRow>(Path.Combine("registration", "Accounts.tsv")).FirstOrDefault(a => a.RegistrationKey == context.Request.Headers["X-Registration-Key"]);
                    if (account == null)
                    {
                        context.Response.StatusCode = 403;
                        return;
                    }
                    response = new Syvetix.Registration.RegistrationInfo { ParentCompanyID = account.ParentCompanyID, RegistrationKey = account.RegistrationKey, CompanyName = account.CompanyName, TheirID = company.TheirID, TheirCompanyName = company.TheirCompanyName };
                    break;
                case "ProductActionLog":
                    var log = Read<ProductActionLog>(context);
                    Console.WriteLine("product action: " + log.Action + " " + log.Jurisdiction + " " + log.EFilingType + " for company " + log.CompanyID);
                    context.Response.StatusCode = 204;
                    return;
                default:
                    context.Response.StatusCode = 404;
                    return;
            }
            context.Response.ContentType = "application/json";
            new DataContractJsonSerializer(response.GetType()).WriteObject(context.Response.OutputStream, response);
        }

        private static T Read<T>(HttpListenerContext context)
        {
            return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(context.Request.InputStream);
        }
    }
}
