// Stand-in for the Android runtime: the Java.Interop members that the binding uses, done by JNI.
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop {

	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue {
		[FieldOffset (0)] readonly JValue value;

		public JniArgumentValue (IntPtr value) => this.value = new JValue (value);
		public JniArgumentValue (int value) => this.value = new JValue (value);
	}

	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle) => Handle = handle;

		public IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute {
		public JavaTypeParametersAttribute (string[] typeParameters) => TypeParameters = typeParameters;

		public string[] TypeParameters { get; }
	}

	public sealed class JniType {
		internal JniType (string name) => PeerReference = new JniObjectReference (JNIEnv.FindClass (name));

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		readonly string name;
		JniType? type;
		readonly ConcurrentDictionary<string, IntPtr> ids = new ConcurrentDictionary<string, IntPtr> ();

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			name = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			StaticFields = new JniStaticFields (this);
		}

		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType (name);
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniStaticFields StaticFields { get; }

		internal IntPtr Class => JniPeerType.PeerReference.Handle;

		// An encoded member is "name.descriptor", split at the first dot.
		internal IntPtr Id (string encodedMember, Func<IntPtr, string, string, IntPtr> lookup)
			=> ids.GetOrAdd (encodedMember, m => lookup (Class, m.Substring (0, m.IndexOf ('.')), m.Substring (m.IndexOf ('.') + 1)));
	}

	public sealed unsafe class JniInstanceMethods {
		readonly JniPeerMembers members;

		internal JniInstanceMethods (JniPeerMembers members) => this.members = members;

		IntPtr Method (string encodedMember) => members.Id (encodedMember, JNIEnv.GetMethodID);

		/// <summary>
		/// Ignores declaringType and always constructs the class these members name, whereas
		/// Java.Interop uses declaringType to choose the Java class to instantiate for a subclassed
		/// peer.
		/// </summary>
		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			=> new JniObjectReference (JNIEnv.NewObject (members.Class, Method ("<init>." + constructorSignature), (JValue*) parameters));

		public void FinishCreateInstance (string constructorSignature, IJavaObject self, JniArgumentValue* parameters)
		{
		}

		public int InvokeVirtualInt32Method (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			=> JNIEnv.CallIntMethod (self.Handle, Method (encodedMember), (JValue*) parameters);

		public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			=> JNIEnv.CallBooleanMethod (self.Handle, Method (encodedMember), (JValue*) parameters);

		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			=> new JniObjectReference (JNIEnv.CallObjectMethod (self.Handle, Method (encodedMember), (JValue*) parameters));

		public void InvokeVirtualVoidMethod (string encodedMember, IJavaObject self, JniArgumentValue* parameters)
			=> JNIEnv.CallVoidMethod (self.Handle, Method (encodedMember), (JValue*) parameters);
	}

	public sealed unsafe class JniStaticMethods {
		readonly JniPeerMembers members;

		internal JniStaticMethods (JniPeerMembers members) => this.members = members;

		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			=> new JniObjectReference (JNIEnv.CallStaticObjectMethod (members.Class, members.Id (encodedMember, JNIEnv.GetStaticMethodID), (JValue*) parameters));
	}

	public sealed class JniStaticFields {
		readonly JniPeerMembers members;

		internal JniStaticFields (JniPeerMembers members) => this.members = members;

		public JniObjectReference GetObjectValue (string encodedMember)
			=> new JniObjectReference (JNIEnv.GetStaticObjectField (members.Class, members.Id (encodedMember, JNIEnv.GetStaticFieldID)));
	}
}
