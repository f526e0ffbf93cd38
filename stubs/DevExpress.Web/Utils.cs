// Stand-in for DevExpress.Utils.Controls.ImageHelper: loads an image from a file without keeping the file open.
using System.Drawing;
using System.IO;

namespace DevExpress.Utils.Controls
{
    public static class ImageHelper
    {
        public static Image LoadImageFromFileEx(string fileName)
        {
            using (var stream = new MemoryStream(File.ReadAllBytes(fileName)))
            using (var image = Image.FromStream(stream))
                return new Bitmap(image);
        }
    }
}
