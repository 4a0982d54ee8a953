// Stand-in for the CAN interface driver that part 012 calls: a virtual CAN interface, one device
// with two CAN ports on one in-memory bus. Only the members 012 calls are here.
using System;
using Belrilor.Vci3.Bal;
using Belrilor.Vci3.Bal.Can;

namespace Belrilor.Vci3
{
    /// <summary>
    /// Thrown when the interface refuses an operation.
    /// </summary>
    [Serializable]
    public class VciException : Exception
    {
        public VciException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// A CAN interface device.
    /// </summary>
    public interface IVciDevice : IDisposable
    {
        object UniqueHardwareId { get; }

        string Description { get; }

        /// <summary>
        /// Gets the number of CAN ports of the device.
        /// </summary>
        int CanPortCount { get; }

        IBalObject OpenBusAccessLayer();
    }

    /// <summary>
    /// Lists the CAN interface devices of this machine.
    /// </summary>
    public static class VciDeviceList
    {
        /// <summary>
        /// Gets a new object for each device; the caller disposes them.
        /// </summary>
        public static IVciDevice[] GetDevices()
        {
            return new IVciDevice[] { new VirtualDevice() };
        }
    }

    /// <summary>
    /// The virtual device: two CAN ports on the one in-memory bus.
    /// </summary>
    internal sealed class VirtualDevice : IVciDevice
    {
        private bool disposed;

        public object UniqueHardwareId
        {
            get { return "VIRTUAL-CAN-0001"; }
        }

        public string Description
        {
            get { return "Virtual CAN interface"; }
        }

        public int CanPortCount
        {
            get { return VirtualBus.Lines.Length; }
        }

        public IBalObject OpenBusAccessLayer()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(ToString());
            }
            return new BusAccessLayer();
        }

        public void Dispose()
        {
            disposed = true;
        }
    }
}

namespace Belrilor.Vci3.Bal
{
    /// <summary>
    /// The bus access layer of a device, which opens the sockets of its ports.
    /// </summary>
    public interface IBalObject : IDisposable
    {
        /// <summary>
        /// Opens a socket of the given type (ICanSocket, ICanControl or ICanChannel) on a port.
        /// </summary>
        object OpenSocket(byte portNumber, Type socketType);
    }

    internal sealed class BusAccessLayer : IBalObject
    {
        public object OpenSocket(byte portNumber, Type socketType)
        {
            if (portNumber >= VirtualBus.Lines.Length)
            {
                throw new VciException("The device has no CAN port " + portNumber + ".");
            }
            VirtualLine line = VirtualBus.Lines[portNumber];
            if (socketType == typeof(ICanChannel))
            {
                return new VirtualChannel(line);
            }
            if (socketType == typeof(ICanControl) || socketType == typeof(ICanSocket))
            {
                return new VirtualControl(line);
            }
            throw new VciException("The socket type " + socketType + " is not supported.");
        }

        public void Dispose()
        {
        }
    }
}
