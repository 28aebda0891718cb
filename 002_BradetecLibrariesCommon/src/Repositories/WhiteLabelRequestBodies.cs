/*
 * Plain classes whose public fields make up the JSON-style request bodies. Every value is a
 * string, counts and indexes included, and most bodies repeat provider and userid.
 */
namespace Bradetec.Libraries.Common.Repositories
{
    // Bodies of the white-label album API commands; the field names are the service's own.

    internal class GetTokenRequestBody
    {
        public string provider;
        public string userid;
        public string username;
        public string password;
    }

    internal class SetTokenRequestBody
    {
        public string provider;
        public string userid;
        public string token;
        public string expiresin;
        public string refreshtoken;
    }

    internal class DeletTokenRequestBody
    {
        public string provider;
        public string userid;
    }

    internal class GetAlbumRequestBody
    {
        public string provider;
        public string userid;
    }

    internal class GetAlbumPhotosRequestBody
    {
        public string provider;
        public string userid;
        /// <summary>
        /// Page size and start index of an album's photo list go as text, not numbers.
        /// </summary>
        public string maxphotos;
        public string startindex;
        public string albumid;
    }

    internal class GetPhotoRequestBody
    {
        public string provider;
        public string userid;
        public string photourl;
    }

    internal class GetSASTokenRequest
    {
        /// <summary>
        /// Capitalised, unlike the other bodies' field names.
        /// </summary>
        public string ClientId;
    }

    public class UploadPhotoInfo
    {
        /// <summary>
        /// One photo of an upload: a name and the url to fetch it from.
        /// </summary>
        public string name;
        public string url;
    }

    public class UploadAlbumPhotosRequestBody
    {
        public string provider;
        public string userid;
        public string username;
        public string password;
        public string albumname;
        /// <summary>
        /// Several photos go in one request, all into the album named by albumname.
        /// </summary>
        public UploadPhotoInfo[] photos;
    }
}
