namespace Belrilor.ProtocolEngines.CanOpen.CanServices
{
    /// <summary>
    /// Names used by the services.
    /// </summary>
    internal static class ResourceResolver
    {
        /// <summary>
        /// The name of the property descriptor that carries a changed service entry.
        /// </summary>
        internal const string SimpleServiceMessage = "Entry";
    }
}
