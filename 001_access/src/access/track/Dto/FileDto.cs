namespace access.track.Dto
{
    /// <summary>
    /// A file the server holds for download: its name, type and the token that fetches it.
    /// </summary>
    public class FileDto
    {
        public string FileName { get; set; }
        public string FileType { get; set; }
        public string FileToken { get; set; }
    }
}
