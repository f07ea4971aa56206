// Part of the web-service stand-in: the MagNET service (SOAP 1.1, XmlSerializer) that the forms
// filers and MetaBox call: the AutoMail authorization, which always refuses, the
// AutoMail upload, and the form metafiles, served from data/MetaFiles.
using System;
using System.IO;
using System.ServiceModel;

namespace Syvetix.Stubs.WebServices
{
    [ServiceContract(Name = "MagNETServiceSoap", Namespace = "http://syvetix/MagNET")]
    [XmlSerializerFormat(SupportFaults = true)]
    public interface IMagNETService
    {
        [OperationContract(Action = "http://syvetix/MagNET/NumAuthForAutoMail", ReplyAction = "*")]
        int NumAuthForAutoMail(int specid, int compid);

        [OperationContract(Action = "http://syvetix/MagNET/SubmitFormsLiteActionFile", ReplyAction = "*")]
        void SubmitFormsLiteActionFile(string action, byte[] file, string company, string contact, string phone, string email, bool isExternal);

        [OperationContract(Action = "http://syvetix/MagNET/GetFormMetaFile", ReplyAction = "*")]
        byte[] GetFormMetaFile(string name, string key);
    }

    public class MagNETService : IMagNETService
    {
        // An authorization check: the stand-in has no company registered for AutoMail.
        public int NumAuthForAutoMail(int specid, int compid)
        {
            return -1;
        }

        public void SubmitFormsLiteActionFile(string action, byte[] file, string company, string contact, string phone, string email, bool isExternal)
        {
            State.Save("automail", action + "-" + DateTime.Now.Ticks + ".zip", file);
        }

        public byte[] GetFormMetaFile(string name, string key)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "MetaFiles", Path.GetFileName(name));
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }
    }
}
