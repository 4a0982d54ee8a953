using Belrilor.ProtocolEngines.CanOpen.CanServices;

namespace Belrilor.ProtocolEngines.CanOpen.NetworkServices
{
  /// <summary>
  /// The network time stamp (TIME) producer.
  /// </summary>
  public class TimestampProducer : MessageQueueService
  {
    /// <param name="canAccess">The access to the can bus services.</param>
    /// <param name="use29Bit">Indicates to use a 29-bit message identifier for transmission.</param>
    internal TimestampProducer(CanAccess canAccess, bool use29Bit)
      : base(canAccess)
    {
    }
  }
}
