// Stand-in for Xam.Plugin.Media: the camera. What the camera sees is the first file (by name) of
// the device's camera folder (Android.Host.DeviceContent.CameraFolder); with no such folder there
// is no camera. A photo is stored as the options name it, under the temporary
// folder's Pictures/<Directory>; an empty folder gives no photo (as when the user cancels).
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Small,
        Medium,
        Large,
        Full,
        Custom,
        MaxWidthHeight
    }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
        public bool SaveToAlbum { get; set; }
        public PhotoSize PhotoSize { get; set; }
    }

    public class MediaFile : IDisposable
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public void Dispose() { }
    }

    public interface IMedia
    {
        Task<bool> Initialize();
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new MediaImplementation();
    }

    internal sealed class MediaImplementation : IMedia
    {
        public Task<bool> Initialize() => Task.FromResult(true);

        private static string CameraFolder => global::Android.Host.DeviceContent.CameraFolder;

        public bool IsCameraAvailable => !string.IsNullOrEmpty(CameraFolder) && Directory.Exists(CameraFolder);

        public bool IsTakePhotoSupported => true;

        public async Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options, CancellationToken token = default)
        {
            if (!IsCameraAvailable)
                throw new NotSupportedException("No camera available.");

            var seen = Directory.GetFiles(CameraFolder).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
            if (seen == null)
                return null;

            var folder = Path.Combine(Path.GetTempPath(), "Pictures", options.Directory ?? "");
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, string.IsNullOrEmpty(options.Name) ? Path.GetFileName(seen) : options.Name);
            using (var source = File.OpenRead(seen))
            using (var target = File.Create(path))
                await source.CopyToAsync(target, token);
            return new MediaFile(path);
        }
    }
}
