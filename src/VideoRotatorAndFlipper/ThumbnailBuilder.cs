using System;
using System.Drawing;
using System.Globalization;
using System.IO;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// Grabs one frame of a video with ffmpeg, scaled to fit the given box. Its callers read the
    /// same image under three names; it is null when no frame could be read.
    /// </summary>
    public class ThumbnailBuilder
    {
        public Image VideoThumbnailImage;
        public Image MyImage;
        public Image Bitmap;

        /// <summary>
        /// A frame a tenth of the way into the video, past a black first frame.
        /// </summary>
        public ThumbnailBuilder(string filepath, int durationMsecs, int width, int height)
            : this(durationMsecs / 10, filepath, width, height)
        {
        }

        public ThumbnailBuilder(int msecs, string filepath, int width, int height)
        {
            string png = Path.Combine(AppInitializer.TempFolder, Guid.NewGuid().ToString("N") + ".png");
            Directory.CreateDirectory(AppInitializer.TempFolder);
            string seek = (Math.Max(0, msecs) / 1000.0).ToString("0.000", CultureInfo.InvariantCulture);
            FFMPEGInfo.RunFFMpeg("-hide_banner -y -ss " + seek + " -i \"" + filepath + "\" -frames:v 1 -vf \"scale=" +
                Math.Max(2, width) + ":" + Math.Max(2, height) + ":force_original_aspect_ratio=decrease\" \"" + png + "\"");
            if (File.Exists(png))
            {
                using (FileStream fs = File.OpenRead(png))
                using (Image img = Image.FromStream(fs))
                {
                    VideoThumbnailImage = MyImage = Bitmap = new Bitmap(img);
                }
                File.Delete(png);
            }
        }
    }
}
