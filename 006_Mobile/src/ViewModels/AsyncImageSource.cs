using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Mobile.ViewModels
{
    /// <summary>
    /// An image loaded from the web in the background, with a bundled image in its place when the
    /// address is empty or the download fails.
    /// </summary>
    public static class AsyncImageSource
    {
        private static readonly HttpClient Client = new HttpClient();

        public static NotifyTaskCompletion<ImageSource> FromUriAndResource(string uri, string resource)
        {
            return new NotifyTaskCompletion<ImageSource>(LoadAsync(uri, resource));
        }

        private static async Task<ImageSource> LoadAsync(string uri, string resource)
        {
            if (!string.IsNullOrWhiteSpace(uri))
            {
                try
                {
                    var bytes = await Client.GetByteArrayAsync(uri);
                    return ImageSource.FromStream(() => new MemoryStream(bytes));
                }
                catch (Exception)
                {
                    // The bundled image is shown instead.
                }
            }
            return ImageSource.FromFile(resource);
        }
    }
}
