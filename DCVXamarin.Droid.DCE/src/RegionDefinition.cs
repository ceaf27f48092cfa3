/*
 * Binds a Java class with five int fields to a managed wrapper. Each property reads or writes its
 * field on the Java object through the shared static _members, so no value is cached on the
 * managed side. The constructors create the Java object through JNI and then attach its handle to
 * this wrapper.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dynamsoft.Dce {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='RegionDefinition']"
	[global::Android.Runtime.Register ("com/dynamsoft/dce/RegionDefinition", DoNotGenerateAcw=true)]
	public class RegionDefinition : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='RegionDefinition']/field[@name='regionBottom']"
		[Register ("regionBottom")]
		public int RegionBottom {
			get {
				return _members.InstanceFields.GetInt32Value ("regionBottom.I", this);
			}
			set {
				// The write goes straight to the Java field, so other Java code holding the same
				// object sees the change.
				_members.InstanceFields.SetValue ("regionBottom.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='RegionDefinition']/field[@name='regionLeft']"
		[Register ("regionLeft")]
		public int RegionLeft {
			get {
				return _members.InstanceFields.GetInt32Value ("regionLeft.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("regionLeft.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='RegionDefinition']/field[@name='regionMeasuredByPercentage']"
		[Register ("regionMeasuredByPercentage")]
		public int RegionMeasuredByPercentage {
			get {
				return _members.InstanceFields.GetInt32Value ("regionMeasuredByPercentage.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("regionMeasuredByPercentage.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='RegionDefinition']/field[@name='regionRight']"
		[Register ("regionRight")]
		public int RegionRight {
			get {
				return _members.InstanceFields.GetInt32Value ("regionRight.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("regionRight.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='RegionDefinition']/field[@name='regionTop']"
		[Register ("regionTop")]
		public int RegionTop {
			get {
				return _members.InstanceFields.GetInt32Value ("regionTop.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("regionTop.I", this, value);
			}
		}

		/// <summary>
		/// Returns the JNI class handle for the bound Java class, taken from the shared _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the base Java.Lang.Object plumbing the same bound class handle that class_ref
			// returns.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer tells the wrapper whether it takes ownership of
		/// javaReference.
		/// </summary>
		protected RegionDefinition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type and shared by every property and constructor. The class path must
		/// match the Java class, or the field and constructor lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dynamsoft/dce/RegionDefinition", typeof (RegionDefinition));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='RegionDefinition']/constructor[@name='RegionDefinition' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RegionDefinition () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached when the body runs, no second Java object is
			// created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// StartCreateInstance is given GetType() so that a managed subclass is created as its
			// own peer type. It returns a local reference to the new object.
			var __ret = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle must be attached before FinishCreateInstance runs. TransferLocalRef hands
			// the local reference to the wrapper.
			SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dynamsoft.dce']/class[@name='RegionDefinition']/constructor[@name='RegionDefinition' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register (".ctor", "(IIIII)V", "")]
		public unsafe RegionDefinition (int regionLeft, int regionTop, int regionRight, int regionBottom, int regionMeasuredByPercentage) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The five argument slots must follow the (IIIII)V order: left, top, right, bottom,
			// percentage flag. For example, new RegionDefinition(10, 20, 90, 80, 1) puts 10 in
			// slot 0 and 1 in slot 4.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
			__args [0] = new global::Java.Interop.JniArgumentValue (regionLeft);
			__args [1] = new global::Java.Interop.JniArgumentValue (regionTop);
			__args [2] = new global::Java.Interop.JniArgumentValue (regionRight);
			__args [3] = new global::Java.Interop.JniArgumentValue (regionBottom);
			__args [4] = new global::Java.Interop.JniArgumentValue (regionMeasuredByPercentage);
			var __ret = _members.InstanceMethods.StartCreateInstance ("(IIIII)V", GetType (), __args);
			SetHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
			// The same signature and arguments are passed again so the Java constructor matching
			// (IIIII)V runs on the attached object.
			_members.InstanceMethods.FinishCreateInstance ("(IIIII)V", this, __args);
		}

	}
}
