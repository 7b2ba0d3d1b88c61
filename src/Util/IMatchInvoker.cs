/*
 * Lets C# code treat a Java object that implements org/simpleframework/xml/util/Match as an
 * IMatch, forwarding the Pattern property to Java's getPattern over JNI. Construction checks the
 * handle's object against that Java interface. It then holds a global reference to the object's
 * runtime class, which ThresholdClass returns and the Pattern getter uses to resolve getPattern
 * once and cache its method ID. n_GetPattern handles calls coming from Java: it maps the Java this
 * to its C# IMatch peer and hands back that peer's Pattern as a new Java string. Dispose frees the
 * class reference and then disposes the base object.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Org.Simpleframework.Xml.Util {
	[global::Android.Runtime.Register ("org/simpleframework/xml/util/Match", DoNotGenerateAcw=true)]
	internal class IMatchInvoker : Java.Lang.Object, global::Org.Simpleframework.Xml.Util.IMatch {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("org/simpleframework/xml/util/Match", typeof (IMatchInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new global::Org.Simpleframework.Xml.Util.IMatch GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Util.IMatch> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Called from the base-constructor argument, so an object that does not implement
			// Match throws InvalidCastException, naming its actual Java class, before the invoker
			// exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "org.simpleframework.xml.util.Match"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// After the reference is deleted the field is cleared, so disposing twice does not
			// free it twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMatchInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// The class reference from GetObjectClass is local and expires when this call returns;
			// a global copy outlives it, and the local is deleted straight away.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getPattern;
#pragma warning disable 0169
		static Delegate GetGetPatternHandler ()
		{
			if (cb_getPattern == null)
				cb_getPattern = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPattern);
			return cb_getPattern;
		}

		static IntPtr n_GetPattern (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Simpleframework.Xml.Util.IMatch __this = global::Java.Lang.Object.GetObject<global::Org.Simpleframework.Xml.Util.IMatch> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Pattern);
		}
#pragma warning restore 0169

		IntPtr id_getPattern;
		public unsafe string Pattern {
			get {
				// The method ID starts at zero and is fetched from the object's class on the first
				// read of Pattern, then reused.
				if (id_getPattern == IntPtr.Zero)
					id_getPattern = JNIEnv.GetMethodID (class_ref, "getPattern", "()Ljava/lang/String;");
				// With TransferLocalRef, GetString deletes the returned local reference after
				// copying the text; a null Java result becomes null.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getPattern), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
