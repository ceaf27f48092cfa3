/*
 * Wraps a Java enum of camera positions so C# code can read its two constants, turn an int or a
 * name into one, or list them all. Every member reaches Java through the shared _members table,
 * which finds fields and methods by name plus JNI signature. No constant is cached on the managed
 * side, so each property read or method call goes into Java and wraps what comes back in a managed
 * peer. The internal constructor is how the runtime builds that peer around a Java reference it
 * already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	/// <summary>
	/// <para>Capturing video using the device's rear camera or front camera.</para>
	/// </summary>
	/// <java-name>com/dynamsoft/dce/EnumCameraPosition</java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumCameraPosition", DoNotGenerateAcw=true)]
	public sealed class EnumCameraPosition : global::Java.Lang.Enum {

		/// <java-name>
		/// CP_BACK
		/// </java-name>
		[Register ("CP_BACK")]
		public static global::Com.Dynamsoft.Dce.EnumCameraPosition CpBack {
			get {
				// Each read fetches the static field from Java again. TransferLocalRef hands the
				// returned local reference to the wrapper, which then takes charge of releasing
				// it.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraPosition> (_members.StaticFields.GetObjectValue ("CP_BACK.Lcom/dynamsoft/dce/EnumCameraPosition;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// CP_FRONT
		/// </java-name>
		[Register ("CP_FRONT")]
		public static global::Com.Dynamsoft.Dce.EnumCameraPosition CpFront {
			get {
				// Same pattern as CpBack. The key string joins the Java field name and its JNI
				// type descriptor with a dot, and a mismatch in either part only shows up at run
				// time.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraPosition> (_members.StaticFields.GetObjectValue ("CP_FRONT.Lcom/dynamsoft/dce/EnumCameraPosition;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			// Raw handle of the Java class, for other code in this assembly that has to call into
			// the class directly.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands base-class code the same table used below, so its lookups resolve against this
			// enum's Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Both thresholds come from _members, so they always name the same Java class and
			// managed type that every call here uses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so only the runtime and this assembly wrap existing Java references; user code
		/// cannot make new values of the enum.
		/// </summary>
		internal EnumCameraPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built once per type from the JNI class name; every field and method lookup in this class
		/// goes through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/dynamsoft/dce/EnumCameraPosition", typeof (EnumCameraPosition));

		/// <summary>
		/// <para>convert int value to EnumCameraPosition</para>
		/// </summary>
		/// <returns>
		/// <para>the EnumCameraPosition corresponding to the given value</para>
		/// </returns>
		/// <java-name>
		/// fromValue
		/// </java-name>
		[Register ("fromValue", "(I)Lcom/dynamsoft/dce/EnumCameraPosition;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumCameraPosition FromValue (int value)
		{
			// The id is the method name and its JNI signature joined by a dot: one int in, this
			// enum out.
			const string __id = "fromValue.(I)Lcom/dynamsoft/dce/EnumCameraPosition;";
			try {
				// The JNI call takes a pointer to an argument array, so the single int is packed
				// into one stack slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Java's fromValue does the mapping from number to constant; this wrapper only
				// forwards the int and wraps the result.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <java-name>
		/// valueOf
		/// </java-name>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumCameraPosition;", "")]
		public static unsafe Com.Dynamsoft.Dce.EnumCameraPosition ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumCameraPosition;";
			// The C# string must be copied into a Java string before it can be passed. This
			// creates a local reference that the finally block releases.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's enum valueOf matches the name exactly, and a name that matches no
				// constant makes Java throw; that exception surfaces from this call.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Com.Dynamsoft.Dce.EnumCameraPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on success and on exception alike, so the temporary Java string is released
				// either way.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <java-name>
		/// values
		/// </java-name>
		[Register ("values", "()[Lcom/dynamsoft/dce/EnumCameraPosition;", "")]
		public static unsafe Com.Dynamsoft.Dce.EnumCameraPosition[] Values ()
		{
			const string __id = "values.()[Lcom/dynamsoft/dce/EnumCameraPosition;";
			// values() takes no arguments, so null is passed in place of an argument array.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray builds a new managed array of wrappers from the Java array and takes over
			// the local reference to it.
			return (Com.Dynamsoft.Dce.EnumCameraPosition[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Dynamsoft.Dce.EnumCameraPosition));
		}

	}
}
