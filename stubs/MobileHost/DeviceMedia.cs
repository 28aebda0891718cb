// Stands in for the Android head's IDeviceMedia, the phone's gallery (MediaStore): every folder of
// pictures under MOBILE_PHOTOS (default: the Pictures folder of this user) is an album, its newest
// picture first, the folder itself included as "Pictures"; thumbnails are small JPEG copies made
// with SkiaSharp in the cache folder, as the gallery keeps them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Interfaces;
using Bradetec.Libraries.Common.Interfaces.Repositories;
using Bradetec.Libraries.Common.Models;
using SkiaSharp;

namespace MobileHost
{
    public class DeviceMedia : IDeviceMedia
    {
        static readonly string[] Pictures = { ".jpg", ".jpeg", ".png", ".webp", ".gif", ".bmp" };
        static readonly string ThumbnailFolder = Path.Combine(Path.GetTempPath(), "MobileHost", "thumbnails");

        IAlbumRepository _albums;

        public static string Root =>
            Environment.GetEnvironmentVariable("MOBILE_PHOTOS") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Pictures");

        public void SetupRepositories(IAlbumRepository albumRepository)
        {
            _albums = albumRepository;
        }

        public async Task<List<Album>> BuildDeviceAlbums()
        {
            foreach (var old in (await _albums.GetAll()).ToList())
                await _albums.Remove(old);
            long albumId = 0, photoId = 0;
            // Only Root and its direct subfolders become albums, none deeper, unlike Android's
            // MediaStore, whose buckets are every folder on storage that holds images.
            var folders = Directory.Exists(Root) ? new[] { Root }.Concat(Directory.GetDirectories(Root).OrderBy(d => d)) : Enumerable.Empty<string>();
            foreach (var folder in folders)
            {
                var files = Directory.GetFiles(folder).Where(f => Pictures.Contains(Path.GetExtension(f).ToLowerInvariant()))
                    .OrderByDescending(File.GetLastWriteTimeUtc).ToList();
                if (files.Count == 0)
                    continue;
                var album = new Album
                {
                    Id = ++albumId,
                    DisplayName = folder == Root ? "Pictures" : Path.GetFileName(folder),
                    Path = folder,
                    RepositorySource = RepositorySource.Device,
                    MediaSource = MediaSource.Device,
                    DateModified = File.GetLastWriteTime(files[0]).Ticks
                };
                foreach (var file in files)
                {
                    using (var codec = SKCodec.Create(file))
                    {
                        if (codec == null)
                            continue;
                        album.Photos.Add(new Photo
                        {
                            Id = ++photoId,
                            Path = file,
                            DisplayName = Path.GetFileName(file),
                            Width = codec.Info.Width,
                            Height = codec.Info.Height,
                            Orientation = Degrees(codec.EncodedOrigin),
                            Size = (int)new FileInfo(file).Length,
                            RepositorySource = RepositorySource.Device,
                            MediaSource = MediaSource.Device,
                            Album = album
                        });
                    }
                }
                if (album.Photos.Count == 0)
                    continue;
                album.KeyPhoto = album.Photos[0];
                await _albums.Add(album);
            }
            _albums.Initialized = true;
            return await _albums.GetAll();
        }

        public Task ManagePhotoChanges(Photo photo)
        {
            return Task.CompletedTask;
        }

        public async Task BuildThumbnailsForAlbum(long albumId)
        {
            foreach (var photo in await _albums.GetPhotosForAlbumByAlbumId(albumId))
                AcquireThumbnail(photo);
        }

        public async Task BuildThumbnailsForAlbums()
        {
            foreach (var album in await _albums.GetAll())
                await BuildThumbnailsForAlbum(album.Id);
        }

        /// <summary>Micro thumbnails are 96 pixels, mini ones 512, EXIF ones 160, on the longer side.</summary>
        public void AcquireThumbnail(Media media, ThumbnailType type = ThumbnailType.ThumbEXIF)
        {
            // Micro thumbnails keep the picture's shape here, scaled so the longer side is 96,
            // where Android's MediaStore crops them to a 96 by 96 square.
            var longest = type == ThumbnailType.ThumbMicro ? 96 : type == ThumbnailType.ThumbMini ? 512 : 160;
            var thumbnail = Path.Combine(ThumbnailFolder, longest + "_" + Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(media.Path + File.GetLastWriteTimeUtc(media.Path).Ticks))) + ".jpg");
            if (!File.Exists(thumbnail))
            {
                using (var bitmap = SKBitmap.Decode(media.Path))
                {
                    if (bitmap == null)
                        return;
                    var scale = Math.Min(1.0, (double)longest / Math.Max(bitmap.Width, bitmap.Height));
                    var size = new SKImageInfo(Math.Max(1, (int)(bitmap.Width * scale)), Math.Max(1, (int)(bitmap.Height * scale)));
                    using (var small = bitmap.Resize(size, SKFilterQuality.Medium))
                    using (var data = small.Encode(SKEncodedImageFormat.Jpeg, 85))
                    {
                        Directory.CreateDirectory(ThumbnailFolder);
                        File.WriteAllBytes(thumbnail, data.ToArray());
                    }
                }
            }
            media.ThumbnailUrl = thumbnail;
            media.ThumbType = type;
        }

        static int Degrees(SKEncodedOrigin origin)
        {
            switch (origin)
            {
                case SKEncodedOrigin.RightTop: return 90;
                case SKEncodedOrigin.BottomRight: return 180;
                case SKEncodedOrigin.LeftBottom: return 270;
                default: return 0;
            }
        }
    }
}
