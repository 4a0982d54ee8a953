namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    /// <summary>
    /// Defines the configuration for a CANopen network download.
    /// </summary>
    public interface ICanOpenNetworkDownloadConfiguration : INetworkDownloadConfiguration
    {
    }
}
