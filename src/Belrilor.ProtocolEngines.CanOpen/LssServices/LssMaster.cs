using System.Windows.Forms;
using Belrilor.ProtocolEngines.CanOpen.CanServices;

namespace Belrilor.ProtocolEngines.CanOpen.LssServices
{
    /// <summary>
    /// The layer setting services (LSS) master.
    /// </summary>
    public class LssMaster : MessageQueueService
    {
        /// <param name="canAccess">The access to the can bus services.</param>
        /// <param name="control">The control, which is used to synchronize the events.</param>
        /// <param name="timeout">The response timeout in milliseconds.</param>
        internal LssMaster(CanAccess canAccess, Control control, int timeout)
            : base(canAccess)
        {
        }
    }
}
