/*
 * Code-behind for a modal page that previews a photo file. Rotate only turns the preview and
 * counts quarter turns. On OK the file is read and, if it was turned, redrawn by SkiaSharp at that
 * angle and re-encoded as JPEG. Both buttons close the modal before calling the callback with the
 * file name.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using SkiaSharp;
using Xamarin.Forms;

namespace access.track.Views
{
    /// <summary>
    /// Shows the picked photo; Rotate turns it a quarter turn, OK hands the (turned) image bytes and
    /// the file name to onCompleted, Cancel hands null. The modal closes first in both cases.
    /// </summary>
    public partial class CropView : ContentPage
    {
        private readonly string _imagePath;
        private readonly Func<byte[], string, Task> _onCompleted;
        /// <summary>
        /// Degrees of clockwise turn, one of 0, 90, 180 or 270.
        /// </summary>
        private int _rotation;

        public CropView(string imagePath, Func<byte[], string, Task> onCompleted, string okText, string rotateText, string cancelText)
        {
            InitializeComponent();

            _imagePath = imagePath;
            _onCompleted = onCompleted;
            image.Source = ImageSource.FromFile(imagePath);
            okButton.Text = okText;
            rotateButton.Text = rotateText;
            cancelButton.Text = cancelText;
        }

        private void RotateButton_Clicked(object sender, EventArgs e)
        {
            // Cycles 0, 90, 180, 270 and back to 0.
            _rotation = (_rotation + 90) % 360;
            image.Rotation = _rotation;
        }

        private async void OkButton_Clicked(object sender, EventArgs e)
        {
            var bytes = File.ReadAllBytes(_imagePath);
            // An unturned photo keeps its original bytes and format, with no re-encoding.
            if (_rotation != 0)
            {
                bytes = Rotate(bytes, _rotation);
            }

            // The modal closes before the callback runs, so the callback's own navigation starts
            // from the page below.
            await Navigation.PopModalAsync();
            await _onCompleted(bytes, Path.GetFileName(_imagePath));
        }

        private async void CancelButton_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
            await _onCompleted(null, Path.GetFileName(_imagePath));
        }

        private static byte[] Rotate(byte[] bytes, int degrees)
        {
            using (var source = SKBitmap.Decode(bytes))
            using (var rotated = degrees == 180 ? new SKBitmap(source.Width, source.Height) : new SKBitmap(source.Height, source.Width))
            {
                using (var canvas = new SKCanvas(rotated))
                {
                    // Rotates around the centres: a 400x300 photo turned 90 degrees gives a
                    // 300x400 bitmap; the origin moves to (150,200), turns, then shifts by
                    // (-200,-150), so the source is drawn centred and fills the new bitmap.
                    canvas.Translate(rotated.Width / 2f, rotated.Height / 2f);
                    canvas.RotateDegrees(degrees);
                    canvas.Translate(-source.Width / 2f, -source.Height / 2f);
                    canvas.DrawBitmap(source, 0, 0);
                }

                using (var rotatedImage = SKImage.FromBitmap(rotated))
                using (var data = rotatedImage.Encode(SKEncodedImageFormat.Jpeg, 90))
                {
                    return data.ToArray();
                }
            }
        }
    }
}
