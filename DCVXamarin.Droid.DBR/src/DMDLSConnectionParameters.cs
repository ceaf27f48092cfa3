/*
 * Exposes a Java class to C#. The public constructor creates the matching Java object through JNI
 * and attaches its handle to this wrapper. OrganizationID reads and writes that Java object's
 * field directly, so the value lives on the Java side, not in the wrapper.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Dynamsoft.Dbr
{
    /// <summary>
    /// The connection to a licence server that initLicenseFromDLS uses.
    /// </summary>
    [Register ("com/dynamsoft/dbr/DMDLSConnectionParameters", DoNotGenerateAcw = true)]
    public class DMDLSConnectionParameters : Java.Lang.Object
    {
        /// <summary>
        /// Caches the JNI lookups of the Java class; the constructor and the field access below go
        /// through it, each keyed by a name and JNI signature string.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dbr/DMDLSConnectionParameters", typeof (DMDLSConnectionParameters));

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
        /// Lets the runtime wrap an existing Java object; transfer tells whether this wrapper takes
        /// over the reference.
        /// </summary>
        protected DMDLSConnectionParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe DMDLSConnectionParameters () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";
            // A handle already set means the Java object already exists for this wrapper, so a
            // second one must not be created.
            if (Handle != IntPtr.Zero)
                return;
            // StartCreateInstance yields the new Java object's reference; SetHandle must adopt it
            // before FinishCreateInstance is called with this wrapper.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        [Register ("organizationID")]
        public string OrganizationID {
            get {
                const string __id = "organizationID.Ljava/lang/String;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // Each read fetches the Java field again; TransferLocalRef lets GetString release
                // the local reference after converting it.
                return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "organizationID.Ljava/lang/String;";
                // A Java copy of the string is made only for this call, and its local reference is
                // deleted in finally, even if setting the field throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
    }
}
