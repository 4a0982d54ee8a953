using System;
using System.Linq;

namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    /// <summary>
    /// Defines the common interface for USB connections.
    /// </summary>
    public interface IUsbConnection : IDisposable
    {
        /// <summary>
        /// Connects to the specific device.
        /// </summary>
        /// <param name="device">The device to connect to.</param>
        void Connect(IUsbDevice device);

        /// <summary>
        /// Gets or sets the timeout for sending/receiving usb packages.
        /// </summary>
        int Timeout { get; set; }

        /// <summary>
        /// Gets a value indicated whether the connection is already connected or not.
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Disconnects from the device.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Reads a usb package from the device.
        /// </summary>
        /// <returns>The received <see cref="IUsbDataPackage"/>.</returns>
        IUsbDataPackage ReadUsbPackage();

        /// <summary>
        /// Wites an usb package to the device.
        /// </summary>
        /// <param name="command">The command code.</param>
        /// <param name="error">The error code.</param>
        /// <param name="data">The command data. Can also be null or empty array.</param>
        void WriteUsbPackage(ushort command, uint error, byte[] data);

        /// <summary>
        /// Flushes the communication buffers.
        /// </summary>
        void Flush();
    }
}
