/*
 * Bridges Java frame callbacks to a managed event. Each instance creates a Java object of the
 * registered mono class, and every FrameOutputCallback call raises Handler with the stored sender
 * and a DCEFrameEventArgs built from the frame and the long value.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	[global::Android.Runtime.Register ("mono/com/dynamsoft/dce/DCEFrameListenerImplementor")]
	sealed partial class IDCEFrameListenerImplementor : global::Java.Lang.Object, global::Com.Dynamsoft.Dce.IDCEFrameListener {
		object sender;

		public IDCEFrameListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dynamsoft/dce/DCEFrameListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// StartCreateInstance allocated the Java object; this runs its no-argument constructor
			// (signature ()V) only once the managed peer holds the handle.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		public global::System.EventHandler<global::Com.Dynamsoft.Dce.DCEFrameEventArgs> Handler;
#pragma warning restore 0649

		public void FrameOutputCallback (global::Com.Dynamsoft.Dce.DCEFrame p0, long p1)
		{
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::Com.Dynamsoft.Dce.DCEFrameEventArgs (p0, p1));
		}

		internal static bool __IsEmpty (IDCEFrameListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
