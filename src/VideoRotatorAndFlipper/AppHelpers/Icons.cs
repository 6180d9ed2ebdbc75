using System.Drawing;

namespace VideoRotatorAndFlipper.AppHelpers
{
    /// <summary>
    /// The toolbar, menu and player images. The original art is not part of this source: each
    /// image is a blank placeholder of the usual size.
    /// </summary>
    internal static class Icons
    {
        internal static Bitmap mute = Blank(), stop = Blank(), play = Blank(), ff = Blank(), fr = Blank(),
            flip_horizonally = Blank(), flip_vertically = Blank(), rotate_left = Blank(), rotate_right = Blank(),
            rotate_180 = Blank(), folder1 = Blank(), brush21 = Blank(), facebook_24 = Blank(), twitter_24 = Blank(),
            googleplus_24 = Blank(), linkedin_24 = Blank(), mail = Blank(), media_play = Blank(),
            media_play_green = Blank(), media_pause = Blank(), clock = Blank(), scroll = Blank(),
            arrow_left_green = Blank(), arrow_right_green = Blank(), flash1 = Blank(), brush2 = Blank(),
            exit = Blank(), preferences = Blank(), flash = Blank(), help2 = Blank(), edit = Blank(), earth = Blank();

        internal static Bitmap Blank()
        {
            return new Bitmap(24, 24);
        }
    }
}
