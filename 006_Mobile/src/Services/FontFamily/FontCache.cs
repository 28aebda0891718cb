/*
 * Downloads font files from the given URLs into a per-culture folder under the app cache. It also
 * keeps a map from each file name to its local path. SyncFonts rebuilds that map on every call
 * with at least one path, and it records each entry before downloading, so fonts whose download
 * failed still appear. Files already on disk are reused without a request. The map getter returns
 * null until such a call has run.
 */
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Xamarin.Essentials;

namespace Mobile.Services.FontFamily
{
    class FontCache : IFontCache
    {
        public async Task SyncFonts(string[] fontPaths)
        {
            // A null or empty array leaves the previous map and files untouched.
            if (fontPaths != null && fontPaths.Count() > 0)
            {
                fontFileMap = new Dictionary<string, string>();
                string fontCacheDirectory = GetFontsDirectory();
                HttpClient client = new HttpClient();
                foreach (string font in fontPaths)
                {
                    // Takes the last path segment of the URL, so ".../fonts/Roboto.ttf" gives
                    // "Roboto.ttf". URLs with the same file name share one map entry and one file.
                    string fontFileName = Path.GetFileName(font);
                    string fullFontFilePath = Path.Combine(fontCacheDirectory, fontFileName);
                    fontFileMap[fontFileName] = fullFontFilePath;
                    if (!File.Exists(fullFontFilePath))
                    {
                        var uri = new System.Uri(font);
                        HttpResponseMessage response = await client.GetAsync(uri);
                        // A failed answer is not cached, so the font is fetched again next time.
                        if (!response.IsSuccessStatusCode) continue;
                        // The download is written to a ".part" file and then moved. An interrupted
                        // copy therefore never appears under the final name that File.Exists
                        // checks.
                        string partialFontFilePath = fullFontFilePath + ".part";
                        using (var fs = new FileStream(partialFontFilePath, FileMode.Create))
                        {
                            await response.Content.CopyToAsync(fs);
                        }
                        File.Move(partialFontFilePath, fullFontFilePath);
                    }
                }
            }
        }

        public Dictionary<string, string> GetCurrentThemeAvialableFontsDictionary()
        {
            return fontFileMap;
        }
    

        public string GetFontsDirectory()
        {
            string fontDirectory = Path.Combine(FileSystem.CacheDirectory, "Fonts");
            // Fonts are kept per culture name, for example Cache/Fonts/en-US.
            fontDirectory = Path.Combine(fontDirectory, App.CultureInfo.Name);
            if (!Directory.Exists(fontDirectory))
            {
                Directory.CreateDirectory(fontDirectory);
            }
            return fontDirectory;
        }


        /// <summary>
        /// Stays null until SyncFonts runs with a non-empty array.
        /// </summary>
        private Dictionary<string, string> fontFileMap = null;

     
    }
}
