/*
 * Writes received pictures as JPEG files into one local folder, creating that folder when the
 * manager is built. Save decodes the incoming stream, reduces the given name to a bare file name
 * with a .jpg extension, and writes the file only if no file with that name exists yet.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;

namespace EVRITRO.DevKit.P2PPictureShare.PictureShareWpf
{
    internal class PictureShareCacheManager
    {
        String _cachePath = String.Empty;

        public PictureShareCacheManager(String cachePath)
        {
            if (cachePath == null)
            {
                throw new ArgumentNullException("cachePath");
            }

            if (!Directory.Exists(cachePath))
            {
                Directory.CreateDirectory(cachePath); //create if not already exists
            }

            _cachePath = cachePath;
        }
                
        public void Save(Stream pictureStream, String pictureName)
        {
            using (Image pic = Image.FromStream(pictureStream))
            {
                // The trailing separator keeps the prefix test below exact: without it, a root of
                // C:\Cache would also match C:\Cache2\x.jpg.
                String cacheRoot = Path.GetFullPath(_cachePath);
                if (!cacheRoot.EndsWith(Path.DirectorySeparatorChar.ToString()) &&
                    !cacheRoot.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                {
                    cacheRoot += Path.DirectorySeparatorChar;
                }

                // Only the last segment of the name is kept and its extension is replaced, so
                // sub\beach becomes beach.jpg directly under the root.
                String picPath = Path.Combine(cacheRoot, Path.GetFileName(pictureName));
                picPath = Path.GetFullPath(Path.ChangeExtension(picPath, ".jpg"));

                //pictures are only stored directly inside the cache folder
                if (!picPath.StartsWith(cacheRoot, StringComparison.OrdinalIgnoreCase) ||
                    picPath.Length == cacheRoot.Length)
                {
                    return;
                }

                //check for already existing picture - don't overwrite, faster
                if (File.Exists(picPath))
                {
                    return;
                }

                // Reached only for a new name inside the folder, so the first picture received
                // under a given name is the one that is kept.
                pic.Save(picPath, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }
    }
}
