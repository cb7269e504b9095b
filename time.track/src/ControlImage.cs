using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace time.track
{
    /// <summary>
    /// Shows the picture of a control of a screen (what PrintGrid prints), in the image format
    /// of the program's print settings.
    /// </summary>
    public class ControlImage : PictureBox
    {
        private Control imageControl;

        public ImageFormat ImageFormat { get; set; } = ImageFormat.Png;

        public Control ImageControl
        {
            get { return imageControl; }
            set
            {
                imageControl = value;
                if (value == null || value.Width <= 0 || value.Height <= 0) return;
                using (Bitmap bitmap = new Bitmap(value.Width, value.Height))
                using (MemoryStream stream = new MemoryStream())
                {
                    value.DrawToBitmap(bitmap, new Rectangle(0, 0, value.Width, value.Height));
                    bitmap.Save(stream, ImageFormat);
                    Image = Image.FromStream(new MemoryStream(stream.ToArray()));
                }
                SizeMode = PictureBoxSizeMode.Zoom;
            }
        }
    }
}
