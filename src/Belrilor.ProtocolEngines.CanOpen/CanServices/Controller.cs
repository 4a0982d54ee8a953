/*
 * Represents one CAN controller of a VCI device, identified by the device's unique hardware id and
 * a non-negative port number. The internal constructor stores the device, port and names, while
 * the protected one leaves them at their defaults. Equality and hashing both rest on the hardware
 * id and the port. Equals reads the other controller's id and port through static helpers and
 * passes them to EqualsParameters on this instance, which matches only Guid or string ids. The CAN
 * control handle is kept apart from identity and assigned after construction through
 * SetCanControl.
 */
using ResourceLoading;
using Belrilor.Vci3;
using Belrilor.Vci3.Bal;
using Belrilor.Vci3.Bal.Can;
using System;
using System.Runtime.CompilerServices;

namespace Belrilor.ProtocolEngines.CanOpen.CanServices
{
    public partial class Controller
    {
        private IVciDevice device;

        private short portNumber;

        /// <summary>
        /// Neither constructor sets this, so it stays null until SetCanControl assigns it.
        /// </summary>
        private ICanControl canControl;

        private string deviceName;

        private string controllerName;

        public virtual string DeviceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return deviceName;
            }
        }

        public virtual string ControllerName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return controllerName;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal IVciDevice GetDevice()
        {
            return device;
        }

        public virtual short PortNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return portNumber;
            }
        }

        public virtual object UniqueHardwareId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is read from the device on every access rather than cached, so it needs a
                // non-null device.
                return GetUniqueHardwareId(device);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal ICanControl GetCanControl()
        {
            return canControl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal void SetCanControl(ICanControl value)
        {
            canControl = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Controller()
        {
            Initialize();
            InitializeInstance(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Controller(IVciDevice device, short portNumber, string deviceName, string controllerName)
        {
            Initialize();
            InitializeInstance(this);
            // The check runs only after Initialize and InitializeInstance have completed. Zero is
            // an accepted port.
            if (portNumber < 0)
            {
                throw new ArgumentOutOfRangeException(ResourceLoader.ReadEncodedString(0), ResourceLoader.ReadEncodedString(24));
            }
            this.device = device;
            this.portNumber = portNumber;
            this.deviceName = deviceName;
            this.controllerName = controllerName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            Controller controller = obj as Controller;
            if (controller == null)
            {
                return false;
            }
            // Because this check comes before any comparison, a controller with no device equals
            // nothing, not even itself.
            if (device == null)
            {
                return false;
            }
            if (controller.device == null)
            {
                return false;
            }
            // The other controller's id and port are compared against this instance, so the type
            // rules of EqualsParameters decide the result.
            return CompareParameters(this, GetUniqueHardwareId(controller.device), GetPortNumber(controller));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            // This sums the same two values that Equals compares, so equal controllers get equal
            // hashes. The addition wraps on overflow in the default unchecked context. A null
            // device fails here, in GetUniqueHardwareId.
            return GetUniqueHardwareId(device).GetHashCode() + portNumber.GetHashCode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool EqualsParameters(object uniqueHardwareId, short portNumber)
        {
            if (uniqueHardwareId == null)
            {
                return false;
            }
            if (portNumber < 0)
            {
                return false;
            }
            // The two ids must be of the same kind. A Guid never matches a string id, and an id of
            // any other type returns false.
            if (uniqueHardwareId is Guid)
            {
                if (!(GetUniqueHardwareId(GetDevice()) is Guid))
                {
                    return false;
                }
                if (!GuidsEqual((Guid)uniqueHardwareId, (Guid)GetUniqueHardwareId(GetDevice())))
                {
                    return false;
                }
            }
            else if (uniqueHardwareId is string)
            {
                if (!(GetUniqueHardwareId(GetDevice()) is string))
                {
                    return false;
                }
                if (!StringsEqual((string)uniqueHardwareId, (string)GetUniqueHardwareId(GetDevice())))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // Execution reaches this point only when the ids matched, and the port must then match
            // exactly.
            return portNumber == this.portNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUniqueHardwareId(object device)
        {
            // Any argument that is not an IVciDevice throws InvalidCastException. A null argument
            // fails on the property read.
            return ((IVciDevice)device).UniqueHardwareId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            Bootstrap.Bootstrap2.WarmUp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short GetPortNumber(object controller)
        {
            return ((Controller)controller).PortNumber;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CompareParameters(object controller, object uniqueHardwareId, short portNumber)
        {
            return ((Controller)controller).EqualsParameters(uniqueHardwareId, portNumber);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GuidsEqual(Guid left, Guid right)
        {
            return left == right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringsEqual(object left, object right)
        {
            // Both values are cast to string, so == compares their contents ordinally and
            // case-sensitively, and two nulls compare equal.
            return (string)left == (string)right;

        }
    }
}
