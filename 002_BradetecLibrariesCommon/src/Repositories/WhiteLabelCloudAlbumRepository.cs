/*
 * An album repository that reaches a remote HTTP API by posting JSON command bodies to a base URL
 * with the command name appended, sending the key in an x-functions-key header. The URL and key
 * are static and shared by every instance, so SetupWLApi must run before any request. Each
 * instance carries a provider name and user id, and these go into most request bodies. Token
 * methods check, store or delete a token; GetAll lists albums, GetPhotosForAlbum lists one album's
 * photos, GetPhoto downloads bytes and AddPhotosToAlbum uploads. Most methods swallow errors and
 * return false, an empty list or null, but GetPhoto and the upload path let exceptions reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Bradetec.Libraries.Common.Interfaces;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models;
using Newtonsoft.Json;
using System.Net;

namespace Bradetec.Libraries.Common.Repositories
{
    public partial class WhiteLabelCloudAlbumRepository : IAlbumRepository
    {

        #region Constants
        public const string FACEBOOK_PROVIDER_NAME = "Facebook";
        public const string GOOGLE_PHOTOS_PROVIDER_NAME = "GooglePhotosAndroidMobileTesting";
        public const string PHOTO_CENTER_PROVIDER_NAME_US = "AlrezaPhotosMobileUS";
        public const string PHOTO_CENTER_PROVIDER_NAME_CAN = "AlrezaPhotosMobileCAN";

        /// <summary>
        /// Command names are concatenated directly onto _wlApiUrl, so the base URL must already end
        /// with whatever separator the API expects.
        /// </summary>
        private const string SET_TOKEN_COMMAND = "SetToken";
        private const string GET_ALBUMS_COMMAND = "GetOrderAlbums";
        private const string GET_ALBUM_PHOTOS_COMMAND = "GetAlbumPhotos";
        private const string GET_TOKEN_COMMAND = "GetOrderToken";
        private const string DELETE_TOKEN_COMMAND = "DeleteToken";
        private const string UPLOAD_PHOTOS_COMMAND = "UploadPhotosToAlbum";
        private const string GET_PHOTO_COMMAND = "GetPhoto";
        private const string GET_UPLOAD_SAS_TOKEN = "GetUploadSasToken";
        // get all of the photos on Google Album
        // number is arbritary for google
        private const string MAX_PHOTOS_RETRIEVE_FOR_ALBUM = "100000";
        #endregion

       

        #region Static Properties
        /// <summary>
        /// Static, so one SetupWLApi call configures every instance. While empty, the request URL
        /// is only the command name, which HttpClient cannot send without a base address, so
        /// requests fail.
        /// </summary>
        private static string _wlApiUrl = string.Empty;
        private static string _wlApiFunctionsKey = string.Empty;
        #endregion

        #region IAlbumRepository implementation

        /// <summary>
        /// Replaced by the constructor. It is stamped on every album and photo built here, and it
        /// selects both the start index in GetPhotosForAlbum and the branch taken in
        /// ConvertPhotoModelToPhoto.
        /// </summary>
        public readonly RepositorySource RepositorySource = RepositorySource.Facebook;
        public bool Initialized { get; set; }

        private readonly string _provider = String.Empty;
        private readonly string _userId = String.Empty;

        /// <summary>
        /// A null or whitespace userId makes the token, album and photo-list methods return false
        /// or an empty list at once, without sending a request.
        /// </summary>
        public WhiteLabelCloudAlbumRepository(RepositorySource repoSource, string provider, string userId)
        {
            RepositorySource = repoSource;
            _provider = provider;
            _userId = userId;
        }

        /// <summary>
        /// Null or whitespace arguments are stored as empty strings. Because the fields are static,
        /// a later call overwrites the settings for all existing instances.
        /// </summary>
        public static void SetupWLApi(string wlApiUrl, string wlApiFunctionsKey)
        {
            _wlApiUrl = !String.IsNullOrWhiteSpace(wlApiUrl) ? wlApiUrl : String.Empty;
            _wlApiFunctionsKey = !String.IsNullOrWhiteSpace(wlApiFunctionsKey) ? wlApiFunctionsKey : String.Empty;
        }

        /// <summary>
        /// Sends provider, user id and any credentials from SetCredentials. Any success status
        /// counts as having a token and the body is not read, while a non-success status or any
        /// exception gives false.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> HasRepoToken()
        {
            bool hasToken = false;
            if (String.IsNullOrWhiteSpace(_userId)) return hasToken;

            try
            {
                GetTokenRequestBody getTokenBody = new GetTokenRequestBody { provider = _provider, userid = _userId, username = _username, password = _password };
                HttpResponseMessage response = await PostCommandToWLApi(GET_TOKEN_COMMAND, getTokenBody);
                if (response.IsSuccessStatusCode)
                {
                    hasToken = true;
                }
            }
            catch
            {
            }


            return hasToken;
        }
        
        /// <summary>
        /// The token, expiry and refresh token are passed through as strings without checks.
        /// Success means only that the API returned a success status.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> SetRepoToken(string setToken, string expiresIn, string refreshToken)
        {
            bool success = false;
            if (String.IsNullOrWhiteSpace(_userId)) return success;


            try
            {
                SetTokenRequestBody setTokenBody = new SetTokenRequestBody { provider = _provider, userid = _userId, token = setToken, expiresin = expiresIn, refreshtoken = refreshToken };
                HttpResponseMessage response = await PostCommandToWLApi(SET_TOKEN_COMMAND, setTokenBody);
                if (response.IsSuccessStatusCode)
                {
                    success = true;
                }
            }
            catch
            {
            }

            return success;
        }

        /// <summary>
        /// Reports false both when the API rejects the delete and when the request itself throws.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> DeleteRepoToken()
        {
            bool success = false;
            if (String.IsNullOrWhiteSpace(_userId)) return success;

            try
            {
                DeletTokenRequestBody deleteTokenBody = new DeletTokenRequestBody { provider = _provider, userid = _userId };
                HttpResponseMessage response = await PostCommandToWLApi(DELETE_TOKEN_COMMAND, deleteTokenBody);
                if (response.IsSuccessStatusCode)
                {
                    success = true;
                }
            }
            catch
            {

            }
            return success;
        }

        /// <summary>
        /// The albums response uses the same model as photo lists: each entry of its photos array
        /// describes one album, with NumPhotos, Thumbnail, Url and parent fields.
        /// </summary>
        public async System.Threading.Tasks.Task<List<Album>> GetAll()
        {
            List<Album> retAlbumObjects = new List<Album>();
            if (String.IsNullOrWhiteSpace(_userId)) return retAlbumObjects;

            try
            {
                GetAlbumRequestBody getAlbumRequestBody = new GetAlbumRequestBody { provider = _provider, userid = _userId };
                HttpResponseMessage response = await PostCommandToWLApi(GET_ALBUMS_COMMAND, getAlbumRequestBody);
                if (!response.IsSuccessStatusCode) return retAlbumObjects;

                string albumsModelJson = await response.Content.ReadAsStringAsync();

                // Some responses arrive as a JSON string literal wrapping the real JSON, and
                // FixEscapedJSON unwraps that before deserializing.
                albumsModelJson = FixEscapedJSON(albumsModelJson);

                PhotoCenterAlbumModel pcAlbumModel = JsonConvert.DeserializeObject<PhotoCenterAlbumModel>(albumsModelJson);

                // newest albums first
                List<PhotoCenterPhotoModel> albumModels = new List<PhotoCenterPhotoModel>(pcAlbumModel.photos);
                // Comparing y to x sorts in descending order, so a later DateTaken comes first.
                // List.Sort is unstable, so albums with equal dates may come back in any order. A
                // null photos array makes the list constructor above throw, and the outer catch
                // then returns an empty list.
                albumModels.Sort((x, y) => DateTime.Compare(y.DateTaken, x.DateTaken));
                pcAlbumModel.photos = albumModels.ToArray();

                foreach (PhotoCenterPhotoModel albumModel in pcAlbumModel.photos)
                {
                    try
                    {
                        List<Photo> albumPhotos = new List<Photo>();
                        // These are placeholder photos with no path, one per reported count, so
                        // callers can read a photo count before fetching real photos. A count of
                        // zero or below adds none.
                        for (int i = 0; i < albumModel.NumPhotos; i++)
                        {
                            albumPhotos.Add(new Photo { RepositorySource = RepositorySource, OwnerId = _userId });
                        }

                        long id;
                        string photoCenterId = String.Empty;
                        // TryParse leaves id at 0 on failure. A numeric id "12345" gives Id 12345
                        // and an empty PhotoCenterAlbumId, while "abc" gives Id 0 and
                        // PhotoCenterAlbumId "abc". GetPhotosForAlbum relies on this split to pick
                        // which id to send.
                        if (!long.TryParse(albumModel.Id, out id))
                        {
                            photoCenterId = albumModel.Id;
                        }

                        Photo keyPhoto = null;
                        // When placeholders exist, the first one doubles as the key photo and
                        // carries the thumbnail. A count of exactly -1 gets a separate key photo
                        // that is not added to Photos. Any other count of zero or below leaves
                        // KeyPhoto null.
                        if (albumPhotos.Count > 0)
                        {
                            keyPhoto = albumPhotos[0];
                            keyPhoto.Path = albumModel.Thumbnail;
                        }
                        else if (albumModel.NumPhotos == -1)
                        {
                            keyPhoto = new Photo { RepositorySource = RepositorySource, OwnerId = _userId };
                            keyPhoto.Path = albumModel.Thumbnail;
                        }

                        // The empty list passed to the constructor is replaced by the Photos
                        // initializer below. DateModified stores DateTaken as ticks.
                        PhotoCenterAlbum newAlbum = new PhotoCenterAlbum(new List<Photo>())
                        {
                            Id = id,
                            PhotoCenterAlbumId = photoCenterId,
                            MediaSource = MediaSource.Cloud,
                            RepositorySource = RepositorySource,
                            DisplayName = albumModel.Name,
                            ThumbnailUrl = albumModel.Thumbnail,
                            Path = albumModel.Url,
                            PhotoCenterParentId = albumModel.ParentId,
                            PhotoCenterParentUrl = albumModel.ParentUrl,
                            KeyPhoto = keyPhoto,
                            DateModified = albumModel.DateTaken.Ticks,
                            Photos = albumPhotos
                        };
                        // Each album is built inside its own try, so one malformed entry is
                        // skipped without losing the rest.
                        retAlbumObjects.Add(newAlbum);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            return retAlbumObjects;
        }

        #endregion

        /// <summary>
        /// Unlike the other calls, this builds its own client, asks for octet-stream and has no
        /// user id check or try/catch, so network errors and timeouts reach the caller. Only status
        /// 200 yields bytes; any other status, including other 2xx codes, returns null.
        /// </summary>
        public async System.Threading.Tasks.Task<byte[]> GetPhoto(string url)
        {
            byte[] ret = null;

            GetPhotoRequestBody getPhotoRequestBody = new GetPhotoRequestBody { provider = _provider, userid = _userId, photourl = url };
            string jsonDataStr = JsonConvert.SerializeObject(getPhotoRequestBody);

            using (HttpClient httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Add("x-functions-key", _wlApiFunctionsKey);

                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/octet-stream"));
                var bodyContent = new StringContent(jsonDataStr, Encoding.UTF8, "application/json");

                using (HttpResponseMessage response = await httpClient.PostAsync(_wlApiUrl + GET_PHOTO_COMMAND, bodyContent))
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                        ret = await response.Content.ReadAsByteArrayAsync();
                }
            }

            return ret;
        }

        public async System.Threading.Tasks.Task<List<Photo>> GetPhotosForAlbum(Album album)
        {
            List<Photo> photos = new List<Photo>();
            if (String.IsNullOrWhiteSpace(_userId)) return photos;

            try
            {
                // have to page through google photos, which use a rediculous internal index for paging
                string startIndex = "0";
                // GooglePhoto starts at index 1 and every other source at 0. One request asks for
                // up to MAX_PHOTOS_RETRIEVE_FOR_ALBUM photos, and this method does not loop over
                // further pages.
                switch (RepositorySource)
                {
                    case RepositorySource.GooglePhoto:
                        startIndex = "1"; // because it's one based
                        break;
                }

                string albumIdStr = String.Empty;
                // This mirrors GetAll: a PhotoCenterAlbum whose Id is 0 or less sends its string
                // PhotoCenterAlbumId. Any other album sends its numeric Id, so a plain Album with
                // Id 0 sends "0". A null album throws here and the outer catch returns an empty
                // list.
                if (album.Id <= 0 && album is PhotoCenterAlbum)
                {
                    PhotoCenterAlbum pca = album as PhotoCenterAlbum;
                    albumIdStr = pca.PhotoCenterAlbumId;
                }
                else
                {
                    albumIdStr = album.Id.ToString();
                }

                GetAlbumPhotosRequestBody getAlbumRequestBody = new GetAlbumPhotosRequestBody
                {
                    provider = _provider,
                    userid = _userId,
                    maxphotos = MAX_PHOTOS_RETRIEVE_FOR_ALBUM,
                    startindex = startIndex,
                    albumid = albumIdStr
                };
                HttpResponseMessage response = await PostCommandToWLApi(GET_ALBUM_PHOTOS_COMMAND, getAlbumRequestBody);
                if (response.IsSuccessStatusCode)
                {
                    string albumsModelJson = await response.Content.ReadAsStringAsync();

                    albumsModelJson = FixEscapedJSON(albumsModelJson);

                    PhotoCenterAlbumModel pcAlbumModel = JsonConvert.DeserializeObject<PhotoCenterAlbumModel>(albumsModelJson);
                  
                    // A photo whose conversion throws is skipped, for example a non-numeric id
                    // under a source that needs long.Parse. The rest are still returned.
                    foreach (PhotoCenterPhotoModel photoModel in pcAlbumModel.photos)
                    {
                        try
                        {
                            Photo photo = ConvertPhotoModelToPhoto(photoModel, album);
                            // ConvertPhotoModelToPhoto does not set the owner, so it is assigned
                            // here.
                            photo.OwnerId = _userId;

                            photos.Add(photo);
                        }
                        catch
                        {
                        }
                    }
              
                }
            }
            catch
            {
            }
            return photos;
        }

        /// <summary>
        /// The body is treated as a string literal only when its first character is a double quote.
        /// In that case \" becomes ", then \\ becomes \, and Trim strips every leading and trailing
        /// quote character, not just one pair. Other escapes such as \n are left as they are. An
        /// empty string makes Substring throw, which the callers' catch blocks absorb.
        /// </summary>
        private string FixEscapedJSON(string sJSON)
        {
            string sRet = sJSON;
            if (sJSON.Substring(0, 1) == "\"")
            {
                sRet = sRet.Replace("\\\"", "\"");
                sRet = sRet.Replace("\\\\", "\\");
                sRet = sRet.Trim(new Char[] { '\"' });
            }
            return sRet;
        }

        /// <summary>
        /// Only AlrezaPhoto albums can receive photos. Every other source throws
        /// NotImplementedException.
        /// </summary>
        public async System.Threading.Tasks.Task AddPhotosToAlbum(Album album, List<Photo> photos)
        {
            // The test reads the album's own RepositorySource, not this repository's, so an
            // AlrezaPhoto album is accepted whatever source this instance was built with.
            if (album.RepositorySource == RepositorySource.AlrezaPhoto)
            {
                await UploadPhotosToPhotoCenter(album, photos);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        #region UploadAlbumPhotosRequest

        /// <summary>
        /// Builds the same body that UploadPhotosToPhotoCenter sends but does not send it. A null
        /// photos list throws.
        /// </summary>
        public UploadAlbumPhotosRequestBody GetUploadAlbumRequest(string albumName, List<UploadPhotoInfo> photos)
        {
            return new UploadAlbumPhotosRequestBody
            {
                provider = _provider,
                userid = _userId,
                username = _username,
                password = _password,
                albumname = albumName,
                photos = photos.ToArray()
            };
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// Per-instance credentials, empty until SetCredentials is called. They are sent with the
        /// token check and upload requests, so they must be set before those calls.
        /// </summary>
        private string _username = string.Empty;
        private string _password = string.Empty;

        /// <summary>
        /// Whitespace-only values are stored as empty strings, matching what ResetCredentials
        /// leaves behind.
        /// </summary>
        public void SetCredentials(string username, string password)
        {
            _username = !String.IsNullOrWhiteSpace(username) ? username : String.Empty;
            _password = !String.IsNullOrWhiteSpace(password) ? password : String.Empty;
        }

        public void ResetCredentials()
        {
            _username = string.Empty;
            _password = string.Empty;
        }


        /// <summary>
        /// Shared helper for every command except GetPhoto. It creates a fresh client per call,
        /// with the timeout given in seconds (default 100). The response is returned without a
        /// status check, so each caller decides what counts as success. Timeouts and network errors
        /// propagate to the caller.
        /// </summary>
        private async System.Threading.Tasks.Task<HttpResponseMessage> PostCommandToWLApi(string command, object commandBody, int timeout= 100)
        {
            string jsonDataStr = JsonConvert.SerializeObject(commandBody);

            HttpClient httpClient = new HttpClient();
            httpClient.Timeout = new TimeSpan(0, 0, timeout);
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            httpClient.DefaultRequestHeaders.Add("x-functions-key", _wlApiFunctionsKey);

            var bodyContent = new StringContent(jsonDataStr, Encoding.UTF8, "application/json");

            return await httpClient.PostAsync(_wlApiUrl + command, bodyContent);
        }

        /// <summary>
        /// The four named cloud sources build a CloudSourcePhoto that keeps the string id and gets
        /// a new Guid on every call, so converting the same model twice yields different Guids.
        /// Every other source requires a numeric id, and long.Parse throws otherwise.
        /// </summary>
        private Photo ConvertPhotoModelToPhoto(PhotoCenterPhotoModel photoModel, Album album)
        {
            long id = 0;

            Photo retPhoto = null;
            switch (RepositorySource)
            {
                case RepositorySource.AlrezaPhoto:
                case RepositorySource.Instagram:
                case RepositorySource.GooglePhoto:
                case RepositorySource.Facebook:
                    retPhoto = new CloudSourcePhoto
                    {
                        PhotoId = photoModel.Id,
                        Guid = Guid.NewGuid(),
                        ProviderName = _provider
                    };
                    break;
                default:
                    id = long.Parse(photoModel.Id);
                    retPhoto = new Photo { Id = id };
                    break;
            }

            if (retPhoto != null)
            {
                retPhoto.RepositorySource = RepositorySource;
                retPhoto.Path = photoModel.DownloadUrl;
                retPhoto.ScreenSizeUrl = photoModel.Url;
                retPhoto.ThumbnailUrl = photoModel.Thumbnail;
                retPhoto.DisplayName = photoModel.Name;
                // Negative dimensions are clamped to 0.
                retPhoto.Width = (photoModel.Width > 0) ? photoModel.Width : 0;
                retPhoto.Height = (photoModel.Height > 0) ? photoModel.Height : 0;
                retPhoto.Album = album;
                // Math.Round rounds halves to even, so a size of 2.5 becomes 2 and 3.5 becomes 4.
                retPhoto.Size = (int)Math.Round(photoModel.Size);
            }

            return retPhoto;
        }

        /// <summary>
        /// Every photo is validated before any request is sent, so one bad photo throws and nothing
        /// is uploaded. Photos are referenced by their blob storage URLs and display names; this
        /// method does not send image bytes.
        /// </summary>
        private async System.Threading.Tasks.Task UploadPhotosToPhotoCenter(Album album, List<Photo> photos)
        {
            if (album == null || String.IsNullOrWhiteSpace(album.DisplayName) || photos == null || photos.Count <= 0)
            {
                throw new Exception("Need an album with name and photo to upload to Photo Center");
            }

            List<UploadPhotoInfo> uploadPhotos = new List<UploadPhotoInfo>();

            foreach (Photo photo in photos)
            {
                if (photo is PhotoCenterPhoto == false)
                {
                    throw new Exception("All Photos to upload to photo center must be passed as PhotoCenterPhoto instances");
                }

                PhotoCenterPhoto pcp = photo as PhotoCenterPhoto;

                if (String.IsNullOrWhiteSpace(pcp.DisplayName) || String.IsNullOrWhiteSpace(pcp.PhotoCenterBlobStorageUrl))
                {
                    throw new Exception("Not enough photo information to upload");
                }

                UploadPhotoInfo uploadPhotoInfo = new UploadPhotoInfo
                {
                    name = pcp.DisplayName,
                    url = pcp.PhotoCenterBlobStorageUrl
                };
                uploadPhotos.Add(uploadPhotoInfo);
            }

            UploadAlbumPhotosRequestBody uploadRequestBody = new UploadAlbumPhotosRequestBody
            {
                provider = _provider,
                userid = _userId,
                username = _username,
                password = _password,
                albumname = album.DisplayName,
                photos = uploadPhotos.ToArray()
            };
            HttpResponseMessage response = await PostCommandToWLApi(UPLOAD_PHOTOS_COMMAND, uploadRequestBody);
            // A non-success status throws HttpRequestException, so AddPhotosToAlbum fails instead
            // of returning quietly.
            response.EnsureSuccessStatusCode();
        }

        #endregion

        #region GetUploadBlobStorageSAS
        /// <summary>
        /// Sends only the client id, with no provider or user id. Returns null on a non-success
        /// status, a request failure or a deserialization error, so callers must check for null.
        /// </summary>
        public async System.Threading.Tasks.Task<PhotoCenterUploadResult> GetBlobStorageSASForUpload(string clientId)
        {
            try
            {
                GetSASTokenRequest request = new GetSASTokenRequest { ClientId = clientId };
                HttpResponseMessage response = await PostCommandToWLApi(GET_UPLOAD_SAS_TOKEN, request);
                if (response.IsSuccessStatusCode)
                {
                    string responseJson = await response.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<PhotoCenterUploadResult>(responseJson);
                }
            }
            catch
            {
            }
            return null;
        }
        #endregion
    }
}
