/*
 * Declares the XML-serializable types and the asynchronous completion arguments that the Form94x
 * web service proxy refers to, each bound to the namespace in its XmlType attribute. The proxy
 * builds each completion-argument class with the call's results array and its error, cancel flag
 * and user state. Each class hands out the first result only after AsyncCompletedEventArgs has
 * checked that the call succeeded.
 */
namespace Syvetix.StandAloneFiler.Form94xWebServiceSpace {
    // The types the proxy's files name and the tree lacks. No member of the data contracts and
    // enums is named anywhere, so they stay empty; the event arguments carry their call's result.

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Form941ScheduleBInfo {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum SnapshotTable {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum SnapshotUpdateType {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum GALVADORErrorSeverity {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum GALVADORErrorType {
    }

    public partial class Update941DataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The results array that the proxy passes in; Result reads only its element 0.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Internal, so only code in this assembly, such as the proxy, creates these arguments. The
        /// exception, cancelled flag and userState go to the base class, and Result's check reads
        /// them there.
        /// </summary>
        internal Update941DataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// RaiseExceptionIfNecessary throws when the call failed or was cancelled, so reading
        /// Result in a failed call's handler throws instead of returning a value.
        /// </summary>
        public object Result { get { this.RaiseExceptionIfNecessary(); return this.results[0]; } }
    }

    public partial class Update940DataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal Update940DataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public object Result { get { this.RaiseExceptionIfNecessary(); return this.results[0]; } }
    }

    public partial class UpdateSnapshotTablesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateSnapshotTablesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public object Result { get { this.RaiseExceptionIfNecessary(); return this.results[0]; } }
    }

    public partial class UploadFilingSnapshotDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UploadFilingSnapshotDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public object Result { get { this.RaiseExceptionIfNecessary(); return this.results[0]; } }
    }

    public partial class ValidateFilingSnapshotCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ValidateFilingSnapshotCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        /// <summary>
        /// Unlike the other Result properties, this one casts element 0 to ValidationResult, so a
        /// result of another type throws InvalidCastException.
        /// </summary>
        public ValidationResult Result { get { this.RaiseExceptionIfNecessary(); return ((ValidationResult)(this.results[0])); } }
    }
}
