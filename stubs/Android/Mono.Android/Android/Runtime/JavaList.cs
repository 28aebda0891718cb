// Stands in for Android.Runtime.JavaList<T> and CharSequence (Mono.Android): a java.util.ArrayList
// handle of the stand-in runtime holds its managed elements; a CharSequence handle holds its text.
using System;
using System.Collections.Generic;
using Java.Interop;
using Java.Lang;

namespace Android.Runtime
{
	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class JavaList<T> : Java.Lang.Object
	{
		protected JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			return JniRuntime.GetValue (handle) is IEnumerable<T> items ? new List<T> (items) : new List<T> ();
		}

		public static IntPtr ToLocalJniHandle (IList<T> items)
		{
			if (items == null)
				return IntPtr.Zero;
			return JniRuntime.NewObject ("java/util/ArrayList", new List<T> (items));
		}
	}

	public static class CharSequence
	{
		public static IntPtr ToLocalJniHandle (ICharSequence value)
		{
			return value == null ? IntPtr.Zero : JNIEnv.NewString (value.ToString ());
		}
	}
}
