using System.Drawing;
using VideoRotatorAndFlipper.AppHelpers;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The program's icon and the images of the player and batch window: blank placeholders, as
    /// the original art is not part of this source.
    /// </summary>
    internal static class ImageResources
    {
        internal static Icon simple_video_flip_and_rotate = Icon.FromHandle(Icons.Blank().GetHicon());

        internal static Bitmap media_play = Icons.Blank(), media_play_green = Icons.Blank(), play = Icons.Blank(),
            pause = Icons.Blank(), check = Icons.Blank(), flash = Icons.Blank(), folder = Icons.Blank(),
            copy = Icons.Blank(), information = Icons.Blank(), add1 = Icons.Blank(), delete1 = Icons.Blank(),
            flash1 = Icons.Blank(), exit = Icons.Blank(), add = Icons.Blank(), delete = Icons.Blank(),
            brush2 = Icons.Blank();
    }
}
