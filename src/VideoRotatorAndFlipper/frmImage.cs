using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The batch window's preview frame at the video's own size (smaller when the screen is),
    /// turned and flipped as the row says when asked. A click or Escape closes it.
    /// </summary>
    public class frmImage : CustomForm
    {
        // Indexed by the batch combos' values: rotation right, left, 180, none; flip vertical,
        // horizontal, none.
        private static readonly RotateFlipType[] rotations = { RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate270FlipNone, RotateFlipType.Rotate180FlipNone, RotateFlipType.RotateNoneFlipNone };
        private static readonly RotateFlipType[] flips = { RotateFlipType.RotateNoneFlipY, RotateFlipType.RotateNoneFlipX, RotateFlipType.RotateNoneFlipNone };

        public PictureBox pbImage = new PictureBox();

        public frmImage(string filepath, bool applyRotationFlip, int rotationMode, int flipMode)
        {
            Text = Path.GetFileName(filepath);
            KeyPreview = true;
            pbImage.Dock = DockStyle.Fill;
            pbImage.SizeMode = PictureBoxSizeMode.Zoom;
            pbImage.BackColor = Color.Black;
            Controls.Add(pbImage);

            var info = new FFMPEGInfo(filepath);
            // Fits the screen whichever way it is turned.
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            int most = Math.Min(screen.Width, screen.Height) * 9 / 10;
            var thumb = new ThumbnailBuilder(filepath, info.DurationMsecs, Math.Min(info.Width, most), Math.Min(info.Height, most));
            Image image = thumb.MyImage;
            if (image != null && applyRotationFlip)
            {
                // Turned before flipped, on a copy, as the batch window's preview does (libgdiplus
                // leaves a flip of the frame as first made undone); other values leave it as it is.
                image = (Image)image.Clone();
                if (rotationMode >= 0 && rotationMode < rotations.Length) image.RotateFlip(rotations[rotationMode]);
                if (flipMode >= 0 && flipMode < flips.Length) image.RotateFlip(flips[flipMode]);
            }
            pbImage.Image = image;
            ClientSize = image != null ? image.Size : new Size(320, 240);

            pbImage.Click += delegate { Close(); };
            KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) Close(); };
        }
    }
}
