using System.Windows.Forms;
using Belrilor.ProtocolEngines.CanOpen.CanServices;

namespace Belrilor.ProtocolEngines.CanOpen.NetworkServices
{
  /// <summary>
  /// The emergency (EMCY) consumer.
  /// </summary>
  public class EmergencyConsumer : MessageQueueService
  {
    /// <param name="canAccess">The access to the can bus services.</param>
    /// <param name="maxMessages">How many received emergency messages are kept.</param>
    /// <param name="control">The control, which is used to synchronize the events.</param>
    internal EmergencyConsumer(CanAccess canAccess, short maxMessages, Control control)
      : base(canAccess)
    {
    }
  }
}
