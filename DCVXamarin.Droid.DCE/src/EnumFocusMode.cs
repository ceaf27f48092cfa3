/*
 * Binds a Java enum of camera focus modes with three constants, Defalut, FmContinuousAuto and
 * FmLocked, along with int-to-mode and name-to-mode lookups and a list of all modes. Each property
 * and method resolves its Java member through the shared _members table by name and JNI signature,
 * then wraps what Java returns in a managed peer. Nothing is cached on the C# side, so every read
 * is a JNI call. The internal constructor is used by the runtime to wrap Java references it
 * already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	/// <summary>
	/// <para>The available focus mode of the device's camera.</para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dce/EnumFocusMode
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumFocusMode", DoNotGenerateAcw=true)]
	public sealed class EnumFocusMode : global::Java.Lang.Enum {

		/// <java-name>
		/// DEFALUT
		/// </java-name>
		[Register ("DEFALUT")]
		public static global::Com.Dynamsoft.Dce.EnumFocusMode Defalut {
			get {
				// The key keeps the Java spelling DEFALUT, and it must match the Java field name
				// exactly or the lookup fails when the property is read.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumFocusMode> (_members.StaticFields.GetObjectValue ("DEFALUT.Lcom/dynamsoft/dce/EnumFocusMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// FM_CONTINUOUS_AUTO
		/// </java-name>
		[Register ("FM_CONTINUOUS_AUTO")]
		public static global::Com.Dynamsoft.Dce.EnumFocusMode FmContinuousAuto {
			get {
				// A fresh JNI static field read on every access; the returned local reference is
				// handed to the wrapper to release.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumFocusMode> (_members.StaticFields.GetObjectValue ("FM_CONTINUOUS_AUTO.Lcom/dynamsoft/dce/EnumFocusMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// FM_LOCKED
		/// </java-name>
		[Register ("FM_LOCKED")]
		public static global::Com.Dynamsoft.Dce.EnumFocusMode FmLocked {
			get {
				// Same pattern as the two properties above, reading the FM_LOCKED field.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumFocusMode> (_members.StaticFields.GetObjectValue ("FM_LOCKED.Lcom/dynamsoft/dce/EnumFocusMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			// Java class handle, for other code in this assembly that calls into the class
			// directly.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared table so base-class code resolves members against this enum's
			// Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only the runtime and this assembly wrap Java references; user code cannot
		/// add new focus modes.
		/// </summary>
		internal EnumFocusMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built once per type from the JNI class name; every lookup in this class goes through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/dynamsoft/dce/EnumFocusMode", typeof (EnumFocusMode));

		/// <summary>
		/// <para>convert int value to EnumFocusMode</para>
		/// </summary>
		/// <returns>
		/// <para>the EnumFocusMode corresponding to the given value</para>
		/// </returns>
		/// <java-name>
		/// fromValue
		/// </java-name>
		[Register ("fromValue", "(I)Lcom/dynamsoft/dce/EnumFocusMode;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumFocusMode FromValue (int value)
		{
			// Method name plus JNI signature: one int in, one EnumFocusMode out.
			const string __id = "fromValue.(I)Lcom/dynamsoft/dce/EnumFocusMode;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The mapping from number to mode is done by Java's fromValue; here the result is
				// only wrapped, with the local reference handed over.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumFocusMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <java-name>
		/// valueOf
		/// </java-name>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumFocusMode;", "")]
		public static unsafe Com.Dynamsoft.Dce.EnumFocusMode ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumFocusMode;";
			// Copies the C# string into a Java string; the local reference it creates is freed in
			// the finally block.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// ValueOf needs the Java constant's name, for example "FM_LOCKED", not the C#
				// property name "FmLocked"; Java's valueOf throws for a name that matches no
				// constant.
				return global::Java.Lang.Object.GetObject<Com.Dynamsoft.Dce.EnumFocusMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on success and on exception, so the temporary Java string is always
				// released.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <java-name>
		/// values
		/// </java-name>
		[Register ("values", "()[Lcom/dynamsoft/dce/EnumFocusMode;", "")]
		public static unsafe Com.Dynamsoft.Dce.EnumFocusMode[] Values ()
		{
			const string __id = "values.()[Lcom/dynamsoft/dce/EnumFocusMode;";
			// Passes null for the arguments because values() takes none.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Builds a new managed array of peers from the returned Java array and takes over its
			// local reference.
			return (Com.Dynamsoft.Dce.EnumFocusMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Dynamsoft.Dce.EnumFocusMode));
		}

	}
}
