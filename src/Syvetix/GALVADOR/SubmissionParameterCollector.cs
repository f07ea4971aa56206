using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Runs a parameter script (XmlExecutor dialect) over the submitter of the data and keeps each value the
    /// script reads with Get as a submission parameter (named by the field, with the encryption key type
    /// of the submitter's encrypted field of that name). The submitter row, and for a state or local
    /// jurisdiction its state/local row, are on the data stack; FilingPaymentType and Jurisdiction are
    /// script variables. A Get inside &lt;Required&gt; that finds nothing adds
    /// "The required field 'X' is missing.".
    /// </summary>
    public class SubmissionParameterCollector : XmlExecutor
    {
        public class SubmissionParameterResult
        {
            public SubmissionParameterResult(string name, object value, string encryptionKeyType)
            {
                Name = name;
                Value = value;
                EncryptionKeyType = encryptionKeyType;
            }

            public string Name { get; private set; }
            public object Value { get; set; }
            public string EncryptionKeyType { get; private set; }
        }

        List<SubmissionParameterResult> results;
        List<string> dontStore = new List<string>();

        public List<SubmissionParameterResult> GetSubmissionParameterValues(byte[] script, string filingPaymentType, IDataProvider dataProvider, string jurisdiction, string atlasType, bool isForValidate, bool includeEmptyValues)
        {
            this.dataProvider = dataProvider;
            results = new List<SubmissionParameterResult>();
            variables["FilingPaymentType"] = filingPaymentType;
            variables["Jurisdiction"] = jurisdiction;
            variables["AtlasType"] = atlasType;
            dontStore.AddRange(variables.Keys);

            var submitter = dataProvider.Submitter.FirstOrDefault();
            if (submitter != null)
                dataStack.Push(submitter);
            var parts = (jurisdiction ?? "").Split('-');
            if (parts.Length == 2)
                dataStack.Push(dataProvider.SubmitterForState(parts[1]).FirstOrDefault() ?? new Dictionary<string, object>());
            else if (parts.Length > 2)
                dataStack.Push(dataProvider.SubmitterForLocal(parts[1], jurisdiction).FirstOrDefault() ?? new Dictionary<string, object>());

            FillMethodsDictionaries();
            ProcessXml(script);
            return results;
        }

        [Method("Reads the field and keeps it as a submission parameter.")]
        [TextMethod()]
        public override object Get(string value)
        {
            object rt = base.Get(value);
            if (value != null && rt != null && !dontStore.Contains(value) && !variables.ContainsKey(value))
            {
                var encrypted = dataProvider.EncryptedFields.FirstOrDefault(f => f.GetString("FieldName") == value);
                var existing = results.FirstOrDefault(r => r.Name == value);
                if (existing != null)
                    existing.Value = rt;
                else
                    results.Add(new SubmissionParameterResult(value, rt, encrypted == null ? null : encrypted.GetString("KeyType")));
            }
            return rt;
        }

        [Method("Adds a Get Value that will NOT be stored as a submission parameter.")]
        public void AddDontStore(string value)
        {
            if (!dontStore.Contains(value))
                dontStore.Add(value);
        }
    }
}
