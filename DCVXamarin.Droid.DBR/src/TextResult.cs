/*
 * Gives a read-only view over four public Java fields of com.dynamsoft.dbr.TextResult: the format
 * as an int and as text, the decoded text, and the location. The listener implementor passes
 * arrays of these to TextResultEventArgs. DCVBarcodeReader's ResultListener skips null entries and
 * keeps only BarcodeText for the shared BarcodeResult.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// One decoded barcode. Its values are public fields of the Java object and are read from it on
    /// each access.
    /// </summary>
    [Register ("com/dynamsoft/dbr/TextResult", DoNotGenerateAcw = true)]
    public class TextResult : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/TextResult", typeof (TextResult));

        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected TextResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("barcodeFormat")]
        public int BarcodeFormat {
            get {
                const string __id = "barcodeFormat.I";
                // An int field comes back by value, so there is no JNI reference to release.
                return _members.InstanceFields.GetInt32Value (__id, this);
            }
        }

        [Register ("barcodeFormatString")]
        public string BarcodeFormatString {
            get {
                const string __id = "barcodeFormatString.Ljava/lang/String;";
                // GetObjectValue hands back a local JNI reference to the Java string.
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // GetString converts it to a managed string and, because of TransferLocalRef,
                // releases that local reference, so a new string is made on every access.
                return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("barcodeText")]
        public string BarcodeText {
            get {
                const string __id = "barcodeText.Ljava/lang/String;";
                // This follows the same path as BarcodeFormatString and makes a new managed string
                // on each read, so keep it in a local when it is used more than once.
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("localizationResult")]
        public LocalizationResult LocalizationResult {
            get {
                const string __id = "localizationResult.Lcom/dynamsoft/dbr/LocalizationResult;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // GetObject wraps the reference in a LocalizationResult peer and takes over the
                // local reference, and reading ResultPoints from that peer goes back to Java.
                return Java.Lang.Object.GetObject<LocalizationResult> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
