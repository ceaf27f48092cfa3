/*
 * Exposes two Java int fields of com.dynamsoft.dbr.PublicRuntimeSettings as read-write properties,
 * and each get and set goes through JNI to the Java object with nothing cached in managed code.
 * DCVBarcodeReader.UpdateRuntimeSettings reads the reader's settings, sets both properties and
 * passes the same object back to the reader, while GetRuntimeSettings copies the two ints into a
 * DBRRuntimeSettings.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// A copy of the reader's runtime settings, as getRuntimeSettings returns it. Changing a field
    /// changes only this copy, until it is passed back to updateRuntimeSettings.
    /// </summary>
    [Register ("com/dynamsoft/dbr/PublicRuntimeSettings", DoNotGenerateAcw = true)]
    public class PublicRuntimeSettings : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/PublicRuntimeSettings", typeof (PublicRuntimeSettings));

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

        protected PublicRuntimeSettings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The shared EnumBarcodeFormat constants stored here are single bits, 0x4000000 for QR and
        /// 0x8000000 for Data Matrix, so OR-ing the two gives 0xC000000.
        /// </summary>
        [Register ("barcodeFormatIds")]
        public int BarcodeFormatIds {
            get {
                const string __id = "barcodeFormatIds.I";
                return _members.InstanceFields.GetInt32Value (__id, this);
            }
            set {
                const string __id = "barcodeFormatIds.I";
                _members.InstanceFields.SetValue (__id, this, value);
            }
        }

        [Register ("expectedBarcodesCount")]
        public int ExpectedBarcodesCount {
            get {
                const string __id = "expectedBarcodesCount.I";
                return _members.InstanceFields.GetInt32Value (__id, this);
            }
            set {
                // There is no range check here, so any int, including zero or a negative count, is
                // written to the Java field as given.
                const string __id = "expectedBarcodesCount.I";
                _members.InstanceFields.SetValue (__id, this, value);
            }
        }
    }
}
