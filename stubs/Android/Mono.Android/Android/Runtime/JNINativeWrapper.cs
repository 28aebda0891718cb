// Stands in for Android.Runtime.JNINativeWrapper (Mono.Android). The stand-in runtime calls no
// native entry points, so a callback delegate is kept as it is.
using System;

namespace Android.Runtime
{
	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			if (dlg == null)
				throw new ArgumentNullException (nameof (dlg));
			return dlg;
		}
	}
}
