namespace access.track.ApiClient
{
    /// <summary>
    /// Where the app finds its server. BaseUrl starts at DefaultHostUrl and can be pointed elsewhere; it always ends
    /// with '/', so relative paths such as "api/TokenAuth/Login" append to it.
    /// </summary>
    public static class ApiUrlConfig
    {
        public const string DefaultHostUrl = "http://localhost:22742/";

        private static string _baseUrl = DefaultHostUrl;

        public static string BaseUrl
        {
            get => _baseUrl;
            set => _baseUrl = string.IsNullOrEmpty(value) ? DefaultHostUrl : value.EndsWith("/") ? value : value + "/";
        }

        /// <summary>
        /// False: files are downloaded through File/DownloadTempFile; true: through {FileToken}/{FileName}.
        /// </summary>
        public static bool NewApi { get; set; }
    }
}
