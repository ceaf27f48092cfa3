// Stand-in for Java.Lang of Mono.Android (which needs Android): managed peers of Java objects. A peer holds
// the handle of its Java object in the in-process JVM (Jvm.cs); one Java object has one peer.
using System;
using Android.Runtime;
using Java.Interop;
using Java.Interop.Jvm;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;

		/// <summary>
		/// A managed object that Java can see (an activity, a listener): its Java half is made here.
		/// </summary>
		public Object ()
		{
			handle = Vm.NewPeer (this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference (handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			if (value != IntPtr.Zero)
				Vm.Bind (value, this);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) Vm.GetPeer (handle, typeof (T));

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) Vm.GetPeer (handle, typeof (T));

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			Vm.Unbind (handle, this);
			handle = IntPtr.Zero;
		}

		public override bool Equals (object obj) => obj is IJavaObject other && handle != IntPtr.Zero ? other.Handle == handle : ReferenceEquals (this, obj);

		public override int GetHashCode () => handle.GetHashCode ();

		public override string ToString () => Vm.Deref (handle)?.ToString () ?? base.ToString ();
	}

	/// <summary>
	/// A Java enum constant; the constants of one class are Java objects kept by the JVM.
	/// </summary>
	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string Name () => (Vm.Deref (Handle) as JEnum)?.Name;
	}

	[Register ("java/lang/Float", DoNotGenerateAcw = true)]
	public sealed class Float : Object
	{
		readonly float value;

		public Float (float value) { this.value = value; }

		public float FloatValue () => value;
	}

	/// <summary>
	/// A Java throwable seen from managed code; its message is the Java object's.
	/// </summary>
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		public Throwable (IntPtr javaReference, JniHandleOwnership transfer) : base ((Vm.Deref (javaReference) as JThrowable)?.Message)
		{
			Handle = javaReference;
			if (javaReference != IntPtr.Zero)
				Vm.Bind (javaReference, this);
		}

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new JniObjectReference (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		public void Dispose () => Handle = IntPtr.Zero;
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
