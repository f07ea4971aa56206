// Part of the web-service stand-in: the online forms service (DMFService, SOAP 1.1) that the
// Dynamics SL wizard uploads W-2 forms data to. It keeps what is uploaded in memory while it runs:
// each upload (gzip-compressed payroll XML) gets an access key, each parent company's child
// companies an id, and each forms import started on an upload an id.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.ServiceModel;
using System.Xml;

namespace Syvetix.Stubs.WebServices
{
    [ServiceContract(Name = "DMFServiceSoap", Namespace = "http://www.syvetix.com/webservices/dmf/")]
    [XmlSerializerFormat]
    public interface IDMFService
    {
        [OperationContract(Action = "http://www.syvetix.com/webservices/dmf/UploadFormsData", ReplyAction = "*")]
        string UploadFormsData(string key, byte[] data);

        [OperationContract(Action = "http://www.syvetix.com/webservices/dmf/GetChildCompanyId", ReplyAction = "*")]
        int GetChildCompanyId(string key, int parentCompanyId, string theirId, string theirCompanyName, string ein);

        [OperationContract(Action = "http://www.syvetix.com/webservices/dmf/StartFormsImport", ReplyAction = "*")]
        int StartFormsImport(string key, int parentCompanyId, int childCompanyId, int year, string formType, int formsetToReplace, int formsetToAppend, string accessKey, string format, bool sendEmail);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class DMFService : IDMFService
    {
        private readonly Dictionary<string, byte[]> uploads = new Dictionary<string, byte[]>();
        private readonly Dictionary<string, int> children = new Dictionary<string, int>();
        private int imports;

        public string UploadFormsData(string key, byte[] data)
        {
            MemoryStream xml = new MemoryStream();
            using (GZipStream gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                gz.CopyTo(xml);
            xml.Position = 0;
            new XmlDocument().Load(xml);
            string accessKey = Guid.NewGuid().ToString("N");
            uploads[accessKey] = xml.ToArray();
            Console.WriteLine("forms upload " + accessKey + ": " + xml.Length + " bytes of payroll XML");
            return accessKey;
        }

        public int GetChildCompanyId(string key, int parentCompanyId, string theirId, string theirCompanyName, string ein)
        {
            string k = parentCompanyId + "/" + theirId;
            if (!children.ContainsKey(k))
                children[k] = 1000 + children.Count + 1;
            return children[k];
        }

        public int StartFormsImport(string key, int parentCompanyId, int childCompanyId, int year, string formType, int formsetToReplace, int formsetToAppend, string accessKey, string format, bool sendEmail)
        {
            if (!uploads.ContainsKey(accessKey))
                throw new FaultException("No upload has the access key " + accessKey + ".");
            imports++;
            Console.WriteLine("forms import " + imports + ": " + year + " " + formType + " (" + format + ") for company " + childCompanyId + " of " + parentCompanyId);
            return imports;
        }
    }
}
