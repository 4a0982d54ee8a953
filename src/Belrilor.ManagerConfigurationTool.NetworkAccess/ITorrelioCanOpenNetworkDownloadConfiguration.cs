namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    /// <summary>
    /// Defines the configuration for a TORRELIO CANopen network download.
    /// </summary>
    public interface ITorrelioCanOpenNetworkDownloadConfiguration : ICanOpenNetworkDownloadConfiguration
    {
        /// <summary>
        /// Gets and sets the node ID of the device to download to.
        /// </summary>
        byte NodeID { get; set; }

        /// <summary>
        /// Gets and sets the download timeout in milliseconds.
        /// </summary>
        int DownloadTimeout { get; set; }

        /// <summary>
        /// Gets and sets the execution timeout in milliseconds.
        /// </summary>
        int ExecutionTimeout { get; set; }
    }
}
