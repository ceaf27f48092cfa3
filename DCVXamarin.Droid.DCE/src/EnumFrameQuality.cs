/*
 * Mirrors a Java class of three int constants that rate a frame's quality: FqHigh 0, FqLow 1,
 * FqUnknown 2. Because FqHigh is 0, an int that was never set reads as high quality rather than
 * unknown. As C# consts, the values are compiled into callers and need no Java call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	/// <summary>
	/// <para>The quality of a frame.</para>
	/// </summary>
	/// <java-name>
	/// com/dynamsoft/dce/EnumFrameQuality
	/// </java-name>
	[global::Android.Runtime.Register ("com/dynamsoft/dce/EnumFrameQuality", DoNotGenerateAcw=true)]
	public class EnumFrameQuality : global::Java.Lang.Object {
		/// <java-name>
		/// FQ_HIGH
		/// </java-name>
		[Register ("FQ_HIGH")]
		public const int FqHigh = 0;

		/// <java-name>
		/// FQ_LOW
		/// </java-name>
		[Register ("FQ_LOW")]
		public const int FqLow = 1;

		/// <java-name>
		/// FQ_UNKNOWN
		/// </java-name>
		[Register ("FQ_UNKNOWN")]
		public const int FqUnknown = 2;
		internal static IntPtr class_ref {
			// Java class handle, for other code in this assembly.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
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
		/// Wraps an existing Java reference. Protected because the class is not sealed.
		/// </summary>
		protected EnumFrameQuality (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type; the constructor below finds the Java ()V constructor through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new XAPeerMembers ("com/dynamsoft/dce/EnumFrameQuality", typeof (EnumFrameQuality));

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "()V", "")]
		public unsafe EnumFrameQuality () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Nothing more is done if a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// Starts building the Java object with the runtime type, so a managed subclass gets
			// its own Java type.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes the ()V constructor call only after the handle has been attached above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
