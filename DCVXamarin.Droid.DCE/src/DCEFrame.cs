/*
 * Binds a Java frame class to C#, so each property get or set, method call and constructor here
 * forwards over JNI to the matching Java member. Every Java lookup goes through the shared static
 * _members table, keyed by "name.signature" strings. Data crossing the boundary is converted on
 * each call: object handles are wrapped or unwrapped, and byte and int arrays are copied into
 * fresh Java arrays and back again. The static cb_ fields and n_ methods carry calls the other
 * way: when Java invokes one of these members on an object whose managed type overrides it, a
 * registered connector hands JNI a delegate to an n_ method, which finds the managed object and
 * calls the C# member. Copy-backs and GC.KeepAlive calls in finally blocks keep managed arguments
 * current and reachable until the Java call has returned.
 */
using System;

using Android.Runtime;

using Java.Interop;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']"
	[Register ("com/dynamsoft/dce/DCEFrame", DoNotGenerateAcw=true)]
	public class DCEFrame : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='getCropRegion' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Rect CropRegion {
			// The Register attribute ties this getter to the Java method name and JNI signature.
			// It also names GetGetCropRegionHandler as the connector that supplies a callback when
			// Java calls getCropRegion on a managed subclass.
			[Register ("getCropRegion", "()Landroid/graphics/Rect;", "GetGetCropRegionHandler")]
			get {
				// The id string is the key _members uses to find and cache the Java method. Its
				// signature part must match the Java declaration exactly, or the lookup fails when
				// the getter is first used.
				const string __id = "getCropRegion.()Landroid/graphics/Rect;";
				// The call is dispatched virtually, so an override of getCropRegion in a Java
				// subclass runs in place of the base method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the returned Rect wrapper take over the local reference
				// from the call, so the wrapper releases it. A Java null result comes back as a
				// null Rect.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCropRegion", "(Landroid/graphics/Rect;)V", "GetSetCropRegion_Landroid_graphics_Rect_Handler")]
			set {
				const string __id = "setCropRegion.(Landroid/graphics/Rect;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Rect is sent as IntPtr.Zero, which Java receives as null. Otherwise
					// the wrapper's existing handle is passed without making a new reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed Rect reachable until the JNI call returns, so its Java
					// peer cannot be collected while Java is still using the passed handle.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='getFrameId' and count(parameter)=0]"
		public virtual unsafe int FrameId {
			[Register ("getFrameId", "()I", "GetGetFrameIdHandler")]
			get {
				const string __id = "getFrameId.()I";
				// An int comes back as a plain JNI value, so unlike CropRegion there is no
				// reference to take over or release.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setFrameId", "(I)V", "GetSetFrameId_IHandler")]
			set {
				const string __id = "setFrameId.(I)V";
				// One stack slot holds the only argument. Stack memory lives until the setter
				// returns, which covers the synchronous JNI call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// No try/finally or GC.KeepAlive is needed here, because an int argument carries
				// no Java reference that could be collected mid-call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='getHeight' and count(parameter)=0]"
		public virtual unsafe int Height {
			[Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				const string __id = "getHeight.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setHeight", "(I)V", "GetSetHeight_IHandler")]
			set {
				const string __id = "setHeight.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='getIsCropped' and count(parameter)=0]"
		public virtual unsafe bool IsCropped {
			[Register ("getIsCropped", "()Z", "GetGetIsCroppedHandler")]
			get {
				const string __id = "getIsCropped.()Z";
				// The Java boolean, JNI type Z, maps straight to a C# bool in both directions.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			[Register ("setIsCropped", "(Z)V", "GetSetIsCropped_ZHandler")]
			set {
				const string __id = "setIsCropped.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='getOrientation' and count(parameter)=0]"
		public virtual unsafe int Orientation {
			[Register ("getOrientation", "()I", "GetGetOrientationHandler")]
			get {
				const string __id = "getOrientation.()I";
				// The integer passes through unchanged. Nothing in this class checks or maps its
				// value, so any allowed range is decided on the Java side.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setOrientation", "(I)V", "GetSetOrientation_IHandler")]
			set {
				const string __id = "setOrientation.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='getPixelFormat' and count(parameter)=0]"
		public virtual unsafe int PixelFormat {
			[Register ("getPixelFormat", "()I", "GetGetPixelFormatHandler")]
			get {
				const string __id = "getPixelFormat.()I";
				// PixelFormat is a bare int code read from Java. This class defines no constants
				// for it, so callers must supply values the Java side accepts.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setPixelFormat", "(I)V", "GetSetPixelFormat_IHandler")]
			set {
				const string __id = "setPixelFormat.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='getQuality' and count(parameter)=0]"
		public virtual unsafe int Quality {
			[Register ("getQuality", "()I", "GetGetQualityHandler")]
			get {
				const string __id = "getQuality.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setQuality", "(I)V", "GetSetQuality_IHandler")]
			set {
				const string __id = "setQuality.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='getWidth' and count(parameter)=0]"
		public virtual unsafe int Width {
			[Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()I";
				// Width and Height are separate Java calls. Reading both costs two JNI round
				// trips, and the pair is not read as one atomic unit.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setWidth", "(I)V", "GetSetWidth_IHandler")]
			set {
				const string __id = "setWidth.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Only the Java setter is called. This wrapper does nothing to the image bytes or
				// strides when the width changes, so keeping them in step falls to the caller.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']"
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the shared _members lets the base class make its own JNI calls with this
			// type's method table.
			get { return _members; }
		}

		internal static IntPtr class_ref {
			// Exposes the Java class reference held by _members to other code in the same
			// assembly.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report the Java class and managed type where this
			// binding sits. The base class uses them to tell calls on this exact type apart from
			// calls on a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Created once per type, this maps the JNI class name to DCEFrame. Every InstanceMethods
		/// call in this class looks up and caches Java method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/DCEFrame", typeof (DCEFrame));

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. transfer says whether
		/// the wrapper takes over the given reference or makes its own.
		/// </summary>
		protected DCEFrame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/constructor[@name='DCEFrame' and count(parameter)=6 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int[]'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register (".ctor", "([BII[III)V", "")]
		public unsafe DCEFrame (byte[] imageData, int width, int height, int[] strides, int pixelFormat, int frameId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java peer already exists, as when Java itself
			// started the construction. Returning early avoids building a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Each managed array is copied into a new Java array before the call. For example, a
			// 4-byte imageData becomes a Java byte[4] with the same contents.
			IntPtr native_imageData = JNIEnv.NewArray (imageData);
			IntPtr native_strides = JNIEnv.NewArray (strides);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_imageData);
				__args [1] = new JniArgumentValue (width);
				__args [2] = new JniArgumentValue (height);
				__args [3] = new JniArgumentValue (native_strides);
				__args [4] = new JniArgumentValue (pixelFormat);
				__args [5] = new JniArgumentValue (frameId);
				// Passing GetType() rather than typeof(DCEFrame) lets a managed subclass get its
				// own Java peer type.
				var __r = _members.InstanceMethods.StartCreateInstance ("([BII[III)V", GetType (), __args);
				// SetHandle must run between StartCreateInstance and FinishCreateInstance, so this
				// wrapper is bound to the new Java object before construction completes with the
				// same signature and arguments.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BII[III)V", this, __args);
			} finally {
				// After the Java constructor returns, any writes it made to the temporary Java
				// array are copied back into imageData, and the temporary local reference is
				// freed. A null array skips both steps.
				if (imageData != null) {
					JNIEnv.CopyArray (native_imageData, imageData);
					JNIEnv.DeleteLocalRef (native_imageData);
				}
				// The same copy-back and release apply to strides, guarded separately because
				// either array may be null on its own.
				if (strides != null) {
					JNIEnv.CopyArray (native_strides, strides);
					JNIEnv.DeleteLocalRef (native_strides);
				}
				// Keeps both managed arrays reachable until the copy-back has finished.
				GC.KeepAlive (imageData);
				GC.KeepAlive (strides);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/constructor[@name='DCEFrame' and count(parameter)=1 and parameter[1][@type='DCEFrame']]"
		[Register (".ctor", "(Lcom/dynamsoft/dce/DCEFrame;)V", "")]
		public unsafe DCEFrame (global::Com.Dynamsoft.Dce.DCEFrame frame) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null frame is passed to the Java copy constructor as Java null. How that case
				// is handled is decided by the Java constructor.
				__args [0] = new JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dynamsoft/dce/DCEFrame;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dynamsoft/dce/DCEFrame;)V", this, __args);
			} finally {
				// Keeps the source frame's wrapper alive until construction completes, so the
				// handle passed in stays valid.
				GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Cached callback delegate for getCropRegion. It stays null until the connector is first
		/// asked for it.
		/// </summary>
		static Delegate cb_getCropRegion;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this connector, named in the getter's Register attribute, when linking
		/// Java's getCropRegion to a managed override. It builds the delegate once and returns the
		/// cached one afterwards.
		/// </summary>
		static Delegate GetGetCropRegionHandler ()
		{
			if (cb_getCropRegion == null)
				cb_getCropRegion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCropRegion);
			return cb_getCropRegion;
		}

		static IntPtr n_GetCropRegion (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this reference belongs to the Java caller. The
			// lookup returns the managed object already bound to that Java object.
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Rect is returned as a new local reference, which Java owns after the callback
			// returns. A null Rect gives a zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.CropRegion);
		}
#pragma warning restore 0169

		static Delegate cb_setCropRegion_Landroid_graphics_Rect_;
#pragma warning disable 0169
		static Delegate GetSetCropRegion_Landroid_graphics_Rect_Handler ()
		{
			if (cb_setCropRegion_Landroid_graphics_Rect_ == null)
				cb_setCropRegion_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCropRegion_Landroid_graphics_Rect_);
			return cb_setCropRegion_Landroid_graphics_Rect_;
		}

		static void n_SetCropRegion_Landroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cropRegion)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java Rect without taking its reference, because the reference
			// still belongs to the calling Java frame.
			global::Android.Graphics.Rect cropRegion = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_cropRegion, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual CropRegion property, so a managed override's setter is
			// the code that runs.
			__this.CropRegion = cropRegion;
		}
#pragma warning restore 0169

		static Delegate cb_getFrameId;
#pragma warning disable 0169
		static Delegate GetGetFrameIdHandler ()
		{
			if (cb_getFrameId == null)
				cb_getFrameId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFrameId);
			return cb_getFrameId;
		}

		/// <summary>
		/// This has the same shape as n_GetCropRegion, except that an int result needs no handle
		/// conversion on the way back to Java.
		/// </summary>
		static int n_GetFrameId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FrameId;
		}
#pragma warning restore 0169

		static Delegate cb_setFrameId_I;
#pragma warning disable 0169
		static Delegate GetSetFrameId_IHandler ()
		{
			if (cb_setFrameId_I == null)
				cb_setFrameId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFrameId_I);
			return cb_setFrameId_I;
		}

		/// <summary>
		/// Java's int arrives already converted, so only the this handle needs resolving before the
		/// property is set.
		/// </summary>
		static void n_SetFrameId_I (IntPtr jnienv, IntPtr native__this, int frameId)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FrameId = frameId;
		}
#pragma warning restore 0169

		static Delegate cb_getHeight;
#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHeight);
			return cb_getHeight;
		}

		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}
#pragma warning restore 0169

		static Delegate cb_setHeight_I;
#pragma warning disable 0169
		static Delegate GetSetHeight_IHandler ()
		{
			if (cb_setHeight_I == null)
				cb_setHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHeight_I);
			return cb_setHeight_I;
		}

		static void n_SetHeight_I (IntPtr jnienv, IntPtr native__this, int height)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Height = height;
		}
#pragma warning restore 0169

		static Delegate cb_getIsCropped;
#pragma warning disable 0169
		static Delegate GetGetIsCroppedHandler ()
		{
			if (cb_getIsCropped == null)
				cb_getIsCropped = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetIsCropped);
			return cb_getIsCropped;
		}

		/// <summary>
		/// The bool result is returned directly, and JNI receives it as a Java boolean.
		/// </summary>
		static bool n_GetIsCropped (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCropped;
		}
#pragma warning restore 0169

		static Delegate cb_setIsCropped_Z;
#pragma warning disable 0169
		static Delegate GetSetIsCropped_ZHandler ()
		{
			if (cb_setIsCropped_Z == null)
				cb_setIsCropped_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIsCropped_Z);
			return cb_setIsCropped_Z;
		}

		/// <summary>
		/// The incoming Java boolean arrives as a C# bool and is assigned through the virtual
		/// IsCropped property.
		/// </summary>
		static void n_SetIsCropped_Z (IntPtr jnienv, IntPtr native__this, bool isCropped)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IsCropped = isCropped;
		}
#pragma warning restore 0169

		static Delegate cb_getOrientation;
#pragma warning disable 0169
		static Delegate GetGetOrientationHandler ()
		{
			if (cb_getOrientation == null)
				cb_getOrientation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOrientation);
			return cb_getOrientation;
		}

		static int n_GetOrientation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Orientation;
		}
#pragma warning restore 0169

		static Delegate cb_setOrientation_I;
#pragma warning disable 0169
		static Delegate GetSetOrientation_IHandler ()
		{
			if (cb_setOrientation_I == null)
				cb_setOrientation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOrientation_I);
			return cb_setOrientation_I;
		}

		static void n_SetOrientation_I (IntPtr jnienv, IntPtr native__this, int orientation)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Orientation = orientation;
		}
#pragma warning restore 0169

		static Delegate cb_getPixelFormat;
#pragma warning disable 0169
		static Delegate GetGetPixelFormatHandler ()
		{
			if (cb_getPixelFormat == null)
				cb_getPixelFormat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPixelFormat);
			return cb_getPixelFormat;
		}

		static int n_GetPixelFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PixelFormat;
		}
#pragma warning restore 0169

		static Delegate cb_setPixelFormat_I;
#pragma warning disable 0169
		static Delegate GetSetPixelFormat_IHandler ()
		{
			if (cb_setPixelFormat_I == null)
				cb_setPixelFormat_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPixelFormat_I);
			return cb_setPixelFormat_I;
		}

		static void n_SetPixelFormat_I (IntPtr jnienv, IntPtr native__this, int pixelFormat)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PixelFormat = pixelFormat;
		}
#pragma warning restore 0169

		static Delegate cb_getQuality;
#pragma warning disable 0169
		static Delegate GetGetQualityHandler ()
		{
			if (cb_getQuality == null)
				cb_getQuality = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetQuality);
			return cb_getQuality;
		}

		static int n_GetQuality (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Quality;
		}
#pragma warning restore 0169

		static Delegate cb_setQuality_I;
#pragma warning disable 0169
		static Delegate GetSetQuality_IHandler ()
		{
			if (cb_setQuality_I == null)
				cb_setQuality_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetQuality_I);
			return cb_setQuality_I;
		}

		static void n_SetQuality_I (IntPtr jnienv, IntPtr native__this, int quality)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Quality = quality;
		}
#pragma warning restore 0169

		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWidth);
			return cb_getWidth;
		}

		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
#pragma warning restore 0169

		static Delegate cb_setWidth_I;
#pragma warning disable 0169
		static Delegate GetSetWidth_IHandler ()
		{
			if (cb_setWidth_I == null)
				cb_setWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetWidth_I);
			return cb_setWidth_I;
		}

		static void n_SetWidth_I (IntPtr jnienv, IntPtr native__this, int width)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Width = width;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getImageData callback, filled by GetGetImageDataHandler on first
		/// request.
		/// </summary>
		static Delegate cb_getImageData;
#pragma warning disable 0169
		static Delegate GetGetImageDataHandler ()
		{
			if (cb_getImageData == null)
				cb_getImageData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageData);
			return cb_getImageData;
		}

		static IntPtr n_GetImageData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed result into a fresh Java byte array on every call, so
			// Java receives a copy, not the managed array itself.
			return JNIEnv.NewArray (__this.GetImageData ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='getImageData' and count(parameter)=0]"
		[Register ("getImageData", "()[B", "GetGetImageDataHandler")]
		public virtual unsafe byte[] GetImageData ()
		{
			const string __id = "getImageData.()[B";
			// The Java method returns a byte[] as an object reference, so the object-returning
			// invoke is used.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java array into a new managed byte[] and releases the local
			// reference. Writing to the returned array does not alter the Java array; a change
			// reaches Java only by passing the array back through SetImageData.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_getStrides;
#pragma warning disable 0169
		static Delegate GetGetStridesHandler ()
		{
			if (cb_getStrides == null)
				cb_getStrides = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStrides);
			return cb_getStrides;
		}

		static IntPtr n_GetStrides (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// As with image data, the strides are handed to Java as a newly made int array copied
			// from the managed result.
			return JNIEnv.NewArray (__this.GetStrides ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='getStrides' and count(parameter)=0]"
		[Register ("getStrides", "()[I", "GetGetStridesHandler")]
		public virtual unsafe int[] GetStrides ()
		{
			const string __id = "getStrides.()[I";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The Java int[] is copied into a new managed int[], for example a 3-element Java
			// array into a 3-element C# array. Later edits to that copy stay on the C# side.
			return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		}

		static Delegate cb_setImageData_arrayB;
#pragma warning disable 0169
		static Delegate GetSetImageData_arrayBHandler ()
		{
			if (cb_setImageData_arrayB == null)
				cb_setImageData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetImageData_arrayB);
			return cb_setImageData_arrayB;
		}

		static void n_SetImageData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_imageData)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the Java caller's array reference with the caller; only a
			// managed copy is made.
			byte[] imageData = (byte[]) JNIEnv.GetArray (native_imageData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetImageData (imageData);
			// After the override runs, its edits to the managed copy are written back into the
			// caller's Java array, so in-place changes become visible to Java. The null check
			// skips this when Java passed null.
			if (imageData != null)
				JNIEnv.CopyArray (imageData, native_imageData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='setImageData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setImageData", "([B)V", "GetSetImageData_arrayBHandler")]
		public virtual unsafe void SetImageData (byte[] imageData)
		{
			const string __id = "setImageData.([B)V";
			// Java receives a temporary array, not imageData itself. Later edits to imageData in
			// C# therefore reach Java only through another SetImageData call.
			IntPtr native_imageData = JNIEnv.NewArray (imageData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_imageData);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (imageData != null) {
					// Copies back any writes Java made during setImageData. For example, if Java
					// changed element 0 of a 3-byte array, imageData[0] holds the new value
					// afterwards.
					JNIEnv.CopyArray (native_imageData, imageData);
					JNIEnv.DeleteLocalRef (native_imageData);
				}
				// Keeps imageData reachable until the copy-back into it has completed.
				GC.KeepAlive (imageData);
			}
		}

		static Delegate cb_setStrides_arrayI;
#pragma warning disable 0169
		static Delegate GetSetStrides_arrayIHandler ()
		{
			if (cb_setStrides_arrayI == null)
				cb_setStrides_arrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStrides_arrayI);
			return cb_setStrides_arrayI;
		}

		static void n_SetStrides_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_strides)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This converts and copies back like n_SetImageData_arrayB, but for an int array, so
			// the override's edits to strides reach the Java caller's array.
			int[] strides = (int[]) JNIEnv.GetArray (native_strides, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.SetStrides (strides);
			if (strides != null)
				JNIEnv.CopyArray (strides, native_strides);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='setStrides' and count(parameter)=1 and parameter[1][@type='int[]']]"
		[Register ("setStrides", "([I)V", "GetSetStrides_arrayIHandler")]
		public virtual unsafe void SetStrides (int[] strides)
		{
			const string __id = "setStrides.([I)V";
			// The strides are copied into a temporary Java int array that exists only for this
			// call.
			IntPtr native_strides = JNIEnv.NewArray (strides);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_strides);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (strides != null) {
					// Writes Java made to the temporary strides array are copied back into the
					// caller's C# array before the local reference is freed.
					JNIEnv.CopyArray (native_strides, strides);
					JNIEnv.DeleteLocalRef (native_strides);
				}
				GC.KeepAlive (strides);
			}
		}

		/// <summary>
		/// Cached delegate for the toBitmap callback, built once by GetToBitmapHandler.
		/// </summary>
		static Delegate cb_toBitmap;
#pragma warning disable 0169
		static Delegate GetToBitmapHandler ()
		{
			if (cb_toBitmap == null)
				cb_toBitmap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToBitmap);
			return cb_toBitmap;
		}

		static IntPtr n_ToBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dynamsoft.Dce.DCEFrame __this = global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.DCEFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Bitmap is handed to Java as a new local reference, and a null result is
			// sent as a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.ToBitmap ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='DCEFrame']/method[@name='toBitmap' and count(parameter)=0]"
		[Register ("toBitmap", "()Landroid/graphics/Bitmap;", "GetToBitmapHandler")]
		public virtual unsafe global::Android.Graphics.Bitmap ToBitmap ()
		{
			const string __id = "toBitmap.()Landroid/graphics/Bitmap;";
			// toBitmap is invoked virtually, so a Java subclass override of it runs in place of
			// the base method.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef gives the returned Bitmap wrapper ownership of the call's local
			// reference. A null Java result yields a null Bitmap.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
