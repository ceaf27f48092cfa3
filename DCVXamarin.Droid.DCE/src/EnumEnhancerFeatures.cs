/*
 * Mirrors a Java class of int flag constants for enhancer features. Each flag is a distinct power
 * of two from 1 (EfFrameFilter) to 32 (EfSmartTorch), so flags combine with bitwise OR. EfAll is
 * 63, the sum 1+2+4+8+16+32, which sets every flag at once. For example, EfFrameFilter |
 * EfAutoZoom gives 17, and (17 & EfAutoZoom) != 0 tests for zoom. As C# consts, these values are
 * fixed into callers at build time.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	/// <summary>
	/// <para>Flags of the enhancer features.</para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dce/EnumEnhancerFeatures
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumEnhancerFeatures", DoNotGenerateAcw=true)]
	public class EnumEnhancerFeatures : global::Java.Lang.Object {
		/// <java-name>
		/// EF_ALL
		/// </java-name>
		[Register ("EF_ALL")]
		public const int EfAll = 63;

		/// <java-name>
		/// EF_AUTO_ZOOM
		/// </java-name>
		[Register ("EF_AUTO_ZOOM")]
		public const int EfAutoZoom = 16;

		/// <java-name>
		/// EF_ENHANCED_FOCUS
		/// </java-name>
		[Register ("EF_ENHANCED_FOCUS")]
		public const int EfEnhancedFocus = 4;

		/// <java-name>
		/// EF_FAST_MODE
		/// </java-name>
		[Register ("EF_FAST_MODE")]
		public const int EfFastMode = 8;

		/// <java-name>
		/// EF_FRAME_FILTER
		/// </java-name>
		[Register ("EF_FRAME_FILTER")]
		public const int EfFrameFilter = 1;

		/// <java-name>
		/// EF_SENSOR_CONTROL
		/// </java-name>
		[Register ("EF_SENSOR_CONTROL")]
		public const int EfSensorControl = 2;

		/// <java-name>
		/// EF_SMART_TORCH
		/// </java-name>
		[Register ("EF_SMART_TORCH")]
		public const int EfSmartTorch = 32;
		internal static IntPtr class_ref {
			// Handle of the Java class, for other code in this assembly.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands base-class code the shared table so its lookups target this Java class.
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
		/// Wraps an existing Java reference. Protected so subclasses of this non-sealed type can
		/// chain to it.
		/// </summary>
		protected EnumEnhancerFeatures (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Table that every Java lookup for this class goes through, keyed by its JNI class name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/dynamsoft/dce/EnumEnhancerFeatures", typeof (EnumEnhancerFeatures));

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "()V", "")]
		public unsafe EnumEnhancerFeatures () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when one is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Ownership of the new local reference passes to this peer before the constructor call
			// is completed.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
