/*
 * Lets a managed event act as a Java camera-state listener. Each instance creates a Java object of
 * the registered mono class, and each StateChangeCallback call raises Handler with the stored
 * sender and a new DCECameraStateEventArgs.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	[global::Android.Runtime.Register ("mono/com/dynamsoft/dce/DCECameraStateListenerImplementor")]
	sealed partial class IDCECameraStateListenerImplementor : global::Java.Lang.Object, global::Com.Dynamsoft.Dce.IDCECameraStateListener {
		object sender;

		public IDCECameraStateListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dynamsoft/dce/DCECameraStateListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		public global::System.EventHandler<global::Com.Dynamsoft.Dce.DCECameraStateEventArgs> Handler;
#pragma warning restore 0649

		public void StateChangeCallback (global::Com.Dynamsoft.Dce.EnumCameraState p0)
		{
			// Handler is copied to a local first, so a handler removed on another thread between
			// the null check and the call cannot lead to invoking null.
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::Com.Dynamsoft.Dce.DCECameraStateEventArgs (p0));
		}

		internal static bool __IsEmpty (IDCECameraStateListenerImplementor value)
		{
			// True once no handler remains, meaning this listener no longer forwards anything.
			return value.Handler == null;
		}
	}
}
