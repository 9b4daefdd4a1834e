// Stand-in for Xamarin.Essentials: the file picker and the picked files. The user picks every
// file of the device's files folder (Android.Host.DeviceContent.FilesFolder); with no folder, or
// an empty one, the user cancels. A file's content type comes from its extension.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.StaticFiles;

namespace Xamarin.Essentials
{
    public class FileResult
    {
        private static readonly FileExtensionContentTypeProvider ContentTypes = new FileExtensionContentTypeProvider();

        public FileResult(string fullPath)
        {
            FullPath = fullPath;
            FileName = Path.GetFileName(fullPath);
        }

        public string FullPath { get; }

        public string FileName { get; }

        public string ContentType => ContentTypes.TryGetContentType(FullPath, out var type) ? type : "application/octet-stream";

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }

    public static class FilePicker
    {
        private static string Folder => global::Android.Host.DeviceContent.FilesFolder;

        public static Task<IEnumerable<FileResult>> PickMultipleAsync()
        {
            var files = string.IsNullOrEmpty(Folder) || !Directory.Exists(Folder)
                ? new string[0]
                : Directory.GetFiles(Folder).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            return Task.FromResult(files.Length == 0 ? null : files.Select(f => new FileResult(f)));
        }
    }
}
