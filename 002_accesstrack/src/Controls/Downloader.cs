
/*
 * Holds one boolean flag behind a property that stores and returns it unchanged.
 */
namespace access.track.Controls
{
    public class Downloader
    {
        #region Properties
        private bool _taskLoader;
        public bool taskLoader {
            get {
                return _taskLoader;
            }
            set {
                _taskLoader = value;
            }
        }

        private bool isDownloading = true;
        private string fileLocalPath = "";
        #endregion
    }
}
