/*
 * Gives C# names to the three FragmentTag int constants of the Java FragmentActivity class, each
 * member tied to its Java field by IntDefinitionAttribute.
 */
using Android.Runtime;

namespace Android.Support.V4.App
{
    public enum FragmentTagType {
        [global::Android.Runtime.IntDefinitionAttribute (null, JniField = "android/support/v4/app/FragmentActivity$FragmentTag.Fragment_name")]
        Name = 0,
        [global::Android.Runtime.IntDefinitionAttribute (null, JniField = "android/support/v4/app/FragmentActivity$FragmentTag.Fragment_id")]
        Id = 1,
        [global::Android.Runtime.IntDefinitionAttribute (null, JniField = "android/support/v4/app/FragmentActivity$FragmentTag.Fragment_tag")]
        Tag = 2,
    }
}
