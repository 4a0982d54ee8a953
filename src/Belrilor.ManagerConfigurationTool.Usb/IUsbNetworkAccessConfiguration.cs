namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    /// <summary>
    /// Defines the configuration for the USB network access.
    /// </summary>
    public interface IUsbNetworkAccessConfiguration : INetworkAccessConfiguration
    {
        /// <summary>
        /// Gets and sets the device serial number.
        /// </summary>
        string Device { get; set; }
    }
}
