/*
 * Exposes the constants of a Java enum to C#. Each static property looks up its Java static field
 * through the cached JNI members on every read and wraps the returned reference as an
 * EnumPresetTemplate. Because the constructor is internal, C# code gets instances only from these
 * properties or from the runtime.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// The preset templates updateRuntimeSettings takes; each constant is a Java object, so one
    /// constant read twice gives the same peer.
    /// </summary>
    [Register ("com/dynamsoft/dbr/EnumPresetTemplate", DoNotGenerateAcw = true)]
    public sealed class EnumPresetTemplate : Java.Lang.Enum
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/EnumPresetTemplate", typeof (EnumPresetTemplate));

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

        /// <summary>
        /// Only the binding runtime wraps Java references here; C# code cannot make a new enum
        /// value.
        /// </summary>
        internal EnumPresetTemplate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("DEFAULT")]
        public static EnumPresetTemplate Default {
            get {
                // The id is the field name plus its Java type signature; both must match the Java
                // class exactly for the JNI lookup to find the field.
                const string __id = "DEFAULT.Lcom/dynamsoft/dbr/EnumPresetTemplate;";
                var __v = _members.StaticFields.GetObjectValue (__id);
                // TransferLocalRef hands the local reference to GetObject, which then owns and
                // releases it.
                return Java.Lang.Object.GetObject<EnumPresetTemplate> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("VIDEO_SINGLE_BARCODE")]
        public static EnumPresetTemplate VideoSingleBarcode {
            get {
                const string __id = "VIDEO_SINGLE_BARCODE.Lcom/dynamsoft/dbr/EnumPresetTemplate;";
                // Same lookup as Default; only the field id differs.
                var __v = _members.StaticFields.GetObjectValue (__id);
                return Java.Lang.Object.GetObject<EnumPresetTemplate> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
