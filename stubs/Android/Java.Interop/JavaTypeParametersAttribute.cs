// Stands in for Java.Interop.JavaTypeParametersAttribute (Java.Interop): names a Java type's generic parameters.
using System;

namespace Java.Interop
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public string[] TypeParameters { get; }

		public JavaTypeParametersAttribute (string[] typeParameters)
		{
			TypeParameters = typeParameters;
		}
	}
}
