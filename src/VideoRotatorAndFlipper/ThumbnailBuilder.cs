using System.Drawing;

namespace VideoRotatorAndFlipper
{
    public class ThumbnailBuilder
    {
        public Image VideoThumbnailImage;
        public Image MyImage;
        public Image Bitmap;

        public ThumbnailBuilder(string filepath, int durationMsecs, int width, int height)
        {
            VideoThumbnailImage = MyImage = Bitmap = new Bitmap(width, height);
        }

        public ThumbnailBuilder(int msecs, string filepath, int width, int height)
        {
            VideoThumbnailImage = MyImage = Bitmap = new Bitmap(width, height);
        }
    }
}
