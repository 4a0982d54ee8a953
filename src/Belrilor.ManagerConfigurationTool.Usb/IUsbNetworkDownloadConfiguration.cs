namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    /// <summary>
    /// Defines the configuration for a usb network download.
    /// </summary>
    public interface IUsbNetworkDownloadConfiguration : INetworkDownloadConfiguration
    {
        /// <summary>
        /// Gets and sets the download timeout. This is the timeout to start a firmware download.
        /// </summary>
        int DownloadTimeout { get; set; }
    }
}
