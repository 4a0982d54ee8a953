using System.Windows.Forms;
using Belrilor.ProtocolEngines.CanOpen.CanServices;

namespace Belrilor.ProtocolEngines.CanOpen.SdoServices
{
    /// <summary>
    /// The service data object (SDO) client.
    /// </summary>
    public class SdoClient : MessageQueueService
    {
        /// <param name="canAccess">The access to the can bus services.</param>
        /// <param name="timeout">The response timeout in milliseconds.</param>
        /// <param name="blockSize">The block size of block transfers.</param>
        /// <param name="parallelChannels">The number of transfers that may run at once.</param>
        /// <param name="control">The control, which is used to synchronize the events.</param>
        internal SdoClient(CanAccess canAccess, int timeout, short blockSize, byte parallelChannels, Control control)
            : base(canAccess)
        {
        }
    }
}
