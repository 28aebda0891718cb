/*
 * XAML markup extension that looks up its Text key in the embedded AppResources resource set and
 * returns the translation, falling back to the key itself when no entry is found.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Mobile.Localization.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Mobile.Localization
{
    [ContentProperty ("Text")]
    public class TranslateExtension : IMarkupExtension
	{
        /// <summary>
        /// Created on first use and shared by all instances; it reads the resources embedded in
        /// this class's own assembly.
        /// </summary>
        private static readonly Lazy<ResourceManager> ResMgr = new Lazy<ResourceManager>(() =>
            new ResourceManager("Mobile.Localization.Resx.AppResources", typeof(TranslateExtension).GetTypeInfo().Assembly));

		readonly CultureInfo _ci;
		const string ResourceId = "Mobile.Localization.Resx.AppResources";

        public string Text { get; set; }

        public TranslateExtension()
		{
			// On other platforms _ci stays null, and ResourceManager then uses the current UI
			// culture.
			if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
			{
                _ci = DependencyService.Get<Bradetec.Libraries.Localization.ILocalize>().GetCurrentCultureInfo();
            }
		}

		public string GetResourceKey(string key)
		{
			return GetResourceKey(key, _ci);
		}

		public string GetResourceKey(string key, CultureInfo ci)
		{
			return ResMgr.Value.GetString(key, ci);
		}

		public object ProvideValue(IServiceProvider serviceProvider)
		{

            if (Text == null) {
				return string.Empty;
			}

			var translation = ResMgr.Value.GetString (Text, _ci);

			// An unknown key is returned as is, so Text "Foo" with no resource entry displays
			// "Foo".
			if (translation == null)
				translation = Text;

			return translation;
		}
	}
}
