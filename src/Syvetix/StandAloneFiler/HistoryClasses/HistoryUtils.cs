/*
 * Keeps the submission records for one build and stores them as XML under a fixed file name inside
 * a directory the caller gives. DeserializeGALVADORSubmissionCollection loads that file, or
 * returns an empty collection when the file does not exist. SerializeMyself overwrites the file
 * with the current list. Each SubmissionInfo holds the date, ID, manual or automatic mode and user
 * name of one submission, and LastSubmission picks the newest of them by date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;
using Syvetix.GSUtils;
using System.Windows.Forms;
using Syvetix.StandAloneFiler.HistoryClasses;

namespace Syvetix.StandAloneFiler.HistoryClasses
{
    public class HistoryUtils
    {
        public enum SubmissionMode { Manual, Auto };
    }

    [DataContract(Namespace = "")]
    public class GALVADORSubmissionCollection
    {
        public const string FILENAME = "GALVADORSubmissionCollection.xml";

        /// <summary>
        /// The serializer reads and writes this private property because it carries DataMember,
        /// while the public wrapper below adds no member of its own to the XML.
        /// </summary>
        [DataMember]
        private List<SubmissionInfo> allSubmissionsForThisBuild { get; set; }

        public List<SubmissionInfo> AllSubmissionsForThisBuild
        {
            get
            {
                // DataContractSerializer does not run the constructor, so after loading a file
                // without this element the list can be null and the getter creates it.
                if (allSubmissionsForThisBuild == null)
                {
                    allSubmissionsForThisBuild = new List<SubmissionInfo>();
                }	
                return allSubmissionsForThisBuild;
            }	        
        }

        public SubmissionInfo LastSubmission 
        {
            // Sorts ascending by date and then reverses, so the newest comes first; among equal
            // dates the stable sort keeps insertion order, so the one added last wins.
            get { return (allSubmissionsForThisBuild == null || allSubmissionsForThisBuild.Count == 0) 
                ? null
                : allSubmissionsForThisBuild.OrderBy(s => s.SubmissionDate).Reverse().FirstOrDefault(); }
        }

        public GALVADORSubmissionCollection()
        {
            allSubmissionsForThisBuild = new List<SubmissionInfo>();
        }

        public void AddANewSubmission(SubmissionInfo toAdd)
        {
            allSubmissionsForThisBuild.Add(toAdd);
        }

        public static GALVADORSubmissionCollection DeserializeGALVADORSubmissionCollection(string historyDirectory)
        {
            DataContractSerializer dcs=new DataContractSerializer(typeof(GALVADORSubmissionCollection));

            GALVADORSubmissionCollection outCollect;

            string fullFilePath = Path.Combine(historyDirectory, FILENAME);
            // A missing file is not an error, and the caller gets an empty collection.
            if (File.Exists(fullFilePath))
            {
                using (FileStream stream = File.OpenRead(fullFilePath))
                {
                    outCollect = (GALVADORSubmissionCollection)dcs.ReadObject(stream);
                }
            }
            else
            {
                outCollect = new GALVADORSubmissionCollection();
            }

            return outCollect;
        }

        public void SerializeMyself(string historyDirectory)
        {
            string fullFilePath = Path.Combine(historyDirectory, FILENAME);

            DataContractSerializer dcs = new DataContractSerializer(typeof(GALVADORSubmissionCollection));

            // FileMode.Create truncates an existing file, so the whole history is rewritten on
            // each call.
            using (FileStream stream = File.Open(fullFilePath, System.IO.FileMode.Create))
            {
                dcs.WriteObject(stream, this);
            }
        }
    }

    [DataContract]
    public class SubmissionInfo
    {
        [DataMember]
        public DateTime SubmissionDate { get; set; }
        [DataMember]
        public string SubmissionID    { get; set; }
        [DataMember]
        public HistoryUtils.SubmissionMode SubmissionMode  { get; set; }
        [DataMember]
        private string userName { get; set; }
        public string UserName
        {
            // Null, including a name absent from the loaded XML, reads as an empty string.
            get { if (userName == null) { return ""; } return userName; }
            set { userName = value; }
        }
    }
}
