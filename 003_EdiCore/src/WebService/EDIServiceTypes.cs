/*
 * Defines the answer types of the EDI web service and the completion events of its asynchronous
 * calls. RetRes carries a result code plus content or error text, while EdiFileData carries a
 * result code, a file name and the file's bytes. For each operation, a delegate and an
 * AsyncCompletedEventArgs subclass carry the answer in results[0]. Reading Result first rethrows
 * the call's error or reports cancellation, then casts that element. Among the shown operations,
 * only ReceiveBinary answers with EdiFileData; all the others answer with RetRes.
 */
#pragma warning disable 1591

namespace EdiCore.WebService {
    using System.Xml.Serialization;

    /// <summary>
    /// Answer of most operations: res is the result code ("00000000" is success), cnt the content
    /// or the error text.
    /// </summary>
    public class RetRes {
        public string res;
        public string cnt;
    }

    /// <summary>
    /// Answer of ReceiveBinary: result code, file name (or the error text) and the file's bytes.
    /// </summary>
    public class EdiFileData {
        public string res;
        public string fileName;
        /// <summary>
        /// The bytes travel as base64 text inside the XML and are decoded back into this array.
        /// </summary>
        [XmlElement(DataType="base64Binary")]
        public byte[] fileData;
    }

    /// <summary>
    /// Send completion handlers read the answer through e.Result, which throws if the call failed.
    /// </summary>
    public delegate void SendCompletedEventHandler(object sender, SendCompletedEventArgs e);

    public partial class SendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// The constructor is internal, so these events can be raised only from inside this
        /// assembly.
        /// </summary>
        internal SendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The array is kept as given rather than copied, and Result reads its first element on
            // demand.
            this.results = results;
        }

        public RetRes Result {
            get {
                // This throws a TargetInvocationException that wraps the call's error, or an
                // InvalidOperationException when the call was cancelled, before any result is
                // read.
                this.RaiseExceptionIfNecessary();
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// SendBinary completion handlers can check e.Error and e.Cancelled first to avoid the
    /// exception that Result raises.
    /// </summary>
    public delegate void SendBinaryCompletedEventHandler(object sender, SendBinaryCompletedEventArgs e);

    public partial class SendBinaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SendBinaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // SendBinary answers with a RetRes, like Send, so res holds its result code.
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// ListPB completion handlers get the content in cnt when res is the success code.
    /// </summary>
    public delegate void ListPBCompletedEventHandler(object sender, ListPBCompletedEventArgs e);

    public partial class ListPBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ListPBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null results[0] passes this cast and reaches the handler as a null RetRes.
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// ListPBEx completion has the same RetRes shape as ListPB, so the two differ only in the event
    /// subscribed to.
    /// </summary>
    public delegate void ListPBExCompletedEventHandler(object sender, ListPBExCompletedEventArgs e);

    public partial class ListPBExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ListPBExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The cast throws an InvalidCastException if results[0] holds something other than
                // a RetRes.
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The ListPBExAll completion args class differs from the ListPBEx one only in its name.
    /// </summary>
    public delegate void ListPBExAllCompletedEventHandler(object sender, ListPBExAllCompletedEventArgs e);

    public partial class ListPBExAllCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ListPBExAllCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                // For a cancelled call this throws, so a handler should check e.Cancelled before
                // reading Result.
                this.RaiseExceptionIfNecessary();
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// ListMB completion handlers read the RetRes answer through e.Result.
    /// </summary>
    public delegate void ListMBCompletedEventHandler(object sender, ListMBCompletedEventArgs e);

    public partial class ListMBCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ListMBCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The answer is read from the first and only element of the results array.
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// ListMBAll completion uses the same answer type and error handling as ListMB.
    /// </summary>
    public delegate void ListMBAllCompletedEventHandler(object sender, ListMBAllCompletedEventArgs e);

    public partial class ListMBAllCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ListMBAllCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Error and cancellation are reported here before the answer is read, as in every
                // class of this file.
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Receive completion differs from ReceiveBinary below: its answer is a RetRes, not an
    /// EdiFileData.
    /// </summary>
    public delegate void ReceiveCompletedEventHandler(object sender, ReceiveCompletedEventArgs e);

    public partial class ReceiveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ReceiveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // When res is the success code, cnt holds the received content.
                return ((RetRes)(this.results[0]));
            }
        }
    }

    public delegate void ReceiveBinaryCompletedEventHandler(object sender, ReceiveBinaryCompletedEventArgs e);

    public partial class ReceiveBinaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ReceiveBinaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// This is the only Result in the file typed EdiFileData, so it gives a file name and bytes
        /// instead of cnt.
        /// </summary>
        public EdiFileData Result {
            get {
                this.RaiseExceptionIfNecessary();
                // results[0] must hold an EdiFileData, or the cast throws an InvalidCastException.
                return ((EdiFileData)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Relationships completion handlers read the RetRes answer through e.Result.
    /// </summary>
    public delegate void RelationshipsCompletedEventHandler(object sender, RelationshipsCompletedEventArgs e);

    public partial class RelationshipsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RelationshipsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A failed call never reaches this cast, because the line above has already
                // thrown.
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// NeedUpdate completion handlers get a RetRes whose res and cnt carry the answer.
    /// </summary>
    public delegate void NeedUpdateCompletedEventHandler(object sender, NeedUpdateCompletedEventArgs e);

    public partial class NeedUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal NeedUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The answer is taken from results[0], the single slot filled when the call
                // completes.
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// SetNotPaid completion handlers read the RetRes answer through e.Result.
    /// </summary>
    public delegate void SetNotPaidCompletedEventHandler(object sender, SetNotPaidCompletedEventArgs e);

    public partial class SetNotPaidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SetNotPaidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The result code is read from res; cnt holds the error text when res is not the
                // success code.
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// RemoveNotPaid completion handlers get the same RetRes shape as SetNotPaid.
    /// </summary>
    public delegate void RemoveNotPaidCompletedEventHandler(object sender, RemoveNotPaidCompletedEventArgs e);

    public partial class RemoveNotPaidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RemoveNotPaidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Reading Result after an error rethrows that error wrapped in a
                // TargetInvocationException.
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// SendPDA completion handlers read the RetRes answer through e.Result.
    /// </summary>
    public delegate void SendPDACompletedEventHandler(object sender, SendPDACompletedEventArgs e);

    public partial class SendPDACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SendPDACompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The answer is cast from results[0] only after the error and cancellation checks
                // pass.
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// ReceivePDA completion answers with a RetRes, unlike ReceiveBinary, which answers with
    /// EdiFileData.
    /// </summary>
    public delegate void ReceivePDACompletedEventHandler(object sender, ReceivePDACompletedEventArgs e);

    public partial class ReceivePDACompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ReceivePDACompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // res and cnt of the returned RetRes are read by the handler as for any other
                // call.
                return ((RetRes)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// ChangeDocumentStatus completion handlers learn from res whether the call succeeded.
    /// </summary>
    public delegate void ChangeDocumentStatusCompletedEventHandler(object sender, ChangeDocumentStatusCompletedEventArgs e);

    public partial class ChangeDocumentStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ChangeDocumentStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public RetRes Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The answer is the single RetRes in results[0], read only after any error has
                // been rethrown.
                return ((RetRes)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
