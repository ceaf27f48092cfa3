/*
 * Exposes the Java enum com.dynamsoft.dce.EnumResolution to managed code as a wrapper over
 * Java.Lang.Enum. The static properties and the FromValue, ValueOf and Values methods all work
 * through the shared _members table. Each property reads its Java static field again on every
 * call, and each method invokes the matching Java static method. The JNI local reference that
 * comes back is handed to GetObject or GetArray with TransferLocalRef, which produces the managed
 * result and releases the reference. class_ref and the threshold overrides all resolve to the
 * class handle that _members holds.
 */
using System;
using System.ComponentModel;
using Android.Runtime;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumResolution']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumResolution", DoNotGenerateAcw=true)]
	public sealed partial class EnumResolution : global::Java.Lang.Enum {

		/// <summary>
		/// Binds the JNI name com/dynamsoft/dce/EnumResolution to this managed type; field reads,
		/// method calls, the class handle and ManagedPeerType used below all come from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dynamsoft/dce/EnumResolution", typeof (EnumResolution));
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumResolution']/field[@name='DEFALUT']"
		[Register ("DEFALUT")]
		public static global::Com.Dynamsoft.Dce.EnumResolution Defalut {
			get {
				// The key is the Java field name, a dot, then its JNI type signature.
				// GetObjectValue returns a local reference, which GetObject takes over and
				// releases, so repeated reads do not pile up references. Nothing is cached here,
				// so each read crosses JNI again.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumResolution> (_members.StaticFields.GetObjectValue ("DEFALUT.Lcom/dynamsoft/dce/EnumResolution;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumResolution']/field[@name='RESOLUTION_1080P']"
		[Register ("RESOLUTION_1080P")]
		public static global::Com.Dynamsoft.Dce.EnumResolution Resolution1080p {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumResolution> (_members.StaticFields.GetObjectValue ("RESOLUTION_1080P.Lcom/dynamsoft/dce/EnumResolution;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumResolution']/field[@name='RESOLUTION_2K']"
		[Register ("RESOLUTION_2K")]
		public static global::Com.Dynamsoft.Dce.EnumResolution Resolution2k {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumResolution> (_members.StaticFields.GetObjectValue ("RESOLUTION_2K.Lcom/dynamsoft/dce/EnumResolution;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumResolution']/field[@name='RESOLUTION_480P']"
		[Register ("RESOLUTION_480P")]
		public static global::Com.Dynamsoft.Dce.EnumResolution Resolution480p {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumResolution> (_members.StaticFields.GetObjectValue ("RESOLUTION_480P.Lcom/dynamsoft/dce/EnumResolution;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumResolution']/field[@name='RESOLUTION_4K']"
		[Register ("RESOLUTION_4K")]
		public static global::Com.Dynamsoft.Dce.EnumResolution Resolution4k {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumResolution> (_members.StaticFields.GetObjectValue ("RESOLUTION_4K.Lcom/dynamsoft/dce/EnumResolution;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumResolution']/field[@name='RESOLUTION_720P']"
		[Register ("RESOLUTION_720P")]
		public static global::Com.Dynamsoft.Dce.EnumResolution Resolution720p {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumResolution> (_members.StaticFields.GetObjectValue ("RESOLUTION_720P.Lcom/dynamsoft/dce/EnumResolution;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumResolution']/field[@name='RESOLUTION_AUTO']"
		[Register ("RESOLUTION_AUTO")]
		public static global::Com.Dynamsoft.Dce.EnumResolution ResolutionAuto {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumResolution> (_members.StaticFields.GetObjectValue ("RESOLUTION_AUTO.Lcom/dynamsoft/dce/EnumResolution;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Hides the inherited class_ref so that code asking this type for its class handle gets
		/// com/dynamsoft/dce/EnumResolution instead of a base class.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both name this exact class, and Java.Lang.Object
			// compares them with the runtime type to choose how calls are dispatched; the class is
			// sealed, so the runtime type always equals ThresholdType.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is provided to preserve the existing type.Handle behavior which doesn't
		// always invoke the most-derived type's constructor; see https://github.com/xamarin/xamarin-android/issues/2180
		internal EnumResolution (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumResolution']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromValue", "(I)Lcom/dynamsoft/dce/EnumResolution;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumResolution FromValue (int value)
		{
			// Java method name, a dot, then the JNI signature: one int argument (I), returning an
			// EnumResolution.
			const string __id = "fromValue.(I)Lcom/dynamsoft/dce/EnumResolution;";
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (value);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The Java fromValue method alone decides which constant corresponds to the int; the
			// result is wrapped the same way as the static properties.
			return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumResolution> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumResolution']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumResolution;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumResolution ValueOf (string name)
		{
			// The argument must be a Java constant name, not a C# property name:
			// ValueOf("RESOLUTION_720P") matches the field that Resolution720p reads, while
			// "Resolution720p" matches no constant. The managed string first becomes a Java string
			// local reference.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumResolution;";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				// valueOf on a Java enum throws when no constant has that exact name, and that
				// exception surfaces here instead of a null result.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumResolution> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the Java string made for the name is
				// released either way.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='EnumResolution']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/dynamsoft/dce/EnumResolution;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumResolution[] Values ()
		{
			const string __id = "values.()[Lcom/dynamsoft/dce/EnumResolution;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray builds a new managed array from the returned Java array and releases the
			// Java reference through TransferLocalRef; a Java enum's values() returns a fresh
			// array on each call, so a caller can change the result without affecting later calls.
			return (global::Com.Dynamsoft.Dce.EnumResolution[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Dynamsoft.Dce.EnumResolution));
		}
		
	}
}
