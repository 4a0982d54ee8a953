namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    /// <summary>
    /// Defines the common interface for an USB data package.
    /// </summary>
    public interface IUsbDataPackage
    {
        /// <summary>
        /// Gets the command code.
        /// </summary>
        ushort Command { get; }

        /// <summary>
        /// Gets the error code.
        /// </summary>
        uint Error { get; }

        /// <summary>
        /// Gets the command data.
        /// </summary>
        byte[] Data { get; }
    }
}
