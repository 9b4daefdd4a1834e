namespace access.track.Common
{
    /// <summary>
    /// The form fields of FileUpload/UploadFile beside the file part: the token it will be downloaded by, its MIME
    /// type and name, whether the server keeps it, and the folder (Path) a later save claims it from.
    /// </summary>
    public class UploadFileInput
    {
        public string FileToken { get; set; }
        public string FileType { get; set; }
        public string FileName { get; set; }
        public string LocalSave { get; set; }
        public string Path { get; set; }
    }
}
