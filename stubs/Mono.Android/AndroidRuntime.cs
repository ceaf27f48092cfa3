// Stand-in for Android.Runtime (Mono.Android, which needs Android): Register, JNIEnv and the helpers the
// generated bindings call; handles are entries of the in-process JVM's table (Jvm.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Java.Interop;
using Java.Interop.Jvm;

namespace Android.Runtime
{
	/// <summary>
	/// Names the Java class, method or field a managed member stands for; for a method also its JNI
	/// signature and connector (for an interface, the invoker type).
	/// </summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property |
		AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }

		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>
	/// One JNI argument of the older JNIEnv calls; same 8-byte slot as JniArgumentValue.
	/// </summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] long j;
		[FieldOffset (0)] IntPtr l;

		public JValue (long value) { this = default; j = value; }
		public JValue (IntPtr value) { this = default; l = value; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// On a device this wraps a marshal method for exceptions; in process the delegate is used as is.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv
	{
		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : Vm.ToLocal (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var s = (string) Vm.Deref (value);
			Release (value, transfer);
			return s;
		}

		/// <summary>
		/// A Java array copied from a managed one: primitives and strings as they are, Java objects by
		/// their Java side.
		/// </summary>
		public static IntPtr NewArray<T> (T[] array)
		{
			if (array == null)
				return IntPtr.Zero;
			if (typeof (T).IsPrimitive || typeof (T) == typeof (string))
				return Vm.ToLocal (array.Clone ());
			var items = new object [array.Length];
			for (int i = 0; i < array.Length; i++)
				items [i] = Vm.ToJava (array [i]);
			return Vm.ToLocal (items);
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var source = (Array) Vm.Deref (array_ptr);
			Release (array_ptr, transfer);
			if (source == null)
				return null;
			var result = Array.CreateInstance (element_type, source.Length);
			CopyInto (source, result);
			return result;
		}

		public static void CopyArray (IntPtr src, Array dest)
		{
			if (src != IntPtr.Zero && dest != null)
				CopyInto ((Array) Vm.Deref (src), dest);
		}

		public static void CopyArray (Array src, IntPtr dest)
		{
			if (src == null || dest == IntPtr.Zero)
				return;
			var target = (Array) Vm.Deref (dest);
			for (int i = 0; i < Math.Min (src.Length, target.Length); i++) {
				var v = src.GetValue (i);
				target.SetValue (target is object[] ? Vm.ToJava (v) : v, i);
			}
		}

		static void CopyInto (Array source, Array dest)
		{
			var type = dest.GetType ().GetElementType ();
			for (int i = 0; i < Math.Min (source.Length, dest.Length); i++)
				dest.SetValue (Vm.ToManaged (source.GetValue (i), type), i);
		}

		static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Vm.Delete (handle);
		}

		public static void DeleteLocalRef (IntPtr handle) => Vm.Delete (handle);

		public static IntPtr NewGlobalRef (IntPtr handle) => handle;

		public static void DeleteGlobalRef (IntPtr handle) => Vm.Delete (handle);

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr GetObjectClass (IntPtr handle) => Vm.ClassHandle (((JObject) Vm.Deref (handle)).ClassName);

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => Vm.MethodHandle (name, signature);

		public static void CallVoidMethod (IntPtr handle, IntPtr methodID, JValue* parameters) => Vm.Invoke (handle, Vm.MethodName (methodID), parameters);

		public static bool IsInstanceOf (IntPtr handle, IntPtr klass) => Vm.IsInstanceOf (handle, klass);

		public static string GetClassNameFromInstance (IntPtr handle) => ((JObject) Vm.Deref (handle))?.ClassName.Replace ('/', '.');

		/// <summary>
		/// Creates the Java half of a managed listener (an implementor) and returns its handle.
		/// </summary>
		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] constructorParameters)
		{
			fixed (JValue* args = constructorParameters)
				return Vm.New (jniClassName, signature, args);
		}

		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] constructorParameters)
		{
		}
	}

	/// <summary>
	/// A java.util.List seen from managed code.
	/// </summary>
	public class JavaList<T> : List<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var source = (IList) Vm.Deref (handle);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Vm.Delete (handle);
			if (source == null)
				return null;
			var list = new JavaList<T> ();
			foreach (var item in source)
				list.Add ((T) Vm.ToManaged (item, typeof (T)));
			return list;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			var list = new List<object> ();
			foreach (var item in items)
				list.Add (Vm.ToJava (item));
			return Vm.ToLocal (list);
		}
	}

	/// <summary>
	/// A java.io.InputStream made from a managed stream, and back; the Java side reads the stream itself.
	/// </summary>
	public static class InputStreamAdapter
	{
		public static IntPtr ToLocalJniHandle (Stream value) => value == null ? IntPtr.Zero : Vm.ToLocal (value);
	}

	public static class InputStreamInvoker
	{
		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var stream = (Stream) Vm.Deref (handle);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Vm.Delete (handle);
			return stream;
		}
	}
}
