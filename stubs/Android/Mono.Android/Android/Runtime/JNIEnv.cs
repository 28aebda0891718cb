// Stands in for Android.Runtime.JNIEnv (Mono.Android): the raw JNI functions the bindings call,
// answered by the stand-in runtime (Java.Interop JniRuntime). Strings, arrays and lists live there
// as their managed values; local and global references need no bookkeeping, so deleting one keeps
// the value a stored field may still name.
using System;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
	public static class JNIEnv
	{
		public static IntPtr NewString (string text)
		{
			return text == null ? IntPtr.Zero : JniRuntime.NewObject ("java/lang/String", text);
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			return value == IntPtr.Zero ? null : JniRuntime.GetValue (value) as string;
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
		}

		/// <summary>
		/// This stub hands back the handle it was given, while JNI NewGlobalRef returns a separate
		/// global reference.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return jobject;
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return JniRuntime.FindClass (JniRuntime.GetClassName (jobject) ?? "java/lang/Object");
		}

		/// <summary>The stand-in knows no Java class hierarchy, so any live object passes.</summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			return obj != IntPtr.Zero;
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return JniRuntime.GetClassName (jobject)?.Replace ('/', '.');
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return JniRuntime.GetMethodId (JniRuntime.GetValue (kls) as string, name, signature);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		public static string GetJniName (Type type)
		{
			var register = type.GetCustomAttribute<RegisterAttribute> (false);
			return register != null ? register.Name : type.FullName.Replace ('.', '/').Replace ('+', '_');
		}

		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] constructorParameters)
		{
			return JniRuntime.NewObject (jniClassName);
		}

		public static unsafe void FinishCreateInstance (IntPtr instance, string signature, params JValue[] constructorParameters)
		{
			fixed (JValue* args = constructorParameters)
				JniRuntime.Invoke (JniCallKind.Constructor, JniRuntime.GetClassName (instance), "<init>", signature, instance, (JniArgumentValue*) args);
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (!(JniRuntime.GetValue (array_ptr) is Array items))
				return null;
			var copy = Array.CreateInstance (element_type, items.Length);
			Array.Copy (items, copy, items.Length);
			return copy;
		}

		public static IntPtr NewArray (string[] array)
		{
			return NewArray<string> (array);
		}

		public static IntPtr NewArray<T> (T[] array)
		{
			return array == null ? IntPtr.Zero : JniRuntime.NewObject ("[" + typeof (T).Name, (T[]) array.Clone ());
		}

		public static void CopyArray (IntPtr src, string[] dest)
		{
			CopyArray<string> (src, dest);
		}

		public static void CopyArray (string[] src, IntPtr dest)
		{
			CopyArray<string> (src, dest);
		}

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			if (JniRuntime.GetValue (src) is T[] items)
				Array.Copy (items, dest, Math.Min (items.Length, dest.Length));
		}

		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			if (JniRuntime.GetValue (dest) is T[] items)
				Array.Copy (src, items, Math.Min (items.Length, src.Length));
		}

		static unsafe void Call (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			var (type, name, signature) = JniRuntime.GetMethod (jmethod);
			JniRuntime.Invoke (JniCallKind.InstanceMethod, JniRuntime.GetClassName (jobject) ?? type, name, signature, jobject, (JniArgumentValue*) parms);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod)
		{
			Call (jobject, jmethod, null);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			Call (jobject, jmethod, parms);
		}

		/// <summary>
		/// The method is run, but false is always returned, while JNI CallBooleanMethod returns the
		/// Java method's result.
		/// </summary>
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			Call (jobject, jmethod, parms);
			return false;
		}

		/// <summary>
		/// Always returns 0 here, while the real call returns the Java method's int result.
		/// </summary>
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod)
		{
			Call (jobject, jmethod, null);
			return 0;
		}

		/// <summary>
		/// Always returns 0 here, while the real call returns the Java method's float result.
		/// </summary>
		public static unsafe float CallFloatMethod (IntPtr jobject, IntPtr jmethod)
		{
			Call (jobject, jmethod, null);
			return 0;
		}

		public static unsafe float CallFloatMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			Call (jobject, jmethod, parms);
			return 0;
		}
	}
}
