namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
   /// <summary>
   /// Defines the configuration for a TORRELIO USB network download.
   /// </summary>
   public interface ITorrelioUsbNetworkDownloadConfiguration : IUsbNetworkDownloadConfiguration
   {
      /// <summary>
      /// Gets and sets the timeout in milliseconds for the device to switch into download mode.
      /// </summary>
      int SwitchModeTimeout { get; set; }
   }
}
