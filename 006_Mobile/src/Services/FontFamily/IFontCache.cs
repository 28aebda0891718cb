/*
 * Font files: syncing from a list of paths, the current theme's font map and their directory.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mobile.Services.FontFamily
{
    public interface IFontCache
    {
        Task SyncFonts(string[] fontPaths);
        Dictionary<string, string> GetCurrentThemeAvialableFontsDictionary();
        string GetFontsDirectory();
    }
}
