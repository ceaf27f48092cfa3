/*
 * Gives managed code a callable view of any Java object that implements
 * com.dynamsoft.dce.DCECameraStateListener, and supplies the native entry point through which Java
 * reaches a managed implementation. Construction checks the handle against the interface, then
 * keeps the object's concrete class in a global reference, which Dispose releases.
 * StateChangeCallback looks up the Java method on that class once per instance, then calls it. In
 * the other direction, the delegate from GetStateChangeCallback wraps n_StateChangeCallback, which
 * turns raw JNI handles into managed objects and calls the managed listener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCECameraStateListener']"
	[Register ("com/dynamsoft/dce/DCECameraStateListener", DoNotGenerateAcw=true)]
	internal partial class IDCECameraStateListenerInvoker : global::Java.Lang.Object, IDCECameraStateListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/DCECameraStateListener", typeof (IDCECameraStateListenerInvoker));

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
			// Returns the concrete class of the wrapped object, not the interface class that
			// java_class_ref names.
			get { return class_ref; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IDCECameraStateListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDCECameraStateListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs as the base-constructor argument, so a handle to an object that does not
			// implement the listener throws InvalidCastException, naming its actual Java class,
			// before any peer is set up.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dynamsoft.dce.DCECameraStateListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after release makes a second Dispose skip the delete instead of releasing
			// the same global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDCECameraStateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class comes back as a local reference that does not outlive this native frame,
			// so a global copy is kept for later method lookups and the local one is dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_stateChangeCallback_Lcom_dynamsoft_dce_EnumCameraState_;
#pragma warning disable 0169
		static Delegate GetStateChangeCallback_Lcom_dynamsoft_dce_EnumCameraState_Handler ()
		{
			// Built on first request and cached, so later requests get the same delegate;
			// JNINativeWrapper.CreateDelegate wraps n_ so that exceptions are handled at the JNI
			// boundary.
			if (cb_stateChangeCallback_Lcom_dynamsoft_dce_EnumCameraState_ == null)
				cb_stateChangeCallback_Lcom_dynamsoft_dce_EnumCameraState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StateChangeCallback_Lcom_dynamsoft_dce_EnumCameraState_);
			return cb_stateChangeCallback_Lcom_dynamsoft_dce_EnumCameraState_;
		}

		static void n_StateChangeCallback_Lcom_dynamsoft_dce_EnumCameraState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because the references passed into a native method belong to the JNI
			// caller; the wrappers must not delete them.
			global::Com.Dynamsoft.Dce.IDCECameraStateListener __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.IDCECameraStateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dynamsoft.Dce.EnumCameraState p0 = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StateChangeCallback (p0);
		}
#pragma warning restore 0169

		IntPtr id_stateChangeCallback_Lcom_dynamsoft_dce_EnumCameraState_;
		public unsafe void StateChangeCallback (global::Com.Dynamsoft.Dce.EnumCameraState p0)
		{
			// The method ID is cached per instance because it is looked up on this object's own
			// class_ref.
			if (id_stateChangeCallback_Lcom_dynamsoft_dce_EnumCameraState_ == IntPtr.Zero)
				id_stateChangeCallback_Lcom_dynamsoft_dce_EnumCameraState_ = JNIEnv.GetMethodID (class_ref, "stateChangeCallback", "(Lcom/dynamsoft/dce/EnumCameraState;)V");
			JValue* __args = stackalloc JValue [1];
			// A null state reaches Java as a null reference.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_stateChangeCallback_Lcom_dynamsoft_dce_EnumCameraState_, __args);
		}

	}
}
