/*
 * Renders print templates with SkiaSharp and checks the encoded output. The tests cover pixel size
 * and content, encoding before any render, JSON save and load, and a photo file that is not an
 * image. Photos are written to unique temp files, and encoded streams are decoded back to bitmaps
 * for assertions.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Bradetec.Libraries.Common.Models;
using Bradetec.Libraries.Common.Models.Extensions;
using Bradetec.Libraries.TemplateRender;
using SkiaSharp;
using Xunit;

namespace Mobile.Tests
{
    public class TemplateRenderTests
    {
        /// <summary>
        /// Writes a solid red PNG of the given size to a unique temp path and marks it as a Device
        /// photo so it is read from that path.
        /// </summary>
        static Photo RedPhoto(int width, int height)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            using (var bitmap = new SKBitmap(width, height))
            {
                bitmap.Erase(SKColors.Red);
                using (var data = bitmap.Encode(SKEncodedImageFormat.Png, 100))
                    File.WriteAllBytes(path, data.ToArray());
            }
            return new Photo { Path = path, Width = width, Height = height, RepositorySource = RepositorySource.Device };
        }

        /// <summary>
        /// Copies the stream into memory so the whole encoded image is decoded from a byte array.
        /// </summary>
        static SKBitmap Decode(Stream stream)
        {
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return SKBitmap.Decode(memory.ToArray());
            }
        }

        [Fact]
        public async Task PrintTemplateWithAPhotoRendersToAPngOfThePrintSize()
        {
            // A 6×4 template at 100 per unit must give a 600×400 print encode, while the page
            // encode comes out 25 pixels larger each way, 625×425.
            var template = TemplateHelper.CreatePrintTemplate(6, 4, -0.25f, -0.25f, 100);
            template.GetFirstImagePlaceholder().Photo = RedPhoto(300, 200);
            Assert.True(await template.LoadImages(MediaSize.Full));
            // The 300×200 photo already has the template's 3:2 shape, so after cropping it should
            // cover the print area.
            template.GetFirstImagePlaceholder().CenterCrop();

            Assert.True(template.Render(true, true));

            // The last Encode argument picks print-size (true) or page-size (false) output, as the
            // size assertions show.
            using (var print = Decode(template.Encode(SKEncodedImageFormat.Png, 100, true)))
            using (var page = Decode(template.Encode(SKEncodedImageFormat.Png, 100, false)))
            {
                Assert.Equal(600, print.Width);
                Assert.Equal(400, print.Height);
                Assert.Equal(625, page.Width);
                Assert.Equal(425, page.Height);
                // The centre pixel of the 600×400 print must be the photo's red.
                Assert.Equal(SKColors.Red, print.GetPixel(300, 200));
            }
        }

        [Fact]
        public void NothingIsEncodedBeforeARender()
        {
            var template = TemplateHelper.CreatePrintTemplate(6, 4);
            // Without a Render there is no image to encode, so Encode must return Stream.Null
            // rather than throw.
            template.DisposeImage();

            Assert.Same(Stream.Null, template.Encode(SKEncodedImageFormat.Png, 100));
        }

        [Fact]
        public async Task TemplateSavedAsJsonLoadsBackWithItsObjectKindsAndPhoto()
        {
            var template = TemplateHelper.CreateWrapTemplate(10, 8, 1.5f);
            // Orientation 90 swaps the photo's sides, so GetWidth on the loaded copy must report
            // 30, the stored height.
            template.GetFirstImagePlaceholder().Photo = new Photo { Path = "/photos/a.jpg", Width = 40, Height = 30, Orientation = 90 };

            var loaded = await TemplateHelper.LoadJson(await TemplateHelper.SaveJson(template));

            Assert.Equal(template.Objects.Count, loaded.Objects.Count);
            for (int i = 0; i < template.Objects.Count; i++)
            {
                Assert.Equal(template.Objects[i].GetType(), loaded.Objects[i].GetType());
                // Every loaded object must point back to the loaded template, not to the one that
                // was saved.
                Assert.Same(loaded, loaded.Objects[i].Parent);
            }
            var photo = loaded.GetFirstImagePlaceholder().Photo;
            Assert.Equal("/photos/a.jpg", photo.Path);
            Assert.Equal(30, photo.GetWidth());
        }

        [Fact]
        public async Task PhotoThatIsNotAnImageIsNotLoaded()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            // Text in a .png file must make LoadImages report false instead of throwing.
            File.WriteAllText(path, "not an image");
            var template = TemplateHelper.CreatePrintTemplate(6, 4);
            template.GetFirstImagePlaceholder().Photo = new Photo { Path = path, RepositorySource = RepositorySource.Device };

            Assert.False(await template.LoadImages(MediaSize.Full));
        }
    }
}
