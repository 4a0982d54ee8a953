namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    /// <summary>
    /// Defines the common interface for all USB devices.
    /// </summary>
    public interface IUsbDevice
    {
        /// <summary>
        /// Gets the name of the Bootloader.
        /// </summary>
        string Name { get; }

        /// <summary>
        ///  Gets the serial number of the Bootloader.
        /// </summary>
        string SerialNumber { get; }
    }
}
