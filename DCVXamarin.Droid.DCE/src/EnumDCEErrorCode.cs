/*
 * Mirrors a Java class that only holds int error codes, exposed here as C# constants, plus what is
 * needed to create an instance of that class. The codes fall into two bands: names starting DCE_
 * sit between -10000 and -10045, names starting DM_ between -20000 and -20200, and DCE_OK is the
 * only zero, every other code being negative. Neither band is contiguous, so a code must be
 * matched against the named constants rather than checked by range. Being C# consts, the values
 * are copied into calling code at build time, and reading them never goes into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {

	/// <summary>
	/// <para>DCE error code</para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dce/EnumDCEErrorCode
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumDCEErrorCode", DoNotGenerateAcw=true)]
	public class EnumDCEErrorCode : global::Java.Lang.Object {
		/// <java-name>
		/// DCE_CAMERA_ID_NOT_EXIST
		/// </java-name>
		[Register ("DCE_CAMERA_ID_NOT_EXIST")]
		public const int DceCameraIdNotExist = -10006;

		/// <java-name>
		/// DCE_CAMERA_MODULE_NOT_EXIST
		/// </java-name>
		[Register ("DCE_CAMERA_MODULE_NOT_EXIST")]
		public const int DceCameraModuleNotExist = -10003;

		/// <java-name>
		/// DCE_FILE_NOT_FOUND
		/// </java-name>
		[Register ("DCE_FILE_NOT_FOUND")]
		public const int DceFileNotFound = -10004;

		/// <java-name>
		/// DCE_JSON_PARSE_FAILED
		/// </java-name>
		[Register ("DCE_JSON_PARSE_FAILED")]
		public const int DceJsonParseFailed = -10005;

		/// <java-name>
		/// DCE_LICENSEKEY_NOT_MATCHED
		/// </java-name>
		[Register ("DCE_LICENSEKEY_NOT_MATCHED")]
		public const int DceLicensekeyNotMatched = -10043;

		/// <java-name>
		/// DCE_LICENSE_EXPIRED
		/// </java-name>
		[Register ("DCE_LICENSE_EXPIRED")]
		public const int DceLicenseExpired = -10002;

		/// <java-name>
		/// DCE_LICENSE_INVALID
		/// </java-name>
		[Register ("DCE_LICENSE_INVALID")]
		public const int DceLicenseInvalid = -10001;

		/// <java-name>
		/// DCE_NO_SENSOR
		/// </java-name>
		[Register ("DCE_NO_SENSOR")]
		public const int DceNoSensor = -10045;

		/// <java-name>
		/// DCE_OK
		/// </java-name>
		[Register ("DCE_OK")]
		public const int DceOk = 0;

		/// <java-name>
		/// DCE_PARAMETER_VALUE_INVALID
		/// </java-name>
		[Register ("DCE_PARAMETER_VALUE_INVALID")]
		public const int DceParameterValueInvalid = -10038;

		/// <java-name>
		/// DCE_REQUEST_FAILED
		/// </java-name>
		[Register ("DCE_REQUEST_FAILED")]
		public const int DceRequestFailed = -10044;

		/// <java-name>
		/// DCE_UNKNOWN
		/// </java-name>
		[Register ("DCE_UNKNOWN")]
		public const int DceUnknown = -10000;

		/// <java-name>
		/// DM_BIND_DEVICE_FAILED
		/// </java-name>
		[Register ("DM_BIND_DEVICE_FAILED")]
		public const int DmBindDeviceFailed = -20005;

		/// <java-name>
		/// DM_DEVICE_NOT_MATCH
		/// </java-name>
		[Register ("DM_DEVICE_NOT_MATCH")]
		public const int DmDeviceNotMatch = -20004;

		/// <java-name>
		/// DM_FAILED_TO_REACH_DLS
		/// </java-name>
		[Register ("DM_FAILED_TO_REACH_DLS")]
		public const int DmFailedToReachDls = -20200;

		/// <java-name>
		/// DM_HANDSHAKE_CODE_INVALID
		/// </java-name>
		[Register ("DM_HANDSHAKE_CODE_INVALID")]
		public const int DmHandshakeCodeInvalid = -20001;

		/// <java-name>
		/// DM_INSTANCE_COUNT_OVER_LIMITED
		/// </java-name>
		[Register ("DM_INSTANCE_COUNT_OVER_LIMITED")]
		public const int DmInstanceCountOverLimited = -20008;

		/// <java-name>
		/// DM_LICENSE_BUFFER_FAILED
		/// </java-name>
		[Register ("DM_LICENSE_BUFFER_FAILED")]
		public const int DmLicenseBufferFailed = -20002;

		/// <java-name>
		/// DM_LICENSE_CLIENT_DLL_MISSING
		/// </java-name>
		[Register ("DM_LICENSE_CLIENT_DLL_MISSING")]
		public const int DmLicenseClientDllMissing = -20007;

		/// <java-name>
		/// DM_LICENSE_INIT_SEQUENCE_FAILED
		/// </java-name>
		[Register ("DM_LICENSE_INIT_SEQUENCE_FAILED")]
		public const int DmLicenseInitSequenceFailed = -20009;

		/// <java-name>
		/// DM_LICENSE_INTERFACE_CONFLICT
		/// </java-name>
		[Register ("DM_LICENSE_INTERFACE_CONFLICT")]
		public const int DmLicenseInterfaceConflict = -20006;

		/// <java-name>
		/// DM_LICENSE_SYNC_FAILED
		/// </java-name>
		[Register ("DM_LICENSE_SYNC_FAILED")]
		public const int DmLicenseSyncFailed = -20003;

		/// <java-name>
		/// DM_NO_LICENSE
		/// </java-name>
		[Register ("DM_NO_LICENSE")]
		public const int DmNoLicense = -20000;

		/// <java-name>
		/// DM_TRIAL_LICENSE
		/// </java-name>
		[Register ("DM_TRIAL_LICENSE")]
		public const int DmTrialLicense = -20010;
		internal static IntPtr class_ref {
			// Handle of the Java class, available to other code in this assembly.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives base-class code the table below, so its lookups resolve against this class's
			// Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Java class handle from _members, the same one every call in this class uses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type registered in _members, pairing with ThresholdClass above.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. Protected rather than internal because this
		/// class is not sealed, so subclasses can chain to it.
		/// </summary>
		protected EnumDCEErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type, keyed by the JNI class name; the constructor below uses it to
		/// find the Java ()V constructor.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/dynamsoft/dce/EnumDCEErrorCode", typeof (EnumDCEErrorCode));

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "()V", "")]
		public unsafe EnumDCEErrorCode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is zero after the base call unless a Java object is already attached; in that
			// case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Begins creating the Java object through its no-argument ()V constructor, passing the
			// runtime type so a managed subclass is created as its own type.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The new handle is attached and owned by this peer before construction is completed,
			// so the Java object can already be mapped back to it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the ()V constructor call for the object attached on the line above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
