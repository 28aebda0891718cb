// Stands in for Java.Interop.JniType and JniPeerMembers with its nested JniInstanceMethods,
// JniStaticMethods, JniInstanceFields and JniStaticFields (Java.Interop). Each call goes to the
// stand-in runtime (JniRuntime.cs) under the Java class name and the member id "name.signature"
// that the binding passes; methods answer default values (JniRuntime.ObjectResult for objects),
// fields answer what was last set.
using System;

namespace Java.Interop
{
	public sealed class JniType
	{
		public string Name { get; }
		public JniObjectReference PeerReference { get; }

		public JniType (string classname)
		{
			Name = classname;
			// Always gets a handle here, because the runtime makes one for any name; the library's
			// JniType looks the class up in the Java VM and throws when it is not found.
			PeerReference = new JniObjectReference (JniRuntime.FindClass (classname), JniObjectReferenceType.Global);
		}
	}

	public class JniPeerMembers
	{
		JniType type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			InstanceFields = new JniInstanceFields (this);
			StaticFields = new JniStaticFields (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType (JniPeerTypeName);
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }

		static IntPtr HandleOf (IJavaPeerable self) => self == null ? IntPtr.Zero : self.PeerReference.Handle;

		public sealed class JniInstanceMethods
		{
			readonly JniPeerMembers members;

			internal JniInstanceMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			/// <summary>Allocates the Java object; FinishCreateInstance runs its constructor.</summary>
			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			{
				return new JniObjectReference (JniRuntime.NewObject (members.JniPeerTypeName), JniObjectReferenceType.Local);
			}

			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
			{
				JniRuntime.Invoke (JniCallKind.Constructor, members.JniPeerTypeName, "<init>", constructorSignature, HandleOf (self), parameters);
			}

			unsafe void Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				var (name, signature) = JniRuntime.Split (encodedMember);
				JniRuntime.Invoke (JniCallKind.InstanceMethod, members.JniPeerTypeName, name, signature, HandleOf (self), parameters);
			}

			public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				Invoke (encodedMember, self, parameters);
			}

			public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				Invoke (encodedMember, self, parameters);
				// Always false here; the library returns the Java method's own result, which is
				// never read in this stub.
				return false;
			}

			public unsafe int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				Invoke (encodedMember, self, parameters);
				// Always zero, like the other numeric calls here; the library returns the Java
				// method's result.
				return 0;
			}

			public unsafe long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				Invoke (encodedMember, self, parameters);
				return 0;
			}

			public unsafe float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				Invoke (encodedMember, self, parameters);
				return 0;
			}

			public unsafe double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				Invoke (encodedMember, self, parameters);
				return 0;
			}

			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				Invoke (encodedMember, self, parameters);
				// Null except for a method whose signature returns this same class, which answers
				// the instance it was called on; the library returns whatever the Java method
				// gives.
				return new JniObjectReference (JniRuntime.ObjectResult (members.JniPeerTypeName, JniRuntime.Split (encodedMember).Signature, HandleOf (self)));
			}
		}

		public sealed class JniStaticMethods
		{
			readonly JniPeerMembers members;

			internal JniStaticMethods (JniPeerMembers members)
			{
				this.members = members;
			}

			unsafe void Invoke (string encodedMember, JniArgumentValue* parameters)
			{
				var (name, signature) = JniRuntime.Split (encodedMember);
				JniRuntime.Invoke (JniCallKind.StaticMethod, members.JniPeerTypeName, name, signature, IntPtr.Zero, parameters);
			}

			public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters)
			{
				Invoke (encodedMember, parameters);
			}

			public unsafe int InvokeInt32Method (string encodedMember, JniArgumentValue* parameters)
			{
				Invoke (encodedMember, parameters);
				return 0;
			}

			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			{
				Invoke (encodedMember, parameters);
				return new JniObjectReference (JniRuntime.ObjectResult (members.JniPeerTypeName, JniRuntime.Split (encodedMember).Signature, IntPtr.Zero));
			}
		}

		public sealed class JniInstanceFields
		{
			readonly JniPeerMembers members;

			internal JniInstanceFields (JniPeerMembers members)
			{
				this.members = members;
			}

			object Get (string encodedMember, IJavaPeerable self)
			{
				return JniRuntime.GetField (JniCallKind.InstanceFieldGet, members.JniPeerTypeName, encodedMember, HandleOf (self));
			}

			void Set (string encodedMember, IJavaPeerable self, object value)
			{
				JniRuntime.SetField (JniCallKind.InstanceFieldSet, members.JniPeerTypeName, encodedMember, HandleOf (self), value);
			}

			public int GetInt32Value (string encodedMember, IJavaPeerable self) => Get (encodedMember, self) is int v ? v : 0;
			public float GetSingleValue (string encodedMember, IJavaPeerable self) => Get (encodedMember, self) is float v ? v : 0;
			/// <summary>
			/// Answers what was last set through SetValue, or zero or default when it was never
			/// set, instead of the Java field's value.
			/// </summary>
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => Get (encodedMember, self) is JniObjectReference v ? v : default;

			public void SetValue (string encodedMember, IJavaPeerable self, int value) => Set (encodedMember, self, value);
			public void SetValue (string encodedMember, IJavaPeerable self, float value) => Set (encodedMember, self, value);
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) => Set (encodedMember, self, value);
		}

		public sealed class JniStaticFields
		{
			readonly JniPeerMembers members;

			internal JniStaticFields (JniPeerMembers members)
			{
				this.members = members;
			}

			object Get (string encodedMember)
			{
				return JniRuntime.GetField (JniCallKind.StaticFieldGet, members.JniPeerTypeName, encodedMember, IntPtr.Zero);
			}

			void Set (string encodedMember, object value)
			{
				JniRuntime.SetField (JniCallKind.StaticFieldSet, members.JniPeerTypeName, encodedMember, IntPtr.Zero, value);
			}

			public bool GetBooleanValue (string encodedMember) => Get (encodedMember) is bool v && v;
			public int GetInt32Value (string encodedMember) => Get (encodedMember) is int v ? v : 0;
			public float GetSingleValue (string encodedMember) => Get (encodedMember) is float v ? v : 0;
			public double GetDoubleValue (string encodedMember) => Get (encodedMember) is double v ? v : 0;
			public JniObjectReference GetObjectValue (string encodedMember) => Get (encodedMember) is JniObjectReference v ? v : default;

			public void SetValue (string encodedMember, bool value) => Set (encodedMember, value);
			public void SetValue (string encodedMember, int value) => Set (encodedMember, value);
			public void SetValue (string encodedMember, float value) => Set (encodedMember, value);
			public void SetValue (string encodedMember, double value) => Set (encodedMember, value);
			public void SetValue (string encodedMember, JniObjectReference value) => Set (encodedMember, value);
		}
	}
}
