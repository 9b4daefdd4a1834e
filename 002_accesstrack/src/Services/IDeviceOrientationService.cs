using System.Threading.Tasks;

namespace access.track.Services
{
    /// <summary>
    /// Device checks and actions done by the platform project (Forms DependencyService).
    /// </summary>
    public interface IDeviceOrientationService
    {
        bool IsLocationServiceEnabled();
        bool IsStorageReadEnabled();
        bool IsCameraPermissionEnabled();
        Task GetVersionCode();
        Task OpenSettings();
        void closeApplication();
    }
}
