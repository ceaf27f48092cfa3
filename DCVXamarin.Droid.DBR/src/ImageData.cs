/*
 * Wraps the Java class com.dynamsoft.dbr.ImageData as a managed peer that exposes no members of
 * its own. The listener implementors hand it to event handlers with each callback, and
 * DCVBarcodeReader's result listener receives it alongside the frame's results. Instances only
 * ever wrap Java objects the SDK already made, because the only constructor takes an existing
 * reference.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// An image handed to the reader or passed back with its results.
    /// </summary>
    [Register ("com/dynamsoft/dbr/ImageData", DoNotGenerateAcw = true)]
    public class ImageData : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/ImageData", typeof (ImageData));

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
        /// The runtime calls this to wrap a Java reference, and transfer tells the peer whether to
        /// take over and release the reference it was given.
        /// </summary>
        protected ImageData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
