// Stand-in for Xamarin.FFImageLoading: the image service. An image is read from the stream the
// caller gives, down-sampled with SkiaSharp to fit the requested size (aspect ratio kept) and
// encoded as JPEG.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using FFImageLoading.Work;
using SkiaSharp;

namespace FFImageLoading.Config
{
    public class Configuration
    {
        public System.Net.Http.HttpClient HttpClient { get; set; }
    }
}

namespace FFImageLoading.Work
{
    public class TaskParameter
    {
        internal TaskParameter(Func<CancellationToken, Task<Stream>> stream)
        {
            Stream = stream;
        }

        internal Func<CancellationToken, Task<Stream>> Stream { get; }
        internal int DownSampleWidth { get; private set; }
        internal int DownSampleHeight { get; private set; }
        internal bool AllowUpscale { get; private set; }

        public TaskParameter DownSample(int width = 0, int height = 0, bool allowUpscale = false)
        {
            DownSampleWidth = width;
            DownSampleHeight = height;
            AllowUpscale = allowUpscale;
            return this;
        }
    }
}

namespace FFImageLoading
{
    public interface IImageService
    {
        void Initialize(Config.Configuration configuration);
        TaskParameter LoadStream(Func<CancellationToken, Task<Stream>> stream);
    }

    public class ImageService : IImageService
    {
        private Config.Configuration _configuration = new Config.Configuration();

        public static IImageService Instance { get; } = new ImageService();

        /// <summary>
        /// Only stores the configuration, which nothing in this stub reads; the real service
        /// applies its settings, such as using its HttpClient for downloads.
        /// </summary>
        public void Initialize(Config.Configuration configuration) => _configuration = configuration;

        public TaskParameter LoadStream(Func<CancellationToken, Task<Stream>> stream) => new TaskParameter(stream);
    }

    public static class TaskParameterExtensions
    {
        public static async Task<Stream> AsJPGStreamAsync(this TaskParameter parameters, int quality = 90)
        {
            // The stream factory always gets CancellationToken.None here, whereas the real library
            // passes the token of the running load.
            using var source = await parameters.Stream(CancellationToken.None);
            using var bitmap = SKBitmap.Decode(source) ?? throw new InvalidDataException("The stream holds no image.");

            var scale = 1.0;
            if (parameters.DownSampleWidth > 0)
                scale = (double)parameters.DownSampleWidth / bitmap.Width;
            if (parameters.DownSampleHeight > 0)
                scale = Math.Min(parameters.DownSampleWidth > 0 ? scale : double.MaxValue, (double)parameters.DownSampleHeight / bitmap.Height);
            if (scale > 1 && !parameters.AllowUpscale)
                scale = 1;

            var width = Math.Max(1, (int)Math.Round(bitmap.Width * scale));
            var height = Math.Max(1, (int)Math.Round(bitmap.Height * scale));
            using var sized = width == bitmap.Width && height == bitmap.Height
                ? bitmap.Copy()
                : bitmap.Resize(new SKImageInfo(width, height), new SKSamplingOptions(SKFilterMode.Linear, SKMipmapMode.Linear));
            using var image = SKImage.FromBitmap(sized);
            using var data = image.Encode(SKEncodedImageFormat.Jpeg, quality);

            var result = new MemoryStream();
            data.SaveTo(result);
            result.Position = 0;
            return result;
        }
    }
}
