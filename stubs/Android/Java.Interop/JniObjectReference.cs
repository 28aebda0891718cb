// Stands in for Java.Interop.JniObjectReference and JniObjectReferenceType (Java.Interop): a
// handle of the stand-in runtime (see JniRuntime.cs).
using System;

namespace Java.Interop
{
	public enum JniObjectReferenceType
	{
		Invalid,
		Local,
		Global,
		WeakGlobal,
	}

	public struct JniObjectReference
	{
		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }
		public bool IsValid => Handle != IntPtr.Zero;

		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
		{
			Handle = handle;
			Type = type;
		}
	}
}
