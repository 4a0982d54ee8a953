namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    /// <summary>
    /// Defines the common interface for a device manager i.e. a class that allows access to all USB devices matching a given vendor ID and product ID.
    /// </summary>
    public interface IUsbDeviceFinder
    {
        /// <summary>
        /// Gets all devices matching a given vendor ID and product ID.
        /// </summary>
        /// <param name="vendorID">The vendor ID of the USB device to search.</param>
        /// <param name="productID">The product ID of the USB device to search.</param>
        /// <returns>An array of <see cref="IUsbDevice"/> containing all found devices. If no device could be found, the array will be empty.</returns>
        IUsbDevice[] FindDevices(ushort vendorID, ushort productID);
    }
}
