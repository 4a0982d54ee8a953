namespace Belrilor.ProtocolEngines.CanOpen.NetworkServices
{
  /// <summary>
  /// Messages of the network services.
  /// </summary>
  internal static class Res
  {
    internal const string NODE_ID_OUT_OF_RANGE = "The node ID must lie between 0 and 127.";
  }
}
