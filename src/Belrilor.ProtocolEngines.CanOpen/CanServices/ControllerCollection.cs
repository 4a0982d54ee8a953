using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Belrilor.Vci3;

namespace Belrilor.ProtocolEngines.CanOpen.CanServices
{
    /// <summary>
    /// The CAN controllers available on this machine: one for each CAN port of each device.
    /// </summary>
    public class ControllerCollection : ReadOnlyCollection<Controller>
    {
        /// <summary>
        /// Lists the controllers of the devices present now.
        /// </summary>
        /// <param name="parent">The control the collection is associated with.</param>
        internal ControllerCollection(Control parent)
            : base(ListControllers())
        {
        }

        private static IList<Controller> ListControllers()
        {
            List<Controller> controllers = new List<Controller>();

            foreach (IVciDevice device in VciDeviceList.GetDevices())
            {
                for (short port = 0; port < device.CanPortCount; port++)
                {
                    controllers.Add(new Controller(device, port, device.Description, "CAN " + (port + 1)));
                }
            }

            return controllers;
        }
    }
}
