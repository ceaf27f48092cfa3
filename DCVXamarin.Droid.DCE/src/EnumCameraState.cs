/*
 * Gives C# access to a Java enum of camera states through five static properties, one per
 * constant, plus lookups by int and by name and a full listing. All of them go through the single
 * _members table, which resolves Java members from a name plus JNI signature string at call time.
 * No constant is held in a managed field, so reading a property always asks Java for the static
 * field and wraps the result as a managed peer. The internal constructor lets the runtime wrap a
 * Java reference it already has.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	/// <summary>
	/// <para>Each enum item in this class represents a video camera state.</para>
	/// </summary>
	/// <java-name>com/dynamsoft/dce/EnumCameraState</java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumCameraState", DoNotGenerateAcw=true)]
	public sealed class EnumCameraState : global::Java.Lang.Enum {

		/// <java-name>
		/// CLOSED
		/// </java-name>
		[Register ("CLOSED")]
		public static global::Com.Dynamsoft.Dce.EnumCameraState Closed {
			get {
				// Reads the static CLOSED field. The key is the field name, a dot, then its JNI
				// type descriptor; a typo in either part only fails when the property is read.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraState> (_members.StaticFields.GetObjectValue ("CLOSED.Lcom/dynamsoft/dce/EnumCameraState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// CLOSING
		/// </java-name>
		[Register ("CLOSING")]
		public static global::Com.Dynamsoft.Dce.EnumCameraState Closing {
			get {
				// Like every property here, this does a fresh JNI field read on each access
				// instead of returning a stored value.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraState> (_members.StaticFields.GetObjectValue ("CLOSING.Lcom/dynamsoft/dce/EnumCameraState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// DEFAULT
		/// </java-name>
		[Register ("DEFAULT")]
		public static global::Com.Dynamsoft.Dce.EnumCameraState Default {
			get {
				// Default names a camera state constant like the others; it is not the C# default,
				// since default(EnumCameraState) is null.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraState> (_members.StaticFields.GetObjectValue ("DEFAULT.Lcom/dynamsoft/dce/EnumCameraState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// OPENED
		/// </java-name>
		[Register ("OPENED")]
		public static global::Com.Dynamsoft.Dce.EnumCameraState Opened {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraState> (_members.StaticFields.GetObjectValue ("OPENED.Lcom/dynamsoft/dce/EnumCameraState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>
		/// OPENING
		/// </java-name>
		[Register ("OPENING")]
		public static global::Com.Dynamsoft.Dce.EnumCameraState Opening {
			get {
				// Last of the five properties. To reach a further Java constant from C#, a
				// matching property with its own field key would be needed.
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraState> (_members.StaticFields.GetObjectValue ("OPENING.Lcom/dynamsoft/dce/EnumCameraState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			// Handle of the Java class, for use by other code in this assembly.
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
			// Taken from the same table as every call here, so it always names this enum's Java
			// class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered in _members, matching the Java class given by
			// ThresholdClass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java reference is already in hand. Internal, so user code cannot create new
		/// values of this enum.
		/// </summary>
		internal EnumCameraState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once per type from the JNI class name. All field and method lookups in this
		/// class are keyed against it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/dynamsoft/dce/EnumCameraState", typeof (EnumCameraState));

		/// <summary>
		/// <para>convert int value to EnumCameraState</para>
		/// </summary>
		/// <returns>
		/// <para>the EnumCameraState corresponding to the given value</para>
		/// </returns>
		/// <java-name>
		/// fromValue
		/// </java-name>
		[Register ("fromValue", "(I)Lcom/dynamsoft/dce/EnumCameraState;", "")]
		public static unsafe global::Com.Dynamsoft.Dce.EnumCameraState FromValue (int value)
		{
			// Method name and JNI signature joined by a dot: takes an int, returns this enum.
			const string __id = "fromValue.(I)Lcom/dynamsoft/dce/EnumCameraState;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The number-to-state mapping lives in Java's fromValue; this call only passes the
				// int across and wraps what comes back.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Dynamsoft.Dce.EnumCameraState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <java-name>
		/// valueOf
		/// </java-name>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumCameraState;", "")]
		public static unsafe Com.Dynamsoft.Dce.EnumCameraState ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/dynamsoft/dce/EnumCameraState;";
			// Copies the C# string into a new Java string whose local reference must be freed
			// afterwards.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's enum valueOf needs the exact Java constant name, such as OPENED, and
				// throws for any name that matches no constant.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Com.Dynamsoft.Dce.EnumCameraState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not the call threw, so the Java string made above is always
				// released.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <java-name>
		/// values
		/// </java-name>
		[Register ("values", "()[Lcom/dynamsoft/dce/EnumCameraState;", "")]
		public static unsafe Com.Dynamsoft.Dce.EnumCameraState[] Values ()
		{
			const string __id = "values.()[Lcom/dynamsoft/dce/EnumCameraState;";
			// No argument array, since values() takes no arguments.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Copies the Java array into a new managed array of peers and takes over the array's
			// local reference.
			return (Com.Dynamsoft.Dce.EnumCameraState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (Com.Dynamsoft.Dce.EnumCameraState));
		}
	}
}
