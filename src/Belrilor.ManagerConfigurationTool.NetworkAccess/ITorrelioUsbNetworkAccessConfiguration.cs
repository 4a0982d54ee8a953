namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
   /// <summary>
   /// Defines the configuration for the TORRELIO USB network access.
   /// </summary>
   public interface ITorrelioUsbNetworkAccessConfiguration : IUsbNetworkAccessConfiguration
   {
   }
}
