using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EVRITRO.DevKit.P2PPictureShare.PictureShareWpf;
using Xunit;

namespace EVRITRO.DevKit.Tests
{
    /// <summary>
    /// 004: the rules of the incoming picture cache (the WPF program itself only builds here).
    /// PictureShareCacheManager.cs is compiled into the test project, as the WPF assembly does not
    /// load under Mono.
    /// </summary>
    public class PictureShareTests
    {
        private static MemoryStream Picture(Color color)
        {
            MemoryStream ms = new MemoryStream();
            using (Bitmap bmp = new Bitmap(4, 3))
            {
                bmp.SetPixel(0, 0, color);
                bmp.Save(ms, ImageFormat.Png);
            }
            ms.Position = 0;
            return ms;
        }

        [Fact]
        public void SavesReceivedPictureOnceAsJpegInsideCache()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string cache = Path.Combine(root, "cache");
            try
            {
                PictureShareCacheManager mgr = new PictureShareCacheManager(cache);
                mgr.Save(Picture(Color.Red), "holiday");
                string saved = Path.Combine(cache, "holiday.jpg");
                byte[] first = File.ReadAllBytes(saved);
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { first[0], first[1] });

                // a second picture under the same name leaves the first in place
                mgr.Save(Picture(Color.Blue), "holiday");
                Assert.Equal(first, File.ReadAllBytes(saved));

                // names that point outside the cache never write outside it
                mgr.Save(Picture(Color.Green), "../escape");
                mgr.Save(Picture(Color.Green), "sub/../../escape2.png");
                Assert.Single(Directory.GetFileSystemEntries(root));
                Assert.True(File.Exists(Path.Combine(cache, "escape.jpg")));
                Assert.True(File.Exists(Path.Combine(cache, "escape2.jpg")));
            }
            finally
            {
                if (Directory.Exists(root))
                {
                    Directory.Delete(root, true);
                }
            }
        }
    }
}
