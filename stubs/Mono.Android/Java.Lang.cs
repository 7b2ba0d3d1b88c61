// Stand-in for the Android runtime: the Java.Lang and Java.Util peers that the binding uses, done by JNI.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IDisposable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		// A C# class that implements the binding's Java interfaces gets a Java proxy as its peer.
		public Object () => Handle = ManagedPeers.Create (this);

		public Object (IntPtr handle, JniHandleOwnership transfer) => SetHandle (handle, transfer);

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) => Handle = JNIEnv.Own (value, transfer);

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}

		// A C# peer's proxy may hand toString back to C#, so Java.Lang.Object's own ToString calls Java's non-virtually.
		public override string? ToString () => JNIEnv.ToString (Handle, ManagedPeers.Find (Handle) == this);

		// A Java object may have several peers here, so equality and hash code are Java's.
		public override unsafe bool Equals (object? obj)
		{
			if (Handle == IntPtr.Zero || obj is not IJavaObject other)
				return ReferenceEquals (this, obj);
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (other.Handle);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("equals.(Ljava/lang/Object;)Z", this, args);
		}

		public override unsafe int GetHashCode () => Handle == IntPtr.Zero ? base.GetHashCode () : _members.InstanceMethods.InvokeVirtualInt32Method ("hashCode.()I", this, null);

		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T?) JNIEnv.GetObject (handle, transfer, typeof (T));

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject, IDisposable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		public Throwable (IntPtr handle, JniHandleOwnership transfer) => SetHandle (handle, transfer);

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) => Handle = JNIEnv.Own (value, transfer);

		public override unsafe string Message
			=> Handle == IntPtr.Zero ? base.Message : JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMessage.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef) ?? "";

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable {
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object {
		/// <summary>
		/// Unlike Mono.Android's Java.Lang.Enum, which binds Java members such as Name and Ordinal,
		/// this stub declares none of its own, so a constant's name comes only through ToString,
		/// which calls Java's toString.
		/// </summary>
		protected Enum (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed unsafe class Class : Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Class", typeof (Class));

		internal Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// FindClass looks in the class path that the stand-in gave the JVM.
		public static Class ForName (string className)
			=> GetObject<Class> (JNIEnv.FindClass (className.Replace ('.', '/')), JniHandleOwnership.DoNotTransfer)!;

		public Object NewInstance ()
			=> GetObject<Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("newInstance.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;

		public Object? GetAnnotation (Class annotationClass)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (annotationClass.Handle);
			return GetObject<Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAnnotation.(Ljava/lang/Class;)Ljava/lang/annotation/Annotation;", this, args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		public Reflect.Field GetDeclaredField (string name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (native_name);
			try {
				return GetObject<Reflect.Field> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDeclaredField.(Ljava/lang/String;)Ljava/lang/reflect/Field;", this, args).Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}
	}

	public interface IIterable : IJavaObject {
		Java.Util.IIterator Iterator ();
	}
}

namespace Java.Lang.Annotation {

	public interface IAnnotation : IJavaObject {
		Java.Lang.Class AnnotationType ();
	}
}

namespace Java.Lang.Reflect {

	[Register ("java/lang/reflect/Field", DoNotGenerateAcw = true)]
	public sealed unsafe class Field : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/reflect/Field", typeof (Field));

		internal Field (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public Java.Lang.Object? GetAnnotation (Java.Lang.Class annotationClass)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (annotationClass.Handle);
			return GetObject<Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAnnotation.(Ljava/lang/Class;)Ljava/lang/annotation/Annotation;", this, args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}

namespace Java.Util {

	[Register ("java/util/Iterator", "", "Java.Util.IIteratorInvoker")]
	public interface IIterator : IJavaObject {
		bool HasNext ();
		Java.Lang.Object? Next ();
	}

	[Register ("java/util/Iterator", DoNotGenerateAcw = true)]
	sealed unsafe class IIteratorInvoker : Java.Lang.Object, IIterator {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/util/Iterator", typeof (IIteratorInvoker));

		IIteratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public bool HasNext () => _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasNext.()Z", this, null);

		public Java.Lang.Object? Next ()
			=> GetObject<Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("next.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}
}
