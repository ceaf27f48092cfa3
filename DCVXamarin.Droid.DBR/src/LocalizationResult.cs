/*
 * Exposes one Java field of com.dynamsoft.dbr.LocalizationResult, the corner points, as a
 * read-only property. TextResult.LocalizationResult wraps the Java object, and ResultPoints then
 * reads the field through the JNI member cache on each access, so nothing is stored on the managed
 * side.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// Where a barcode lies in its frame: the corner points, in frame pixels.
    /// </summary>
    [Register ("com/dynamsoft/dbr/LocalizationResult", DoNotGenerateAcw = true)]
    public class LocalizationResult : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/LocalizationResult", typeof (LocalizationResult));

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
        /// Only the runtime makes instances, wrapping Java objects from the SDK, since there is no
        /// public constructor.
        /// </summary>
        protected LocalizationResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("resultPoints")]
        public Android.Graphics.Point[] ResultPoints {
            get {
                // The id is the field name, a dot, then the JNI signature, and
                // [Landroid/graphics/Point; denotes an array of android.graphics.Point.
                const string __id = "resultPoints.[Landroid/graphics/Point;";
                // GetObjectValue returns a local reference, which GetArray releases after copying
                // because of TransferLocalRef.
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // The array is copied into managed peers of its points.
                return (Android.Graphics.Point[]) JNIEnv.GetArray (__v.Handle, JniHandleOwnership.TransferLocalRef, typeof (Android.Graphics.Point));
            }
        }
    }
}
