/*
 * Calls bound Valsato types and interfaces, then checks each recorded JNI call against the
 * binding's [Register] attribute, read by reflection. Calls are looked up in JniRuntime.Calls by
 * kind, Java class, JNI name and instance handle. Static field access uses IntPtr.Zero as its
 * instance.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Com.Valsato.App.Animation;
using ValsatoConstants = global::Com.Valsato.App.Constants.Constants;
using Com.Valsato.App.HelperClass.HintCase.Shapeanimators;
using Com.Valsato.App.Storage.Database;
using Java.Interop;
using Xunit;

namespace Mobile.Tests
{
    // 007_ComValsatoApp: the bound calls reach the Java side (stubs/Android's runtime) under the
    // class, JNI name and signature that each binding's [Register] declares.
    public class ValsatoBindingTests
    {
        /// <summary>
        /// A type's [Register] name is its JNI class name; a type without the attribute makes this
        /// throw NullReferenceException.
        /// </summary>
        static string JavaClass(Type type) => type.GetCustomAttribute<RegisterAttribute>().Name;

        static RegisterAttribute Declared(MethodBase member) => member.GetCustomAttribute<RegisterAttribute>();

        /// <summary>
        /// Last picks the most recent matching call, so older calls with the same name are skipped;
        /// no match throws InvalidOperationException.
        /// </summary>
        static JniCall Find(JniCallKind kind, string type, string name, IntPtr instance) =>
            JniRuntime.Calls.Last(c => c.Kind == kind && c.TypeName == type && c.Name == name && c.Instance == instance);

        [Fact]
        public void BoundMethodReachesJavaWithDeclaredNameSignatureAndArgument()
        {
            // The phone host asks whether a photobook still exists, as the Android head does.
            var helper = SQLiteHelper.GetInstance(new global::Android.App.Activity());

            bool exists = helper.IsBookExists("books/1234.json");

            var declared = Declared(typeof(SQLiteHelper).GetMethod(nameof(SQLiteHelper.IsBookExists)));
            // Matching on helper.Handle ties the recorded call to this Java object.
            var call = Find(JniCallKind.InstanceMethod, JavaClass(typeof(SQLiteHelper)), declared.Name, helper.Handle);
            Assert.Equal(declared.Signature, call.Signature);
            Assert.Equal(new object[] { "books/1234.json" }, call.Arguments);
            Assert.False(exists);
        }

        [Fact]
        public void BoundConstructorRunsJavaConstructorWithDeclaredSignature()
        {
            // The int constructor is looked up so its declared signature can be compared with the
            // recorded one.
            var ctor = typeof(FadeInShapeAnimator).GetConstructor(new[] { typeof(int) });

            var animator = new FadeInShapeAnimator(300);

            // "<init>" is the JNI name of every Java constructor.
            var call = Find(JniCallKind.Constructor, JavaClass(typeof(FadeInShapeAnimator)), "<init>", animator.Handle);
            Assert.Equal(Declared(ctor).Signature, call.Signature);
            Assert.Equal(new object[] { 300 }, call.Arguments);
        }

        [Fact]
        public void BoundFieldWriteThenReadGoesThroughJavaField()
        {
            // Writing and then reading the bound static property should produce one static field
            // set and one static field get on the Java class.
            ValsatoConstants.KeyFromCoverPage = "from_cover";

            Assert.Equal("from_cover", ValsatoConstants.KeyFromCoverPage);
            var type = JavaClass(typeof(ValsatoConstants));
            var name = typeof(ValsatoConstants).GetProperty(nameof(ValsatoConstants.KeyFromCoverPage)).GetCustomAttribute<RegisterAttribute>().Name;
            // "Ljava/lang/String;" is the JNI descriptor for java.lang.String, the field's type.
            Assert.Equal("Ljava/lang/String;", Find(JniCallKind.StaticFieldSet, type, name, IntPtr.Zero).Signature);
            Assert.Equal("Ljava/lang/String;", Find(JniCallKind.StaticFieldGet, type, name, IntPtr.Zero).Signature);
        }

        [Fact]
        public void InterfaceInvokerCallsJavaMethodFoundByDeclaredNameAndSignature()
        {
            // A Java OverFlipper handed to managed code is wrapped by its invoker.
            var handle = JniRuntime.NewObject("com/valsato/app/animation/GlowOverFlipper");
            // DoNotTransfer leaves ownership of the handle with the caller, so the wrapper does
            // not take over or free it.
            var flipper = global::Java.Lang.Object.GetObject<IOverFlipper>(handle, JniHandleOwnership.DoNotTransfer);

            flipper.Calculate(10f, -90f, 90f);

            var declared = Declared(typeof(IOverFlipper).GetMethod(nameof(IOverFlipper.Calculate)));
            // The invoker calls through the object's own handle, so the call is found under the
            // concrete Java class, not under the interface.
            var call = Find(JniCallKind.InstanceMethod, "com/valsato/app/animation/GlowOverFlipper", declared.Name, handle);
            Assert.Equal(declared.Signature, call.Signature);
            Assert.Equal(new object[] { 10f, -90f, 90f }, call.Arguments);
        }
    }
}
