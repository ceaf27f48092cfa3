/*
 * Wraps a Java Android camera view so C# code can use it as a FrameLayout, passing every property
 * read, property write and method call across JNI to the Java object. Calls from C# go through the
 * shared static _members table and name the Java member by a "name.(signature)" string. Calls from
 * Java back into managed overrides arrive at the static n_* methods. The Register attributes tie
 * those methods to Java through the Get*Handler methods, each of which builds its delegate once
 * and caches it in a static cb_* field that every instance shares. The public constructors create
 * the Java object first, and all later calls go to that object's handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Dynamsoft.Dce {
	/// <summary>
	/// Maps this managed type to the Java class name, and DoNotGenerateAcw=true means no Java
	/// wrapper class is emitted for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/dynamsoft/dce/DCECameraView", DoNotGenerateAcw=true)]
	public class DCECameraView : global::Android.Widget.FrameLayout {
		/// <summary>
		/// One table per type that holds the Java class reference and caches the method IDs it
		/// finds by name and signature string; every Java call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/DCECameraView", typeof (DCECameraView));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the _members table; `new` hides the member
		/// of the same name inherited from the base binding.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance, for example when
		/// GetObject&lt;DCECameraView&gt; in an n_* callback finds no managed peer yet; transfer
		/// says whether this wrapper takes over the incoming reference.
		/// </summary>
		protected DCECameraView (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lazily created delegates, one per Java member that a managed subclass may override; each
		/// stays null until its Get*Handler first runs, then is reused for all instances.
		/// </summary>
		static Delegate cb_getOverlayVisible;
		static Delegate cb_setOverlayVisible_Z;
		static Delegate cb_getScanRegionVisible;
		static Delegate cb_setScanRegionVisible_Z;
		static Delegate cb_getTorchButtonVisible;
		static Delegate cb_setTorchButtonVisible_Z;
		static Delegate cb_getViewfinderVisible;
		static Delegate cb_setViewfinderVisible_Z;
		static Delegate cb_getVisibleRegionOfVideo;
		static Delegate cb_removeOverlay;
		static Delegate cb_setOverlayColour_II;
		static Delegate cb_setTorchButton_Landroid_graphics_Point_;
		static Delegate cb_setTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_;
		static Delegate cb_setViewfinder_FFFF;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/constructor[@name='DCECameraView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DCECameraView (global::Android.Content.Context context) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this peer, so the
			// constructor returns to avoid creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One stack slot for the single constructor argument; it is freed when the method
				// returns and needs no heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a null reference instead of throwing here.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Passes the runtime type instead of DCECameraView, so a managed subclass is
				// created with its own Java class; the result is a local reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				// Binds this peer to the new Java object and takes over its local reference before
				// FinishCreateInstance, so the peer is already linked when construction completes
				// with the same signature and arguments.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed context reachable until the JNI calls end, so its Java
				// reference, whose raw handle sits in __args, cannot be released during
				// construction.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/constructor[@name='DCECameraView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe DCECameraView (global::Android.Content.Context context, global::Android.Util.IAttributeSet? attrs) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Two argument slots, in the order that the (Context, AttributeSet) signature
				// string lists them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// attrs is nullable, and a null attrs becomes a null Java reference, the same as
				// for context.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				// Both wrappers are kept alive because both raw handles were passed to Java.
				global::System.GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// Named as the third Register argument on the getter below; the runtime calls it when it
		/// registers a managed override, and it wraps n_GetOverlayVisible for JNI once, then
		/// returns the cached delegate.
		/// </summary>
		static Delegate GetGetOverlayVisibleHandler ()
		{
			if (cb_getOverlayVisible == null)
				cb_getOverlayVisible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetOverlayVisible);
			return cb_getOverlayVisible;
		}

		/// <summary>
		/// Entry point from Java: DoNotTransfer finds or creates the managed peer without taking
		/// the caller's reference, then reads the virtual property so a subclass override runs.
		/// </summary>
		static bool n_GetOverlayVisible (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.OverlayVisible;
		}

		static Delegate GetSetOverlayVisible_ZHandler ()
		{
			if (cb_setOverlayVisible_Z == null)
				cb_setOverlayVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetOverlayVisible_Z);
			return cb_setOverlayVisible_Z;
		}

		static void n_SetOverlayVisible_Z (IntPtr jnienv, IntPtr native__this, bool isOverlayVisible)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OverlayVisible = isOverlayVisible;
		}

		/// <summary>
		/// Both accessors call the Java object through InvokeVirtual*; "()Z" means no arguments and
		/// a boolean result, and "(Z)V" means one boolean argument and no result.
		/// </summary>
		public virtual unsafe bool OverlayVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='getOverlayVisible' and count(parameter)=0]"
			[Register ("getOverlayVisible", "()Z", "GetGetOverlayVisibleHandler")]
			get {
				const string __id = "getOverlayVisible.()Z";
				try {
					// A null argument pointer matches the empty parameter list in "()Z"; the
					// finally blocks are empty because no object argument needs to be kept alive.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='setOverlayVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setOverlayVisible", "(Z)V", "GetSetOverlayVisible_ZHandler")]
			set {
				const string __id = "setOverlayVisible.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is packed into a JniArgumentValue to match the Z in the signature.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy pattern as the overlay handlers, for the scan-region flag.
		/// </summary>
		static Delegate GetGetScanRegionVisibleHandler ()
		{
			if (cb_getScanRegionVisible == null)
				cb_getScanRegionVisible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetScanRegionVisible);
			return cb_getScanRegionVisible;
		}

		/// <summary>
		/// Reads the virtual ScanRegionVisible on the managed peer so a subclass override answers
		/// Java.
		/// </summary>
		static bool n_GetScanRegionVisible (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ScanRegionVisible;
		}

		static Delegate GetSetScanRegionVisible_ZHandler ()
		{
			if (cb_setScanRegionVisible_Z == null)
				cb_setScanRegionVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetScanRegionVisible_Z);
			return cb_setScanRegionVisible_Z;
		}

		/// <summary>
		/// Forwards a Java-side write to the virtual setter, which in turn calls
		/// setScanRegionVisible on the Java object.
		/// </summary>
		static void n_SetScanRegionVisible_Z (IntPtr jnienv, IntPtr native__this, bool isScanRegionVisible)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ScanRegionVisible = isScanRegionVisible;
		}

		/// <summary>
		/// Boolean property mapped to getScanRegionVisible and setScanRegionVisible on the Java
		/// object.
		/// </summary>
		public virtual unsafe bool ScanRegionVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='getScanRegionVisible' and count(parameter)=0]"
			[Register ("getScanRegionVisible", "()Z", "GetGetScanRegionVisibleHandler")]
			get {
				const string __id = "getScanRegionVisible.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='setScanRegionVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setScanRegionVisible", "(Z)V", "GetSetScanRegionVisible_ZHandler")]
			set {
				const string __id = "setScanRegionVisible.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Creates the torch-button visibility getter delegate on first use and caches it in
		/// cb_getTorchButtonVisible.
		/// </summary>
		static Delegate GetGetTorchButtonVisibleHandler ()
		{
			if (cb_getTorchButtonVisible == null)
				cb_getTorchButtonVisible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetTorchButtonVisible);
			return cb_getTorchButtonVisible;
		}

		static bool n_GetTorchButtonVisible (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.TorchButtonVisible;
		}

		static Delegate GetSetTorchButtonVisible_ZHandler ()
		{
			if (cb_setTorchButtonVisible_Z == null)
				cb_setTorchButtonVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTorchButtonVisible_Z);
			return cb_setTorchButtonVisible_Z;
		}

		/// <summary>
		/// Java-side writes pass through the managed property, so an override sees every change.
		/// </summary>
		static void n_SetTorchButtonVisible_Z (IntPtr jnienv, IntPtr native__this, bool isTorchButtonVisible)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.TorchButtonVisible = isTorchButtonVisible;
		}

		/// <summary>
		/// Boolean property mapped to getTorchButtonVisible and setTorchButtonVisible; it controls
		/// only visibility, while position and images are set through SetTorchButton.
		/// </summary>
		public virtual unsafe bool TorchButtonVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='getTorchButtonVisible' and count(parameter)=0]"
			[Register ("getTorchButtonVisible", "()Z", "GetGetTorchButtonVisibleHandler")]
			get {
				const string __id = "getTorchButtonVisible.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='setTorchButtonVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTorchButtonVisible", "(Z)V", "GetSetTorchButtonVisible_ZHandler")]
			set {
				const string __id = "setTorchButtonVisible.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the viewfinder visibility getter delegate in cb_getViewfinderVisible on first
		/// use.
		/// </summary>
		static Delegate GetGetViewfinderVisibleHandler ()
		{
			if (cb_getViewfinderVisible == null)
				cb_getViewfinderVisible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetViewfinderVisible);
			return cb_getViewfinderVisible;
		}

		static bool n_GetViewfinderVisible (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ViewfinderVisible;
		}

		static Delegate GetSetViewfinderVisible_ZHandler ()
		{
			if (cb_setViewfinderVisible_Z == null)
				cb_setViewfinderVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetViewfinderVisible_Z);
			return cb_setViewfinderVisible_Z;
		}

		/// <summary>
		/// Java-side viewfinder visibility writes arrive here and go through the virtual setter.
		/// </summary>
		static void n_SetViewfinderVisible_Z (IntPtr jnienv, IntPtr native__this, bool isViewfinderVisible)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.ViewfinderVisible = isViewfinderVisible;
		}

		/// <summary>
		/// Boolean property mapped to getViewfinderVisible and setViewfinderVisible; the
		/// viewfinder's bounds are set separately with SetViewfinder.
		/// </summary>
		public virtual unsafe bool ViewfinderVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='getViewfinderVisible' and count(parameter)=0]"
			[Register ("getViewfinderVisible", "()Z", "GetGetViewfinderVisibleHandler")]
			get {
				const string __id = "getViewfinderVisible.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='setViewfinderVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setViewfinderVisible", "(Z)V", "GetSetViewfinderVisible_ZHandler")]
			set {
				const string __id = "setViewfinderVisible.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Its delegate type _JniMarshal_PP_L differs from the boolean getters because the result
		/// is an object reference.
		/// </summary>
		static Delegate GetGetVisibleRegionOfVideoHandler ()
		{
			if (cb_getVisibleRegionOfVideo == null)
				cb_getVisibleRegionOfVideo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVisibleRegionOfVideo);
			return cb_getVisibleRegionOfVideo;
		}

		/// <summary>
		/// Turns the managed RegionDefinition into a local JNI reference for the Java caller to
		/// receive as the return value.
		/// </summary>
		static IntPtr n_GetVisibleRegionOfVideo (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.VisibleRegionOfVideo);
		}

		/// <summary>
		/// Read-only: the getter is the only Java method mapped, so this property has no setter.
		/// </summary>
		public virtual unsafe global::Com.Dynamsoft.Dce.RegionDefinition? VisibleRegionOfVideo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='getVisibleRegionOfVideo' and count(parameter)=0]"
			[Register ("getVisibleRegionOfVideo", "()Lcom/dynamsoft/dce/RegionDefinition;", "GetGetVisibleRegionOfVideoHandler")]
			get {
				const string __id = "getVisibleRegionOfVideo.()Lcom/dynamsoft/dce/RegionDefinition;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, so it is
					// released once instead of being left open.
					return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.RegionDefinition> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Marked Obsolete like RemoveOverlay, the member it registers.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetRemoveOverlayHandler ()
		{
			if (cb_removeOverlay == null)
				cb_removeOverlay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveOverlay);
			return cb_removeOverlay;
		}

		/// <summary>
		/// Forwards a Java call of removeOverlay to the virtual managed method so an override runs.
		/// </summary>
		[global::System.Obsolete]
		static void n_RemoveOverlay (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveOverlay ();
		}

		/// <summary>
		/// Deprecated on the C# side; it still calls the Java removeOverlay with no arguments, and
		/// "()V" means no parameters and no result.
		/// </summary>
		[global::System.Obsolete ("deprecated")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='removeOverlay' and count(parameter)=0]"
		[Register ("removeOverlay", "()V", "GetRemoveOverlayHandler")]
		public virtual unsafe void RemoveOverlay ()
		{
			const string __id = "removeOverlay.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Builds the two-int delegate type _JniMarshal_PPII_V once for the colour setter.
		/// </summary>
		static Delegate GetSetOverlayColour_IIHandler ()
		{
			if (cb_setOverlayColour_II == null)
				cb_setOverlayColour_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetOverlayColour_II);
			return cb_setOverlayColour_II;
		}

		/// <summary>
		/// The two ints arrive in signature order, strokeColour then backgroundColour, and are
		/// passed on unchanged.
		/// </summary>
		static void n_SetOverlayColour_II (IntPtr jnienv, IntPtr native__this, int strokeColour, int backgroundColour)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetOverlayColour (strokeColour, backgroundColour);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='setOverlayColour' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setOverlayColour", "(II)V", "GetSetOverlayColour_IIHandler")]
		public virtual unsafe void SetOverlayColour (int strokeColour, int backgroundColour)
		{
			// "(II)V": two ints and no result; args[0] must stay strokeColour and args[1]
			// backgroundColour to match.
			const string __id = "setOverlayColour.(II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (strokeColour);
				__args [1] = new JniArgumentValue (backgroundColour);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Handler for the one-argument SetTorchButton overload; the other overload has its own
		/// handler and delegate field because the two signatures differ.
		/// </summary>
		static Delegate GetSetTorchButton_Landroid_graphics_Point_Handler ()
		{
			if (cb_setTorchButton_Landroid_graphics_Point_ == null)
				cb_setTorchButton_Landroid_graphics_Point_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTorchButton_Landroid_graphics_Point_);
			return cb_setTorchButton_Landroid_graphics_Point_;
		}

		/// <summary>
		/// Wraps the incoming Point without taking ownership; the reference stays with the Java
		/// caller.
		/// </summary>
		static void n_SetTorchButton_Landroid_graphics_Point_ (IntPtr jnienv, IntPtr native__this, IntPtr native_torchButtonPosition)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var torchButtonPosition = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_torchButtonPosition, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetTorchButton (torchButtonPosition);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='setTorchButton' and count(parameter)=1 and parameter[1][@type='android.graphics.Point']]"
		[Register ("setTorchButton", "(Landroid/graphics/Point;)V", "GetSetTorchButton_Landroid_graphics_Point_Handler")]
		public virtual unsafe void SetTorchButton (global::Android.Graphics.Point? torchButtonPosition)
		{
			// Signature string with a single android.graphics.Point argument; it selects this
			// overload on the Java side.
			const string __id = "setTorchButton.(Landroid/graphics/Point;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null position becomes a null Java reference.
				__args [0] = new JniArgumentValue ((torchButtonPosition == null) ? IntPtr.Zero : ((global::Java.Lang.Object) torchButtonPosition).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Point wrapper alive until Java has used its handle.
				global::System.GC.KeepAlive (torchButtonPosition);
			}
		}

		/// <summary>
		/// The delegate type _JniMarshal_PPLIILL_V reflects the argument kinds: reference, int,
		/// int, reference, reference.
		/// </summary>
		static Delegate GetSetTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_ == null)
				cb_setTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIILL_V) n_SetTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_);
			return cb_setTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_;
		}

		/// <summary>
		/// All three object references are wrapped with DoNotTransfer; width and height pass
		/// through as plain ints.
		/// </summary>
		static void n_SetTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_torchButtonPosition, int width, int height, IntPtr native_openImg, IntPtr native_closeImg)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var torchButtonPosition = global::Java.Lang.Object.GetObject<global::Android.Graphics.Point> (native_torchButtonPosition, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var openImg = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_openImg, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var closeImg = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_closeImg, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The `!` on openImg matches the C# overload, whose openImg parameter is non-nullable
			// while closeImg is nullable.
			__this.SetTorchButton (torchButtonPosition, width, height, openImg!, closeImg);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='setTorchButton' and count(parameter)=5 and parameter[1][@type='android.graphics.Point'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='android.graphics.drawable.Drawable'] and parameter[5][@type='android.graphics.drawable.Drawable']]"
		[Register ("setTorchButton", "(Landroid/graphics/Point;IILandroid/graphics/drawable/Drawable;Landroid/graphics/drawable/Drawable;)V", "GetSetTorchButton_Landroid_graphics_Point_IILandroid_graphics_drawable_Drawable_Landroid_graphics_drawable_Drawable_Handler")]
		public virtual unsafe void SetTorchButton (global::Android.Graphics.Point? torchButtonPosition, int width, int height, global::Android.Graphics.Drawables.Drawable openImg, global::Android.Graphics.Drawables.Drawable? closeImg)
		{
			// The slot order must follow this signature: Point, int, int, Drawable, Drawable.
			const string __id = "setTorchButton.(Landroid/graphics/Point;IILandroid/graphics/drawable/Drawable;Landroid/graphics/drawable/Drawable;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((torchButtonPosition == null) ? IntPtr.Zero : ((global::Java.Lang.Object) torchButtonPosition).Handle);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				// Although openImg is declared non-nullable, a null value is still sent as a null
				// Java reference.
				__args [3] = new JniArgumentValue ((openImg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) openImg).Handle);
				__args [4] = new JniArgumentValue ((closeImg == null) ? IntPtr.Zero : ((global::Java.Lang.Object) closeImg).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Each of the three reference arguments is kept alive, because their raw handles
				// went into __args.
				global::System.GC.KeepAlive (torchButtonPosition);
				global::System.GC.KeepAlive (openImg);
				global::System.GC.KeepAlive (closeImg);
			}
		}

		/// <summary>
		/// Caches the delegate for the four-float SetViewfinder callback.
		/// </summary>
		static Delegate GetSetViewfinder_FFFFHandler ()
		{
			if (cb_setViewfinder_FFFF == null)
				cb_setViewfinder_FFFF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFFFF_V) n_SetViewfinder_FFFF);
			return cb_setViewfinder_FFFF;
		}

		/// <summary>
		/// The floats arrive in left, top, right, bottom order and go unchanged to the virtual
		/// method.
		/// </summary>
		static void n_SetViewfinder_FFFF (IntPtr jnienv, IntPtr native__this, float left, float top, float right, float bottom)
		{
			var __this = global::Java.Lang.Object.GetObject<DCECameraView> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetViewfinder (left, top, right, bottom);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCECameraView']/method[@name='setViewfinder' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[Register ("setViewfinder", "(FFFF)V", "GetSetViewfinder_FFFFHandler")]
		public virtual unsafe void SetViewfinder (float left, float top, float right, float bottom)
		{
			// "(FFFF)V": four floats and no result; the call SetViewfinder(0.1f, 0.2f, 0.9f, 0.8f)
			// fills slots 0 to 3 with 0.1, 0.2, 0.9 and 0.8 in that order.
			const string __id = "setViewfinder.(FFFF)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (left);
				__args [1] = new JniArgumentValue (top);
				__args [2] = new JniArgumentValue (right);
				__args [3] = new JniArgumentValue (bottom);
				// No object arguments are passed, so the finally block has nothing to keep alive.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
		
	}
}
#pragma warning restore 1591
