/*
 * Wraps a Java object implementing com.dynamsoft.dce.DCEFrameListener so that managed code can
 * call it, and supplies the native entry point that routes Java calls to a managed implementation.
 * The constructor validates the handle and keeps a global reference to the object's class.
 * FrameOutputCallback uses that reference to find and cache the Java method ID, and Dispose frees
 * it. n_FrameOutputCallback, reached through the cached delegate, converts the JNI arguments and
 * calls the managed listener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dynamsoft.dce']/interface[@name='DCEFrameListener']"
	[Register ("com/dynamsoft/dce/DCEFrameListener", DoNotGenerateAcw=true)]
	internal partial class IDCEFrameListenerInvoker : global::Java.Lang.Object, IDCEFrameListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/DCEFrameListener", typeof (IDCEFrameListenerInvoker));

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
			// The wrapped object's runtime class, resolved in the constructor, rather than the
			// interface class used for validation.
			get { return class_ref; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IDCEFrameListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDCEFrameListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Evaluated before the base constructor takes the handle, so an object that does not
			// implement DCEFrameListener is rejected with an InvalidCastException carrying its
			// real class name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.dynamsoft.dce.DCEFrameListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Cleared so that disposing again does not delete an already released global
			// reference.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDCEFrameListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local class reference is valid only during the current native call, so it is
			// promoted to a global reference and the local one is deleted right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_frameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_J;
#pragma warning disable 0169
		static Delegate GetFrameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_JHandler ()
		{
			// Created lazily and stored in the static field, so every caller shares one delegate;
			// CreateDelegate adds exception handling around n_ for the JNI boundary.
			if (cb_frameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_J == null)
				cb_frameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_FrameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_J);
			return cb_frameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_J;
		}

		/// <summary>
		/// Parameters follow the _JniMarshal_PPLJ_V shape: JNI environment, the Java this, the
		/// frame as an object reference, then the Java long passed straight through as a C# long.
		/// </summary>
		static void n_FrameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1)
		{
			global::Com.Dynamsoft.Dce.IDCEFrameListener __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.IDCEFrameListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The frame reference is borrowed from the JNI caller, so DoNotTransfer leaves its
			// release to Java.
			global::Com.Dynamsoft.Dce.DCEFrame p0 = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FrameOutputCallback (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_frameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_J;
		public unsafe void FrameOutputCallback (global::Com.Dynamsoft.Dce.DCEFrame p0, long p1)
		{
			if (id_frameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_J == IntPtr.Zero)
				id_frameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_J = JNIEnv.GetMethodID (class_ref, "frameOutputCallback", "(Lcom/dynamsoft/dce/DCEFrame;J)V");
			JValue* __args = stackalloc JValue [2];
			// A null frame is passed as a null reference; the long in the next slot needs no
			// conversion.
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_frameOutputCallback_Lcom_dynamsoft_dce_DCEFrame_J, __args);
		}

	}
}
