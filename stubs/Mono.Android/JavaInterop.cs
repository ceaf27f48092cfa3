// Stand-in for Java.Interop (part of Mono.Android, which needs Android): the member tables and argument
// values the generated bindings call; every call goes to the in-process JVM (Jvm.cs).
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
	/// <summary>
	/// One JNI argument: a primitive or an object handle, in one 8-byte slot as on a device.
	/// </summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue
	{
		[FieldOffset (0)] bool z;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] IntPtr l;

		public JniArgumentValue (bool value) { this = default; z = value; }
		public JniArgumentValue (int value) { this = default; i = value; }
		public JniArgumentValue (float value) { this = default; f = value; }
		public JniArgumentValue (IntPtr value) { this = default; l = value; }
	}

	/// <summary>
	/// A reference to a Java object: its handle in the JVM's table.
	/// </summary>
	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle) { Handle = handle; }

		public IntPtr Handle { get; }
	}

	/// <summary>
	/// A Java class as the bindings see it.
	/// </summary>
	public sealed class JniType
	{
		readonly string name;

		public JniType (string name) { this.name = name; }

		public JniObjectReference PeerReference => new JniObjectReference (Jvm.Vm.ClassHandle (name));
	}

	public interface IJavaPeerable
	{
		JniPeerMembers JniPeerMembers { get; }
		JniObjectReference PeerReference { get; }
	}

	/// <summary>
	/// The member table of one Java class: every method, constructor and field is named by
	/// "name.(signature)" (fields "name.type") and run by the JVM on the Java object behind the peer.
	/// </summary>
	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		static IntPtr Self (IJavaPeerable self) => self.PeerReference.Handle;

		public sealed unsafe class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

			/// <summary>
			/// Creates the Java object (its constructor runs here) and returns its handle.
			/// </summary>
			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				return new JniObjectReference (Jvm.Vm.New (members.JniPeerTypeName, constructorSignature, parameters));
			}

			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
			}

			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> Jvm.Vm.Invoke (Self (self), encodedMember, parameters);

			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> new JniObjectReference (Jvm.Vm.ToLocal (Jvm.Vm.Invoke (Self (self), encodedMember, parameters)));

			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> Jvm.Vm.Invoke (Self (self), encodedMember, parameters) is bool b && b;

			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> Convert.ToInt32 (Jvm.Vm.Invoke (Self (self), encodedMember, parameters) ?? 0);

			public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
				=> Convert.ToSingle (Jvm.Vm.Invoke (Self (self), encodedMember, parameters) ?? 0f);
		}

		public sealed unsafe class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

			public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters)
				=> Jvm.Vm.InvokeStatic (members.JniPeerTypeName, encodedMember, parameters);

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
				=> new JniObjectReference (Jvm.Vm.ToLocal (Jvm.Vm.InvokeStatic (members.JniPeerTypeName, encodedMember, parameters)));
		}

		/// <summary>
		/// Java fields, read and written on the Java object (its field store).
		/// </summary>
		public sealed class JniInstanceFields
		{
			internal JniInstanceFields (JniPeerMembers members) { }

			public int GetInt32Value (string encodedMember, IJavaPeerable self) => Convert.ToInt32 (Jvm.Vm.GetField (Self (self), encodedMember) ?? 0);
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => new JniObjectReference (Jvm.Vm.ToLocal (Jvm.Vm.GetField (Self (self), encodedMember)));

			public void SetValue (string encodedMember, IJavaPeerable self, int value) => Jvm.Vm.SetField (Self (self), encodedMember, value);
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => Jvm.Vm.SetField (Self (self), encodedMember, Jvm.Vm.Deref (value.Handle));
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;

			internal JniStaticFields (JniPeerMembers members) { this.members = members; }

			public JniObjectReference GetObjectValue (string encodedMember)
				=> new JniObjectReference (Jvm.Vm.ToLocal (Jvm.Vm.GetStaticField (members.JniPeerTypeName, encodedMember)));
		}
	}

	/// <summary>
	/// Joins C# events to one Java listener object (an implementor), as the generated events expect.
	/// </summary>
	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
			}
		}
	}
}
