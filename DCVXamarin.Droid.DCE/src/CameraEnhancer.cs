/*
 * Exposes a Java camera class to C# through JNI. Each property or method looks up its Java method
 * by name and signature in one shared peer-members table, then invokes it on the wrapped Java
 * object. On the way it converts arguments and results between managed wrappers, strings, arrays,
 * primitives and raw JNI handles. Calls also run the other way: each overridable Java method has a
 * static n_ callback, built by a lazily cached delegate factory named in the Register attribute,
 * so Java can reach a C# override on a managed subclass. Camera state callbacks can also be
 * consumed as a .NET event, which creates, registers and later clears a listener implementor on
 * demand.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/CameraEnhancer", DoNotGenerateAcw=true)]
	public class CameraEnhancer : global::Java.Lang.Object {
		/// <summary>
		/// Shared lookup table for every call in this class. It ties the JNI class name to this
		/// managed type and caches the Java constructor and method IDs resolved from the __id
		/// strings, so each name and signature pair is resolved once and reused. A wrong class name
		/// here would make every member below fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/CameraEnhancer", typeof (CameraEnhancer));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared peer-members table instead of
		/// being looked up again; callers borrow it and do not own it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's table, so inherited plumbing resolves
		/// members against this Java class rather than against java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, marks where this binding sits in the hierarchy. An instance
		/// whose managed type is exactly CameraEnhancer is called through normal Java virtual
		/// dispatch. A managed subclass is called non-virtually against this class, so a C#
		/// override that calls base reaches the Java code instead of looping back into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type the table was created with; a subclass instance compares
		/// unequal to it and so gets the non-virtual path described above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The runtime uses it when a Java
		/// reference of this class comes back, for example through GetObject, and transfer says how
		/// the incoming JNI reference is taken over.
		/// </summary>
		protected CameraEnhancer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/constructor[@name='CameraEnhancer' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register (".ctor", "(Landroid/app/Activity;)V", "")]
		public unsafe CameraEnhancer (global::Android.App.Activity? activity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI constructor signature: one android.app.Activity argument and a void result. It
			// must match the Java constructor exactly, or the lookup fails at run time.
			const string __id = "(Landroid/app/Activity;)V";

			// A non-zero Handle means a Java instance is already bound. That happens when Java
			// constructed the object itself and the runtime is now building its managed peer.
			// Creating a second Java object here would leave the first without a peer, so the
			// constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Stack buffer with one slot per Java parameter, in declaration order; it lives
				// only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null activity is passed to Java as a null reference (IntPtr.Zero). Otherwise
				// only the raw handle is passed, which is why the wrapper is kept alive in the
				// finally block.
				__args [0] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// Allocates the Java object using the runtime type of this, so a managed subclass
				// gets its own Java counterpart class instead of the base one. The Java
				// constructor has not run yet at this point.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Takes ownership of the returned local reference and keeps it as this wrapper's
				// long-lived handle. This must happen before FinishCreateInstance, which needs the
				// handle to run the constructor on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same arguments on the object allocated above.
				// If it throws, the exception propagates after the finally block.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the managed Activity wrapper reachable until both JNI steps have finished.
				// Without this, the collector could finalize the wrapper mid-call and release the
				// handle that Java is still reading.
				GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/constructor[@name='CameraEnhancer' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		[global::System.Obsolete ("deprecated")]
		public unsafe CameraEnhancer (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Deprecated twin of the Activity constructor; only this signature string and the
			// parameter type differ. Because Activity derives from Context, C# overload resolution
			// sends an Activity argument to the Activity overload, and callers of this one get an
			// Obsolete warning.
			const string __id = "(Landroid/content/Context;)V";

			// Same early return as the Activity constructor: creation is skipped when the runtime
			// has already attached a Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context becomes a Java null. The Context wrapper's raw handle is only
				// borrowed, not transferred.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the Context wrapper reachable through StartCreateInstance and
				// FinishCreateInstance, even if either throws.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getAutoZoomRange' and count(parameter)=0]"
		static Delegate cb_getAutoZoomRange;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this factory by name, taken from the Register attribute on the
		/// AutoZoomRange getter, when a managed subclass overrides the property and its Java
		/// counterpart needs a native method. The delegate is built on the first request and kept
		/// in cb_getAutoZoomRange for reuse. JNINativeWrapper.CreateDelegate wraps
		/// n_GetAutoZoomRange so that a managed exception is reported to the runtime instead of
		/// unwinding through the Java frame.
		/// </summary>
		static Delegate GetGetAutoZoomRangeHandler ()
		{
			if (cb_getAutoZoomRange == null)
				cb_getAutoZoomRange = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAutoZoomRange);
			return cb_getAutoZoomRange;
		}

		/// <summary>
		/// Entry point Java calls with its environment pointer and its this reference. It finds the
		/// managed peer with DoNotTransfer, because the incoming reference belongs to the JNI
		/// frame. It then reads the property, so a C# override runs, and returns a fresh local
		/// reference that Java owns. A null range goes back as a null Java reference.
		/// </summary>
		static IntPtr n_GetAutoZoomRange (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AutoZoomRange);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setAutoZoomRange' and count(parameter)=1 and parameter[1][@type='android.util.Range']]"
		static Delegate cb_setAutoZoomRange_Landroid_util_Range_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached factory pattern as the getter's handler, here for setAutoZoomRange.
		/// Its delegate takes the Range as a raw handle and returns nothing.
		/// </summary>
		static Delegate GetSetAutoZoomRange_Landroid_util_Range_Handler ()
		{
			if (cb_setAutoZoomRange_Landroid_util_Range_ == null)
				cb_setAutoZoomRange_Landroid_util_Range_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAutoZoomRange_Landroid_util_Range_);
			return cb_setAutoZoomRange_Landroid_util_Range_;
		}

		/// <summary>
		/// Java-to-managed path for the setter. The incoming Range handle is wrapped without taking
		/// ownership, so it stays valid for Java after this returns. It may be null, in which case
		/// AutoZoomRange is set to null.
		/// </summary>
		static void n_SetAutoZoomRange_Landroid_util_Range_ (IntPtr jnienv, IntPtr native__this, IntPtr native_zoomRange)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Util.Range? zoomRange = global::Java.Lang.Object.GetObject<global::Android.Util.Range> (native_zoomRange, JniHandleOwnership.DoNotTransfer);
			__this.AutoZoomRange = zoomRange;
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable in both directions: the getter yields null when Java returns a null Range, and
		/// the setter sends a Java null for a null value.
		/// </summary>
		public virtual unsafe global::Android.Util.Range? AutoZoomRange {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getAutoZoomRange' and count(parameter)=0]"
			[Register ("getAutoZoomRange", "()Landroid/util/Range;", "GetGetAutoZoomRangeHandler")]
			get {
				// Key into the peer-members cache: the Java method name, a dot, then its JNI
				// signature (here no parameters and an android.util.Range result).
				const string __id = "getAutoZoomRange.()Landroid/util/Range;";
			
				// InvokeVirtual chooses the dispatch mode from the runtime type of this, as set up
				// by ThresholdType. Passing null for the argument pointer matches a method that
				// takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over and release the local reference the
				// call returned. A zero handle becomes null instead of a wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.Util.Range> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setAutoZoomRange' and count(parameter)=1 and parameter[1][@type='android.util.Range']]"
			[Register ("setAutoZoomRange", "(Landroid/util/Range;)V", "GetSetAutoZoomRange_Landroid_util_Range_Handler")]
			set {
				// Setter signature: one Range argument and a void result.
				const string __id = "setAutoZoomRange.(Landroid/util/Range;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Only the raw handle crosses JNI, so value must stay reachable until the call
					// ends; the finally block guarantees that.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getCameraPosition' and count(parameter)=0]"
		static Delegate cb_getCameraPosition;
#pragma warning disable 0169
		/// <summary>
		/// Getter-only handler: CameraPosition has no setter here, so getCameraPosition has a
		/// single cached delegate.
		/// </summary>
		static Delegate GetGetCameraPositionHandler ()
		{
			if (cb_getCameraPosition == null)
				cb_getCameraPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraPosition);
			return cb_getCameraPosition;
		}

		/// <summary>
		/// Lets Java read CameraPosition from a managed override and returns the result object as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetCameraPosition (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CameraPosition);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Dynamsoft.Dce.EnumCameraPosition CameraPosition {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getCameraPosition' and count(parameter)=0]"
			[Register ("getCameraPosition", "()Lcom/dynamsoft/dce/EnumCameraPosition;", "GetGetCameraPositionHandler")]
			get {
				// The result is a wrapped Java object, not a C# enum value, since it comes back
				// through GetObject like any other reference type.
				const string __id = "getCameraPosition.()Lcom/dynamsoft/dce/EnumCameraPosition;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The ! only silences the nullable warning. If Java returns null, GetObject yields
				// null, and callers receive it despite the non-nullable property type.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getCameraState' and count(parameter)=0]"
		static Delegate cb_getCameraState;
#pragma warning disable 0169
		/// <summary>
		/// Same cached-delegate factory pattern, for the read-only CameraState property.
		/// </summary>
		static Delegate GetGetCameraStateHandler ()
		{
			if (cb_getCameraState == null)
				cb_getCameraState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraState);
			return cb_getCameraState;
		}

		/// <summary>
		/// Returns the managed override's CameraState to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetCameraState (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CameraState);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only: no setter is registered for the camera state.
		/// </summary>
		public virtual unsafe global::Com.Dynamsoft.Dce.EnumCameraState CameraState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getCameraState' and count(parameter)=0]"
			[Register ("getCameraState", "()Lcom/dynamsoft/dce/EnumCameraState;", "GetGetCameraStateHandler")]
			get {
				const string __id = "getCameraState.()Lcom/dynamsoft/dce/EnumCameraState;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// As with CameraPosition, the non-null annotation is not enforced against a null
				// Java result.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getCameraView' and count(parameter)=0]"
		static Delegate cb_getCameraView;
#pragma warning disable 0169
		/// <summary>
		/// Handler factory for getCameraView. The setter has a separate delegate and factory just
		/// below.
		/// </summary>
		static Delegate GetGetCameraViewHandler ()
		{
			if (cb_getCameraView == null)
				cb_getCameraView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraView);
			return cb_getCameraView;
		}

		static IntPtr n_GetCameraView (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CameraView);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setCameraView' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.DCECameraView']]"
		static Delegate cb_setCameraView_Lcom_dynamsoft_dce_DCECameraView_;
#pragma warning disable 0169
		/// <summary>
		/// Factory for the setCameraView callback, cached separately from the getter's, so each
		/// Java method gets its own native binding.
		/// </summary>
		static Delegate GetSetCameraView_Lcom_dynamsoft_dce_DCECameraView_Handler ()
		{
			if (cb_setCameraView_Lcom_dynamsoft_dce_DCECameraView_ == null)
				cb_setCameraView_Lcom_dynamsoft_dce_DCECameraView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraView_Lcom_dynamsoft_dce_DCECameraView_);
			return cb_setCameraView_Lcom_dynamsoft_dce_DCECameraView_;
		}

		/// <summary>
		/// Wraps the incoming view handle without owning it. A null handle arrives as a null view
		/// and is assigned as such.
		/// </summary>
		static void n_SetCameraView_Lcom_dynamsoft_dce_DCECameraView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraView)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dynamsoft.Dce.DCECameraView? cameraView = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (native_cameraView, JniHandleOwnership.DoNotTransfer);
			__this.CameraView = cameraView;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter is declared non-nullable, while the setter converts a null value to a Java
		/// null, so the property type does not stop null from being written.
		/// </summary>
		public virtual unsafe global::Com.Dynamsoft.Dce.DCECameraView CameraView {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getCameraView' and count(parameter)=0]"
			[Register ("getCameraView", "()Lcom/dynamsoft/dce/DCECameraView;", "GetGetCameraViewHandler")]
			get {
				const string __id = "getCameraView.()Lcom/dynamsoft/dce/DCECameraView;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCECameraView> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setCameraView' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.DCECameraView']]"
			[Register ("setCameraView", "(Lcom/dynamsoft/dce/DCECameraView;)V", "GetSetCameraView_Lcom_dynamsoft_dce_DCECameraView_Handler")]
			set {
				const string __id = "setCameraView.(Lcom/dynamsoft/dce/DCECameraView;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The view wrapper is cast to Java.Lang.Object only to read its Handle; Java
					// receives the same Java object the wrapper stands for.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getFrameRate' and count(parameter)=0]"
		static Delegate cb_getFrameRate;
#pragma warning disable 0169
		/// <summary>
		/// Handler for getFrameRate. Its delegate returns int directly, because a Java int maps to
		/// a 32-bit C# int with no handle conversion.
		/// </summary>
		static Delegate GetGetFrameRateHandler ()
		{
			if (cb_getFrameRate == null)
				cb_getFrameRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrameRate);
			return cb_getFrameRate;
		}

		/// <summary>
		/// Primitive return: no local reference is created, and the override's value goes straight
		/// back to Java.
		/// </summary>
		static int n_GetFrameRate (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FrameRate;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setFrameRate' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate cb_setFrameRate_I;
#pragma warning disable 0169
		/// <summary>
		/// The handler and callback for setFrameRate carry Obsolete attributes, but the FrameRate
		/// setter itself carries none, so callers of the property see no warning.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		static Delegate GetSetFrameRate_IHandler ()
		{
			if (cb_setFrameRate_I == null)
				cb_setFrameRate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFrameRate_I);
			return cb_setFrameRate_I;
		}

		/// <summary>
		/// Receives the frame rate from Java as a plain int and assigns it through the property, so
		/// a managed override of the setter runs.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		static void n_SetFrameRate_I (IntPtr jnienv, IntPtr native__this, int frameRate)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FrameRate = frameRate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both accessors pass a 32-bit int unchanged across JNI; no range check is done on this
		/// side.
		/// </summary>
		public virtual unsafe int FrameRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getFrameRate' and count(parameter)=0]"
			[Register ("getFrameRate", "()I", "GetGetFrameRateHandler")]
			get {
				const string __id = "getFrameRate.()I";
			
				// Int32 variant of the virtual invoke: the result is the Java int itself, so there
				// is nothing to wrap or release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setFrameRate' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFrameRate", "(I)V", "GetSetFrameRate_IHandler")]
			set {
				const string __id = "setFrameRate.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A JniArgumentValue built from an int fills the jint slot; the stack buffer holds
				// it only for this call.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getMaxZoomFactor' and count(parameter)=0]"
		static Delegate cb_getMaxZoomFactor;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the read-only getMaxZoomFactor. A Java float maps directly to a C# float.
		/// </summary>
		static Delegate GetGetMaxZoomFactorHandler ()
		{
			if (cb_getMaxZoomFactor == null)
				cb_getMaxZoomFactor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetMaxZoomFactor);
			return cb_getMaxZoomFactor;
		}

		/// <summary>
		/// Returns the override's float as is; primitives need no reference handling.
		/// </summary>
		static float n_GetMaxZoomFactor (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxZoomFactor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only. SetZoom takes a factor of the same float type, but nothing here checks one
		/// against the other.
		/// </summary>
		public virtual unsafe float MaxZoomFactor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getMaxZoomFactor' and count(parameter)=0]"
			[Register ("getMaxZoomFactor", "()F", "GetGetMaxZoomFactorHandler")]
			get {
				const string __id = "getMaxZoomFactor.()F";
			
				// Single-precision invoke matching the F in the signature. Using an Invoke variant
				// for another return type would call the wrong JNI function.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getResolution' and count(parameter)=0]"
		static Delegate cb_getResolution;
#pragma warning disable 0169
		/// <summary>
		/// Handler for getResolution, which returns the current size as an android.util.Size.
		/// </summary>
		static Delegate GetGetResolutionHandler ()
		{
			if (cb_getResolution == null)
				cb_getResolution = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResolution);
			return cb_getResolution;
		}

		/// <summary>
		/// Returns the override's Size as a new local reference for Java.
		/// </summary>
		static IntPtr n_GetResolution (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Resolution);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reading returns a Size. Changing the resolution goes through SetResolution, which takes
		/// an EnumResolution, not a Size, while ResolutionList holds Size values.
		/// </summary>
		public virtual unsafe global::Android.Util.Size Resolution {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getResolution' and count(parameter)=0]"
			[Register ("getResolution", "()Landroid/util/Size;", "GetGetResolutionHandler")]
			get {
				const string __id = "getResolution.()Landroid/util/Size;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Util.Size> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getResolutionList' and count(parameter)=0]"
		static Delegate cb_getResolutionList;
#pragma warning disable 0169
		/// <summary>
		/// Handler for getResolutionList. The Java side returns a java.util.List, so this delegate
		/// also returns a raw handle.
		/// </summary>
		static Delegate GetGetResolutionListHandler ()
		{
			if (cb_getResolutionList == null)
				cb_getResolutionList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResolutionList);
			return cb_getResolutionList;
		}

		/// <summary>
		/// Converts the managed list from an override into a Java list handle with
		/// JavaList&lt;Size&gt;.ToLocalJniHandle, the list counterpart of JNIEnv.ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetResolutionList (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Android.Util.Size>.ToLocalJniHandle (__this.ResolutionList);
		}
#pragma warning restore 0169

		/// <summary>
		/// Nullable: a null Java list gives a null IList.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Android.Util.Size>? ResolutionList {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getResolutionList' and count(parameter)=0]"
			[Register ("getResolutionList", "()Ljava/util/List;", "GetGetResolutionListHandler")]
			get {
				const string __id = "getResolutionList.()Ljava/util/List;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned java.util.List as a JavaList<Size> that
				// implements IList and takes over the local reference; reading elements goes back
				// through JNI to the Java list.
				return global::Android.Runtime.JavaList<global::Android.Util.Size>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getScanRegion' and count(parameter)=0]"
		static Delegate cb_getScanRegion;
#pragma warning disable 0169
		/// <summary>
		/// Handler for getScanRegion, whose result may be null.
		/// </summary>
		static Delegate GetGetScanRegionHandler ()
		{
			if (cb_getScanRegion == null)
				cb_getScanRegion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScanRegion);
			return cb_getScanRegion;
		}

		/// <summary>
		/// Returns the override's region, or a Java null when it is null.
		/// </summary>
		static IntPtr n_GetScanRegion (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ScanRegion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setScanRegion' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.RegionDefinition']]"
		static Delegate cb_setScanRegion_Lcom_dynamsoft_dce_RegionDefinition_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setScanRegion. Like every setter handler here, its delegate is an Action
		/// taking the environment, the Java this and the argument.
		/// </summary>
		static Delegate GetSetScanRegion_Lcom_dynamsoft_dce_RegionDefinition_Handler ()
		{
			if (cb_setScanRegion_Lcom_dynamsoft_dce_RegionDefinition_ == null)
				cb_setScanRegion_Lcom_dynamsoft_dce_RegionDefinition_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScanRegion_Lcom_dynamsoft_dce_RegionDefinition_);
			return cb_setScanRegion_Lcom_dynamsoft_dce_RegionDefinition_;
		}

		/// <summary>
		/// A null scan region from Java arrives as null and is assigned unchanged.
		/// </summary>
		static void n_SetScanRegion_Lcom_dynamsoft_dce_RegionDefinition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scanRegion)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dynamsoft.Dce.RegionDefinition? scanRegion = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.RegionDefinition> (native_scanRegion, JniHandleOwnership.DoNotTransfer);
			__this.ScanRegion = scanRegion;
		}
#pragma warning restore 0169

		/// <summary>
		/// Null is allowed in both directions for the scan region.
		/// </summary>
		public virtual unsafe global::Com.Dynamsoft.Dce.RegionDefinition? ScanRegion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getScanRegion' and count(parameter)=0]"
			[Register ("getScanRegion", "()Lcom/dynamsoft/dce/RegionDefinition;", "GetGetScanRegionHandler")]
			get {
				const string __id = "getScanRegion.()Lcom/dynamsoft/dce/RegionDefinition;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.RegionDefinition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setScanRegion' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.RegionDefinition']]"
			[Register ("setScanRegion", "(Lcom/dynamsoft/dce/RegionDefinition;)V", "GetSetScanRegion_Lcom_dynamsoft_dce_RegionDefinition_Handler")]
			set {
				const string __id = "setScanRegion.(Lcom/dynamsoft/dce/RegionDefinition;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Reads Handle directly from the region wrapper; a null value becomes a Java
					// null reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getScanRegionVisible' and count(parameter)=0]"
		static Delegate cb_getScanRegionVisible;
#pragma warning disable 0169
		/// <summary>
		/// Handler for getScanRegionVisible. A Java boolean maps to a C# bool.
		/// </summary>
		static Delegate GetGetScanRegionVisibleHandler ()
		{
			if (cb_getScanRegionVisible == null)
				cb_getScanRegionVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetScanRegionVisible);
			return cb_getScanRegionVisible;
		}

		static bool n_GetScanRegionVisible (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScanRegionVisible;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setScanRegionVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
		static Delegate cb_setScanRegionVisible_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setScanRegionVisible. Z is the JNI signature letter for boolean.
		/// </summary>
		static Delegate GetSetScanRegionVisible_ZHandler ()
		{
			if (cb_setScanRegionVisible_Z == null)
				cb_setScanRegionVisible_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScanRegionVisible_Z);
			return cb_setScanRegionVisible_Z;
		}

		/// <summary>
		/// Forwards the flag from Java to the setter, so an override can observe it.
		/// </summary>
		static void n_SetScanRegionVisible_Z (IntPtr jnienv, IntPtr native__this, bool isScanRegionVisible)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ScanRegionVisible = isScanRegionVisible;
		}
#pragma warning restore 0169

		/// <summary>
		/// A boolean pair kept separate from ScanRegion: showing or hiding the region and defining
		/// it are different Java calls.
		/// </summary>
		public virtual unsafe bool ScanRegionVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getScanRegionVisible' and count(parameter)=0]"
			[Register ("getScanRegionVisible", "()Z", "GetGetScanRegionVisibleHandler")]
			get {
				const string __id = "getScanRegionVisible.()Z";
			
				// Boolean invoke matching the Z return type.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setScanRegionVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setScanRegionVisible", "(Z)V", "GetSetScanRegionVisible_ZHandler")]
			set {
				const string __id = "setScanRegionVisible.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool fills the jboolean slot of the argument buffer.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getSelectedCamera' and count(parameter)=0]"
		static Delegate cb_getSelectedCamera;
#pragma warning disable 0169
		/// <summary>
		/// Handler for getSelectedCamera, whose result is a Java String.
		/// </summary>
		static Delegate GetGetSelectedCameraHandler ()
		{
			if (cb_getSelectedCamera == null)
				cb_getSelectedCamera = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectedCamera);
			return cb_getSelectedCamera;
		}

		/// <summary>
		/// Strings are converted, not wrapped. JNIEnv.NewString builds a new Java string from the
		/// override's value and returns its local reference to Java; a null string becomes a Java
		/// null.
		/// </summary>
		static IntPtr n_GetSelectedCamera (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SelectedCamera);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here; the selection is changed through the SelectCamera overloads.
		/// </summary>
		public virtual unsafe string? SelectedCamera {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getSelectedCamera' and count(parameter)=0]"
			[Register ("getSelectedCamera", "()Ljava/lang/String;", "GetGetSelectedCameraHandler")]
			get {
				const string __id = "getSelectedCamera.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString builds a .NET string from the Java one and, with TransferLocalRef,
				// releases the local reference. A null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getVersion' and count(parameter)=0]"
		public unsafe static string Version {
			// Static, so it goes through StaticMethods with no instance and no CameraEnhancer
			// needs to exist. No callback handler is registered, because static methods cannot be
			// overridden.
			[Register ("getVersion", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getVersion.()Ljava/lang/String;";
			
				// No arguments, hence null. The result is a Java String handle converted on the
				// next line.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.DCEFrameListener']]"
		static Delegate cb_addListener_Lcom_dynamsoft_dce_DCEFrameListener_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for addListener. Its delegate returns the int that Java's addListener returns.
		/// </summary>
		static Delegate GetAddListener_Lcom_dynamsoft_dce_DCEFrameListener_Handler ()
		{
			if (cb_addListener_Lcom_dynamsoft_dce_DCEFrameListener_ == null)
				cb_addListener_Lcom_dynamsoft_dce_DCEFrameListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_AddListener_Lcom_dynamsoft_dce_DCEFrameListener_);
			return cb_addListener_Lcom_dynamsoft_dce_DCEFrameListener_;
		}

		/// <summary>
		/// Wraps the listener handle as IDCEFrameListener without taking ownership. Because the
		/// target is an interface, GetObject may return an invoker wrapper rather than a managed
		/// implementation.
		/// </summary>
		static int n_AddListener_Lcom_dynamsoft_dce_DCEFrameListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dynamsoft.Dce.IDCEFrameListener? listener = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.IDCEFrameListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.AddListener (listener);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.DCEFrameListener']]"
		[Register ("addListener", "(Lcom/dynamsoft/dce/DCEFrameListener;)I", "GetAddListener_Lcom_dynamsoft_dce_DCEFrameListener_Handler")]
		public unsafe virtual int AddListener (global::Com.Dynamsoft.Dce.IDCEFrameListener? listener)
		{
			// The int result is returned exactly as Java produced it; this side gives it no
			// meaning.
			const string __id = "addListener.(Lcom/dynamsoft/dce/DCEFrameListener;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener is cast to Java.Lang.Object to reach its handle, so an
				// implementation must derive from that class. A C# type that only implements the
				// interface makes this cast throw InvalidCastException.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the listener wrapper alive for the duration of the call. Whether Java
				// holds on to the listener afterwards is decided by the Java method.
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='close' and count(parameter)=0]"
		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Handler for close.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Lets Java's close run a managed override; there are no arguments or result to convert.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public unsafe virtual void Close ()
		{
			// Close, like Open and the torch methods, is a no-argument void call, so null is
			// passed as the argument pointer. No open or closed state is kept in this wrapper.
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='disableFeatures' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate cb_disableFeatures_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler for disableFeatures, which takes one int.
		/// </summary>
		static Delegate GetDisableFeatures_IHandler ()
		{
			if (cb_disableFeatures_I == null)
				cb_disableFeatures_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_DisableFeatures_I);
			return cb_disableFeatures_I;
		}

		/// <summary>
		/// Forwards the int from Java to the override unchanged.
		/// </summary>
		static void n_DisableFeatures_I (IntPtr jnienv, IntPtr native__this, int enhancerFeatures)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisableFeatures (enhancerFeatures);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='disableFeatures' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("disableFeatures", "(I)V", "GetDisableFeatures_IHandler")]
		public unsafe virtual void DisableFeatures (int enhancerFeatures)
		{
			// The int is passed as is. EnableFeatures and IsFeatureEnabled take the same kind of
			// int, and nothing here checks its value.
			const string __id = "disableFeatures.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enhancerFeatures);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='enableFeatures' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate cb_enableFeatures_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler for enableFeatures.
		/// </summary>
		static Delegate GetEnableFeatures_IHandler ()
		{
			if (cb_enableFeatures_I == null)
				cb_enableFeatures_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_EnableFeatures_I);
			return cb_enableFeatures_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed EnableFeatures.
		/// </summary>
		static void n_EnableFeatures_I (IntPtr jnienv, IntPtr native__this, int enhancerFeatures)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableFeatures (enhancerFeatures);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='enableFeatures' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("enableFeatures", "(I)V", "GetEnableFeatures_IHandler")]
		public unsafe virtual void EnableFeatures (int enhancerFeatures)
		{
			// Same single-int call shape as DisableFeatures; only the Java method name differs.
			const string __id = "enableFeatures.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enhancerFeatures);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getAllCameras' and count(parameter)=0]"
		static Delegate cb_getAllCameras;
#pragma warning disable 0169
		/// <summary>
		/// Handler for getAllCameras, which returns a String array.
		/// </summary>
		static Delegate GetGetAllCamerasHandler ()
		{
			if (cb_getAllCameras == null)
				cb_getAllCameras = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAllCameras);
			return cb_getAllCameras;
		}

		/// <summary>
		/// JNIEnv.NewArray builds a Java String[] from the override's managed array and returns its
		/// local reference; a null array gives a Java null.
		/// </summary>
		static IntPtr n_GetAllCameras (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetAllCameras ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getAllCameras' and count(parameter)=0]"
		[Register ("getAllCameras", "()[Ljava/lang/String;", "GetGetAllCamerasHandler")]
		public unsafe virtual string?[]? GetAllCameras ()
		{
			// The [Ljava/lang/String; part of the signature is the JNI form of a String array
			// result.
			const string __id = "getAllCameras.()[Ljava/lang/String;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray reads the Java String[] into a managed array whose element type is given by
			// typeof(string), and releases the local reference. The cast is needed because
			// GetArray returns System.Array. The whole array or any element may be null.
			return (string?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getFrameFromBuffer' and count(parameter)=1 and parameter[1][@type='boolean']]"
		static Delegate cb_getFrameFromBuffer_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler for getFrameFromBuffer, which takes a boolean and returns a frame object.
		/// </summary>
		static Delegate GetGetFrameFromBuffer_ZHandler ()
		{
			if (cb_getFrameFromBuffer_Z == null)
				cb_getFrameFromBuffer_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_GetFrameFromBuffer_Z);
			return cb_getFrameFromBuffer_Z;
		}

		/// <summary>
		/// The boolean arrives as a C# bool and is forwarded under its own name iskeep.
		/// </summary>
		static IntPtr n_GetFrameFromBuffer_Z (IntPtr jnienv, IntPtr native__this, bool iskeep)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetFrameFromBuffer (iskeep));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='getFrameFromBuffer' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getFrameFromBuffer", "(Z)Lcom/dynamsoft/dce/DCEFrame;", "GetGetFrameFromBuffer_ZHandler")]
		public unsafe virtual global::Com.Dynamsoft.Dce.DCEFrame GetFrameFromBuffer (bool iskeep)
		{
			const string __id = "getFrameFromBuffer.(Z)Lcom/dynamsoft/dce/DCEFrame;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// iskeep fills a jboolean slot. The result is a wrapped frame object that is
			// non-nullable only by annotation.
			__args [0] = new JniArgumentValue (iskeep);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='initLicense' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.dynamsoft.dce.DCELicenseVerificationListener']]"
		[Register ("initLicense", "(Ljava/lang/String;Lcom/dynamsoft/dce/DCELicenseVerificationListener;)V", "")]
		public unsafe static void InitLicense (string? license, global::Com.Dynamsoft.Dce.IDCELicenseVerificationListener? listener)
		{
			// Static and without a handler, since it cannot be overridden. It needs no instance,
			// so it can run before any CameraEnhancer exists.
			const string __id = "initLicense.(Ljava/lang/String;Lcom/dynamsoft/dce/DCELicenseVerificationListener;)V";
			// The Java string is created before the try, so the finally block can always delete
			// it. A null license becomes a Java null.
			IntPtr native_license = JNIEnv.NewString (license);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_license);
				// The listener goes second, matching the signature order; a null listener is
				// passed as a Java null.
				__args [1] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Deletes the temporary Java string. Local references that are never deleted pile
				// up until the thread returns to Java, and a long-running managed thread could
				// fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_license);
				// Keeps the listener reachable until the static call has finished.
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='isFeatureEnabled' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate cb_isFeatureEnabled_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler for isFeatureEnabled.
		/// </summary>
		static Delegate GetIsFeatureEnabled_IHandler ()
		{
			if (cb_isFeatureEnabled_I == null)
				cb_isFeatureEnabled_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsFeatureEnabled_I);
			return cb_isFeatureEnabled_I;
		}

		/// <summary>
		/// Passes the int from Java to the override under its own name, enhancerFeture, and returns
		/// the override's bool.
		/// </summary>
		static bool n_IsFeatureEnabled_I (IntPtr jnienv, IntPtr native__this, int enhancerFeture)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsFeatureEnabled (enhancerFeture);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='isFeatureEnabled' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isFeatureEnabled", "(I)Z", "GetIsFeatureEnabled_IHandler")]
		public unsafe virtual bool IsFeatureEnabled (int enhancerFeture)
		{
			const string __id = "isFeatureEnabled.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enhancerFeture);
			// Returns the boolean Java produces for the given int; no caching, so each query is a
			// JNI call.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='open' and count(parameter)=0]"
		static Delegate cb_open;
#pragma warning disable 0169
		/// <summary>
		/// Handler for open.
		/// </summary>
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Open);
			return cb_open;
		}

		/// <summary>
		/// Lets Java's open run a managed override.
		/// </summary>
		static void n_Open (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Open ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()V", "GetOpenHandler")]
		public unsafe virtual void Open ()
		{
			// Calling Open twice, or Open after Close, is left entirely to the Java method, since
			// this wrapper keeps no state of its own.
			const string __id = "open.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='pause' and count(parameter)=0]"
		static Delegate cb_pause;
#pragma warning disable 0169
		/// <summary>
		/// Pause carries the Obsolete attribute on its handler, its callback and its public method
		/// alike.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Pause);
			return cb_pause;
		}

		/// <summary>
		/// Forwards Java's pause to a managed override.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Pause ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='pause' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		[Register ("pause", "()V", "GetPauseHandler")]
		public unsafe virtual void Pause ()
		{
			// Same no-argument void call shape as Open.
			const string __id = "pause.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='removeListener' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.DCEFrameListener']]"
		static Delegate cb_removeListener_Lcom_dynamsoft_dce_DCEFrameListener_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for removeListener.
		/// </summary>
		static Delegate GetRemoveListener_Lcom_dynamsoft_dce_DCEFrameListener_Handler ()
		{
			if (cb_removeListener_Lcom_dynamsoft_dce_DCEFrameListener_ == null)
				cb_removeListener_Lcom_dynamsoft_dce_DCEFrameListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveListener_Lcom_dynamsoft_dce_DCEFrameListener_);
			return cb_removeListener_Lcom_dynamsoft_dce_DCEFrameListener_;
		}

		/// <summary>
		/// Forwards the listener from Java to the override; a null handle arrives as null.
		/// </summary>
		static void n_RemoveListener_Lcom_dynamsoft_dce_DCEFrameListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dynamsoft.Dce.IDCEFrameListener? listener = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.IDCEFrameListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='removeListener' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.DCEFrameListener']]"
		[Register ("removeListener", "(Lcom/dynamsoft/dce/DCEFrameListener;)V", "GetRemoveListener_Lcom_dynamsoft_dce_DCEFrameListener_Handler")]
		public unsafe virtual void RemoveListener (global::Com.Dynamsoft.Dce.IDCEFrameListener? listener)
		{
			const string __id = "removeListener.(Lcom/dynamsoft/dce/DCEFrameListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Mirrors AddListener: the same cast requirement on the listener and the same null
				// handling.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='resume' and count(parameter)=0]"
		static Delegate cb_resume;
#pragma warning disable 0169
		/// <summary>
		/// Resume pairs with Pause and shares its deprecation.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		static Delegate GetResumeHandler ()
		{
			if (cb_resume == null)
				cb_resume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Resume);
			return cb_resume;
		}

		/// <summary>
		/// Forwards Java's resume to a managed override.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Resume ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='resume' and count(parameter)=0]"
		[global::System.Obsolete ("deprecated")]
		[Register ("resume", "()V", "GetResumeHandler")]
		public unsafe virtual void Resume ()
		{
			const string __id = "resume.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='selectCamera' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.EnumCameraPosition']]"
		static Delegate cb_selectCamera_Lcom_dynamsoft_dce_EnumCameraPosition_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the selectCamera overload taking a camera position object; each overload
		/// gets its own delegate, named after its JNI parameter type.
		/// </summary>
		static Delegate GetSelectCamera_Lcom_dynamsoft_dce_EnumCameraPosition_Handler ()
		{
			if (cb_selectCamera_Lcom_dynamsoft_dce_EnumCameraPosition_ == null)
				cb_selectCamera_Lcom_dynamsoft_dce_EnumCameraPosition_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SelectCamera_Lcom_dynamsoft_dce_EnumCameraPosition_);
			return cb_selectCamera_Lcom_dynamsoft_dce_EnumCameraPosition_;
		}

		/// <summary>
		/// Wraps the position handle without ownership; null is forwarded as null.
		/// </summary>
		static void n_SelectCamera_Lcom_dynamsoft_dce_EnumCameraPosition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraPosition)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dynamsoft.Dce.EnumCameraPosition? cameraPosition = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraPosition> (native_cameraPosition, JniHandleOwnership.DoNotTransfer);
			__this.SelectCamera (cameraPosition);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='selectCamera' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.EnumCameraPosition']]"
		[Register ("selectCamera", "(Lcom/dynamsoft/dce/EnumCameraPosition;)V", "GetSelectCamera_Lcom_dynamsoft_dce_EnumCameraPosition_Handler")]
		public unsafe virtual void SelectCamera (global::Com.Dynamsoft.Dce.EnumCameraPosition? cameraPosition)
		{
			// C# picks this overload for an EnumCameraPosition argument and the string overload
			// for a string. A bare null literal fits both and does not compile without a cast,
			// since neither parameter type converts to the other.
			const string __id = "selectCamera.(Lcom/dynamsoft/dce/EnumCameraPosition;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (cameraPosition == null ? IntPtr.Zero : ((global::Java.Lang.Object) cameraPosition).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (cameraPosition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='selectCamera' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate cb_selectCamera_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the string overload of selectCamera.
		/// </summary>
		static Delegate GetSelectCamera_Ljava_lang_String_Handler ()
		{
			if (cb_selectCamera_Ljava_lang_String_ == null)
				cb_selectCamera_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SelectCamera_Ljava_lang_String_);
			return cb_selectCamera_Ljava_lang_String_;
		}

		/// <summary>
		/// Builds a .NET string from the incoming Java string without releasing its reference,
		/// which the JNI frame still owns.
		/// </summary>
		static void n_SelectCamera_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cameraId)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? cameraId = JNIEnv.GetString (native_cameraId, JniHandleOwnership.DoNotTransfer);
			__this.SelectCamera (cameraId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='selectCamera' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("selectCamera", "(Ljava/lang/String;)V", "GetSelectCamera_Ljava_lang_String_Handler")]
		public unsafe virtual void SelectCamera (string? cameraId)
		{
			// The id is passed as is. GetAllCameras returns strings of the same type, but nothing
			// here checks the id against that list.
			const string __id = "selectCamera.(Ljava/lang/String;)V";
			// Created before the try, so the finally block can delete the local reference even if
			// the call throws.
			IntPtr native_cameraId = JNIEnv.NewString (cameraId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cameraId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_cameraId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setCameraStateListener' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.DCECameraStateListener']]"
		static Delegate cb_setCameraStateListener_Lcom_dynamsoft_dce_DCECameraStateListener_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setCameraStateListener.
		/// </summary>
		static Delegate GetSetCameraStateListener_Lcom_dynamsoft_dce_DCECameraStateListener_Handler ()
		{
			if (cb_setCameraStateListener_Lcom_dynamsoft_dce_DCECameraStateListener_ == null)
				cb_setCameraStateListener_Lcom_dynamsoft_dce_DCECameraStateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCameraStateListener_Lcom_dynamsoft_dce_DCECameraStateListener_);
			return cb_setCameraStateListener_Lcom_dynamsoft_dce_DCECameraStateListener_;
		}

		/// <summary>
		/// The parameter keeps its name DCECameraStateListener, matching the Java parameter, and is
		/// resolved as an interface wrapper.
		/// </summary>
		static void n_SetCameraStateListener_Lcom_dynamsoft_dce_DCECameraStateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_DCECameraStateListener)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dynamsoft.Dce.IDCECameraStateListener? DCECameraStateListener = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.IDCECameraStateListener> (native_DCECameraStateListener, JniHandleOwnership.DoNotTransfer);
			__this.SetCameraStateListener (DCECameraStateListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setCameraStateListener' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.DCECameraStateListener']]"
		[Register ("setCameraStateListener", "(Lcom/dynamsoft/dce/DCECameraStateListener;)V", "GetSetCameraStateListener_Lcom_dynamsoft_dce_DCECameraStateListener_Handler")]
		public unsafe virtual void SetCameraStateListener (global::Com.Dynamsoft.Dce.IDCECameraStateListener? DCECameraStateListener)
		{
			// Called directly and also by CameraStateEvent, which passes its own implementor on
			// the first add and null once the last handler is removed. A direct call does not
			// update weak_implementor_SetCameraStateListener, so the event keeps treating its
			// implementor as registered.
			const string __id = "setCameraStateListener.(Lcom/dynamsoft/dce/DCECameraStateListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same Java.Lang.Object cast and null-to-Java-null conversion as the other
				// listener parameters.
				__args [0] = new JniArgumentValue (DCECameraStateListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) DCECameraStateListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (DCECameraStateListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setFocus' and count(parameter)=2 and parameter[1][@type='android.graphics.PointF'] and parameter[2][@type='com.dynamsoft.dce.EnumFocusMode']]"
		static Delegate cb_setFocus_Landroid_graphics_PointF_Lcom_dynamsoft_dce_EnumFocusMode_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the point-and-mode setFocus overload. Both arguments are objects, so the
		/// delegate takes two handles.
		/// </summary>
		static Delegate GetSetFocus_Landroid_graphics_PointF_Lcom_dynamsoft_dce_EnumFocusMode_Handler ()
		{
			if (cb_setFocus_Landroid_graphics_PointF_Lcom_dynamsoft_dce_EnumFocusMode_ == null)
				cb_setFocus_Landroid_graphics_PointF_Lcom_dynamsoft_dce_EnumFocusMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetFocus_Landroid_graphics_PointF_Lcom_dynamsoft_dce_EnumFocusMode_);
			return cb_setFocus_Landroid_graphics_PointF_Lcom_dynamsoft_dce_EnumFocusMode_;
		}

		/// <summary>
		/// Either argument may arrive as null and is passed to the override as null.
		/// </summary>
		static void n_SetFocus_Landroid_graphics_PointF_Lcom_dynamsoft_dce_EnumFocusMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point, IntPtr native_focusMode)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.PointF? point = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_point, JniHandleOwnership.DoNotTransfer);
			global::Com.Dynamsoft.Dce.EnumFocusMode? focusMode = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumFocusMode> (native_focusMode, JniHandleOwnership.DoNotTransfer);
			__this.SetFocus (point, focusMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setFocus' and count(parameter)=2 and parameter[1][@type='android.graphics.PointF'] and parameter[2][@type='com.dynamsoft.dce.EnumFocusMode']]"
		[Register ("setFocus", "(Landroid/graphics/PointF;Lcom/dynamsoft/dce/EnumFocusMode;)V", "GetSetFocus_Landroid_graphics_PointF_Lcom_dynamsoft_dce_EnumFocusMode_Handler")]
		public unsafe virtual void SetFocus (global::Android.Graphics.PointF? point, global::Com.Dynamsoft.Dce.EnumFocusMode? focusMode)
		{
			const string __id = "setFocus.(Landroid/graphics/PointF;Lcom/dynamsoft/dce/EnumFocusMode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Arguments fill the buffer in signature order, point first and then focus mode;
				// each null becomes a Java null.
				__args [0] = new JniArgumentValue (point == null ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
				__args [1] = new JniArgumentValue (focusMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) focusMode).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers stay reachable until the call returns, because only their raw
				// handles were passed.
				GC.KeepAlive (point);
				GC.KeepAlive (focusMode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setFocus' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		static Delegate cb_setFocus_FF;
#pragma warning disable 0169
		/// <summary>
		/// Handler for the two-float setFocus overload; its delegate takes two floats instead of
		/// handles.
		/// </summary>
		static Delegate GetSetFocus_FFHandler ()
		{
			if (cb_setFocus_FF == null)
				cb_setFocus_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_SetFocus_FF);
			return cb_setFocus_FF;
		}

		/// <summary>
		/// Forwards both coordinates unchanged to the managed overload.
		/// </summary>
		static void n_SetFocus_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFocus (x, y);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setFocus' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("setFocus", "(FF)V", "GetSetFocus_FFHandler")]
		public unsafe virtual void SetFocus (float x, float y)
		{
			// For a call such as SetFocus(0.5f, 0.5f), C# picks this overload; a PointF argument
			// selects the other one. No range is checked here.
			const string __id = "setFocus.(FF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setResolution' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.EnumResolution']]"
		static Delegate cb_setResolution_Lcom_dynamsoft_dce_EnumResolution_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setResolution.
		/// </summary>
		static Delegate GetSetResolution_Lcom_dynamsoft_dce_EnumResolution_Handler ()
		{
			if (cb_setResolution_Lcom_dynamsoft_dce_EnumResolution_ == null)
				cb_setResolution_Lcom_dynamsoft_dce_EnumResolution_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetResolution_Lcom_dynamsoft_dce_EnumResolution_);
			return cb_setResolution_Lcom_dynamsoft_dce_EnumResolution_;
		}

		/// <summary>
		/// Wraps the resolution handle without ownership; null is forwarded as null.
		/// </summary>
		static void n_SetResolution_Lcom_dynamsoft_dce_EnumResolution_ (IntPtr jnienv, IntPtr native__this, IntPtr native_resolution)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dynamsoft.Dce.EnumResolution? resolution = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumResolution> (native_resolution, JniHandleOwnership.DoNotTransfer);
			__this.SetResolution (resolution);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setResolution' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.EnumResolution']]"
		[Register ("setResolution", "(Lcom/dynamsoft/dce/EnumResolution;)V", "GetSetResolution_Lcom_dynamsoft_dce_EnumResolution_Handler")]
		public unsafe virtual void SetResolution (global::Com.Dynamsoft.Dce.EnumResolution? resolution)
		{
			// Takes an EnumResolution object, not the Size that Resolution returns, so a value
			// read from Resolution or ResolutionList cannot be passed back here directly.
			const string __id = "setResolution.(Lcom/dynamsoft/dce/EnumResolution;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (resolution == null ? IntPtr.Zero : ((global::Java.Lang.Object) resolution).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (resolution);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setZoom' and count(parameter)=1 and parameter[1][@type='float']]"
		static Delegate cb_setZoom_F;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setZoom, taking one float.
		/// </summary>
		static Delegate GetSetZoom_FHandler ()
		{
			if (cb_setZoom_F == null)
				cb_setZoom_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetZoom_F);
			return cb_setZoom_F;
		}

		/// <summary>
		/// Forwards the factor from Java to the managed SetZoom.
		/// </summary>
		static void n_SetZoom_F (IntPtr jnienv, IntPtr native__this, float factor)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetZoom (factor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='setZoom' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setZoom", "(F)V", "GetSetZoom_FHandler")]
		public unsafe virtual void SetZoom (float factor)
		{
			// The factor is passed as a Java float; nothing here clamps it or compares it with
			// MaxZoomFactor.
			const string __id = "setZoom.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (factor);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='takePhoto' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.DCEPhotoListener']]"
		static Delegate cb_takePhoto_Lcom_dynamsoft_dce_DCEPhotoListener_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for takePhoto.
		/// </summary>
		static Delegate GetTakePhoto_Lcom_dynamsoft_dce_DCEPhotoListener_Handler ()
		{
			if (cb_takePhoto_Lcom_dynamsoft_dce_DCEPhotoListener_ == null)
				cb_takePhoto_Lcom_dynamsoft_dce_DCEPhotoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TakePhoto_Lcom_dynamsoft_dce_DCEPhotoListener_);
			return cb_takePhoto_Lcom_dynamsoft_dce_DCEPhotoListener_;
		}

		/// <summary>
		/// Forwards the listener from Java to the override; a null handle arrives as null.
		/// </summary>
		static void n_TakePhoto_Lcom_dynamsoft_dce_DCEPhotoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dynamsoft.Dce.IDCEPhotoListener? listener = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.IDCEPhotoListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.TakePhoto (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='takePhoto' and count(parameter)=1 and parameter[1][@type='com.dynamsoft.dce.DCEPhotoListener']]"
		[Register ("takePhoto", "(Lcom/dynamsoft/dce/DCEPhotoListener;)V", "GetTakePhoto_Lcom_dynamsoft_dce_DCEPhotoListener_Handler")]
		public unsafe virtual void TakePhoto (global::Com.Dynamsoft.Dce.IDCEPhotoListener? listener)
		{
			// The method returns void, so nothing comes back from this call itself. The listener
			// wrapper is kept alive only until the call returns.
			const string __id = "takePhoto.(Lcom/dynamsoft/dce/DCEPhotoListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same Java.Lang.Object cast requirement as the frame listener passed to
				// AddListener.
				__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='turnOffTorch' and count(parameter)=0]"
		static Delegate cb_turnOffTorch;
#pragma warning disable 0169
		/// <summary>
		/// Handler for turnOffTorch.
		/// </summary>
		static Delegate GetTurnOffTorchHandler ()
		{
			if (cb_turnOffTorch == null)
				cb_turnOffTorch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TurnOffTorch);
			return cb_turnOffTorch;
		}

		/// <summary>
		/// Forwards Java's turnOffTorch to a managed override.
		/// </summary>
		static void n_TurnOffTorch (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TurnOffTorch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='turnOffTorch' and count(parameter)=0]"
		[Register ("turnOffTorch", "()V", "GetTurnOffTorchHandler")]
		public unsafe virtual void TurnOffTorch ()
		{
			// No arguments. Turning the torch off and on are two separate Java calls, and no torch
			// state is tracked on this side.
			const string __id = "turnOffTorch.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='turnOnTorch' and count(parameter)=0]"
		static Delegate cb_turnOnTorch;
#pragma warning disable 0169
		/// <summary>
		/// Handler for turnOnTorch.
		/// </summary>
		static Delegate GetTurnOnTorchHandler ()
		{
			if (cb_turnOnTorch == null)
				cb_turnOnTorch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TurnOnTorch);
			return cb_turnOnTorch;
		}

		/// <summary>
		/// Forwards Java's turnOnTorch to a managed override.
		/// </summary>
		static void n_TurnOnTorch (IntPtr jnienv, IntPtr native__this)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TurnOnTorch ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='turnOnTorch' and count(parameter)=0]"
		[Register ("turnOnTorch", "()V", "GetTurnOnTorchHandler")]
		public unsafe virtual void TurnOnTorch ()
		{
			const string __id = "turnOnTorch.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='updateAdvancedSettingsFromFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate cb_updateAdvancedSettingsFromFile_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for updateAdvancedSettingsFromFile.
		/// </summary>
		static Delegate GetUpdateAdvancedSettingsFromFile_Ljava_lang_String_Handler ()
		{
			if (cb_updateAdvancedSettingsFromFile_Ljava_lang_String_ == null)
				cb_updateAdvancedSettingsFromFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateAdvancedSettingsFromFile_Ljava_lang_String_);
			return cb_updateAdvancedSettingsFromFile_Ljava_lang_String_;
		}

		/// <summary>
		/// Builds a .NET path string from the Java one without releasing it, then calls the
		/// override.
		/// </summary>
		static void n_UpdateAdvancedSettingsFromFile_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_path)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? path = JNIEnv.GetString (native_path, JniHandleOwnership.DoNotTransfer);
			__this.UpdateAdvancedSettingsFromFile (path);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='updateAdvancedSettingsFromFile' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateAdvancedSettingsFromFile", "(Ljava/lang/String;)V", "GetUpdateAdvancedSettingsFromFile_Ljava_lang_String_Handler")]
		public unsafe virtual void UpdateAdvancedSettingsFromFile (string? path)
		{
			// The path is sent as a Java string; nothing here checks that it names an existing
			// file.
			const string __id = "updateAdvancedSettingsFromFile.(Ljava/lang/String;)V";
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the temporary path string; this runs even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_path);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='updateAdvancedSettingsFromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate cb_updateAdvancedSettingsFromString_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for updateAdvancedSettingsFromString.
		/// </summary>
		static Delegate GetUpdateAdvancedSettingsFromString_Ljava_lang_String_Handler ()
		{
			if (cb_updateAdvancedSettingsFromString_Ljava_lang_String_ == null)
				cb_updateAdvancedSettingsFromString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateAdvancedSettingsFromString_Ljava_lang_String_);
			return cb_updateAdvancedSettingsFromString_Ljava_lang_String_;
		}

		/// <summary>
		/// Builds a .NET string from the Java settings text and passes it to the override.
		/// </summary>
		static void n_UpdateAdvancedSettingsFromString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonString)
		{
			CameraEnhancer __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.CameraEnhancer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? jsonString = JNIEnv.GetString (native_jsonString, JniHandleOwnership.DoNotTransfer);
			__this.UpdateAdvancedSettingsFromString (jsonString);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='CameraEnhancer']/method[@name='updateAdvancedSettingsFromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("updateAdvancedSettingsFromString", "(Ljava/lang/String;)V", "GetUpdateAdvancedSettingsFromString_Ljava_lang_String_Handler")]
		public unsafe virtual void UpdateAdvancedSettingsFromString (string? jsonString)
		{
			// Same string-passing shape as the file variant, but with the settings text itself
			// instead of a path; nothing here parses or checks the text.
			const string __id = "updateAdvancedSettingsFromString.(Ljava/lang/String;)V";
			IntPtr native_jsonString = JNIEnv.NewString (jsonString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonString);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the temporary settings string whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_jsonString);
			}
		}

		/// <summary>
		/// Weak reference to the listener implementor behind CameraStateEvent, shared by the add
		/// and remove accessors. It is null until the first handler is added, and null again after
		/// the last one is removed.
		/// </summary>
		private global::System.WeakReference? weak_implementor_SetCameraStateListener;

		/// <summary>
		/// Lets C# code subscribe to camera state callbacks with += and -= instead of implementing
		/// the listener interface.
		/// </summary>
		public event global::System.EventHandler<global::Com.Dynamsoft.Dce.DCECameraStateEventArgs> CameraStateEvent {
			add {
				// If no live implementor is held, EventHelper creates one through
				// __CreateIDCECameraStateListenerImplementor, records it weakly and registers it
				// with SetCameraStateListener, then adds the handler. Later adds only attach to
				// the existing implementor. For example, two subscribers produce one
				// SetCameraStateListener call and one implementor holding two handlers.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dynamsoft.Dce.IDCECameraStateListener, global::Com.Dynamsoft.Dce.IDCECameraStateListenerImplementor>(
						ref weak_implementor_SetCameraStateListener,
						__CreateIDCECameraStateListenerImplementor,
						SetCameraStateListener,
						__h => __h.Handler += value);
			}
			// Detaches the handler. When __IsEmpty reports no handlers left, the Java listener is
			// cleared with SetCameraStateListener(null) and the weak reference is dropped, so the
			// next add registers a new implementor. Removing when no live implementor is held does
			// nothing.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dynamsoft.Dce.IDCECameraStateListener, global::Com.Dynamsoft.Dce.IDCECameraStateListenerImplementor>(
						ref weak_implementor_SetCameraStateListener,
						global::Com.Dynamsoft.Dce.IDCECameraStateListenerImplementor.__IsEmpty,
						__v => SetCameraStateListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Builds the implementor for CameraStateEvent and passes it this wrapper. EventHelper
		/// calls it only when no live implementor is recorded.
		/// </summary>
		private global::Com.Dynamsoft.Dce.IDCECameraStateListenerImplementor __CreateIDCECameraStateListenerImplementor ()
		{
			return new IDCECameraStateListenerImplementor (this);
		}
	}
}
