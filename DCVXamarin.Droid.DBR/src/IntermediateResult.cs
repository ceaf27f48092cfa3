/*
 * Wraps com.dynamsoft.dbr.IntermediateResult as a managed peer that exposes no fields or methods.
 * Arrays of it, whose entries may be null, reach IntermediateResultEventArgs through the
 * intermediate result listener implementor's callback.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// A result of one decoding stage, kept when intermediate results are asked for.
    /// </summary>
    [Register ("com/dynamsoft/dbr/IntermediateResult", DoNotGenerateAcw = true)]
    public class IntermediateResult : Java.Lang.Object
    {
        /// <summary>
        /// Lookups are keyed by the Java class name, which must match the Register attribute above
        /// for JNI to find the class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/IntermediateResult", typeof (IntermediateResult));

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
            // ThresholdClass and ThresholdType report this binding's Java class and managed type
            // to the Java.Lang.Object base.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected IntermediateResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}
