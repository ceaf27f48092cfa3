/*
 * Wraps a Java object implementing com.dynamsoft.dce.DCEPhotoListener so that managed code can
 * call it, and supplies the native entry point that delivers Java photo callbacks to a managed
 * listener. Setup and teardown follow the usual pattern: validate the handle, keep a global class
 * reference, release it in Dispose. Photo bytes cross the boundary as copies in both directions,
 * and changes made by the callee are copied back, so either side sees what the other wrote into
 * the array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCEPhotoListener']"
	[Register ("com/dynamsoft/dce/DCEPhotoListener", DoNotGenerateAcw=true)]
	internal partial class IDCEPhotoListenerInvoker : global::Java.Lang.Object, IDCEPhotoListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/DCEPhotoListener", typeof (IDCEPhotoListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IDCEPhotoListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDCEPhotoListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dynamsoft.dce.DCEPhotoListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference taken in the constructor is freed here, and zeroing it
			// stops a second Dispose from freeing it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDCEPhotoListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is promoted to a global reference because the local one would be invalid
			// after this native frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_photoOutputCallback_arrayB;
#pragma warning disable 0169
		static Delegate GetPhotoOutputCallback_arrayBHandler ()
		{
			// Lazily created once and then reused; the wrapped n_ method gets exception handling
			// at the JNI boundary.
			if (cb_photoOutputCallback_arrayB == null)
				cb_photoOutputCallback_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PhotoOutputCallback_arrayB);
			return cb_photoOutputCallback_arrayB;
		}

		static void n_PhotoOutputCallback_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dynamsoft.Dce.IDCEPhotoListener __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.IDCEPhotoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java byte array into a new managed array, so the handler works
			// on a copy rather than on Java memory.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.PhotoOutputCallback (p0);
			// After the handler returns, its changes are written back into the Java array; for
			// example, if the handler sets p0[0] from 0 to 5, the Java caller reads 5. Only a
			// non-null array is copied back.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		IntPtr id_photoOutputCallback_arrayB;
		public unsafe void PhotoOutputCallback (byte[] p0)
		{
			if (id_photoOutputCallback_arrayB == IntPtr.Zero)
				id_photoOutputCallback_arrayB = JNIEnv.GetMethodID (class_ref, "photoOutputCallback", "([B)V");
			// NewArray makes a Java byte array holding a copy of p0, and that array is what the
			// Java listener receives.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_photoOutputCallback_arrayB, __args);
			// Copies any changes the Java listener made back into p0, then releases the local
			// array reference; both steps run only when p0 is not null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
