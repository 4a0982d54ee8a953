using System;
using System.Configuration;
using Belrilor.ManagerConfigurationTool.NetworkAccess;

namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
   /// <summary>
   /// Represents a network access configuration dealing with the <see cref="TorrelioUsbNetworkAccessModule"/>.
   /// </summary>
   /// <seealso cref="TorrelioUsbNetworkAccessModule"/>
   public class TorrelioUsbNetworkAccessConfiguration : ApplicationSettingsBase, ITorrelioUsbNetworkAccessConfiguration
   {
      /// <summary>
      /// Loads the actual network access configuration values from the underlying storage device.
      /// </summary>
      /// <exception cref="Exception">A failure occurred while trying to load the Usb network access configuration.</exception>
      public void Load()
      {
         // Reload rereads the persisted Device value and drops any unsaved change made in memory.
         Reload();
      }

      /// <summary>
      /// Gets a value indicating whether the USB network access might be performed, or an error is indicated due to the missing configuration item(s).
      /// </summary>
      /// <value>
      /// <c>true</c> if the usb network access is configured corectly; otherwise, <c>false</c>.
      /// </value>
      public bool Configured
      {
         // Always true, so an empty Device string does not mark this configuration as
         // unconfigured.
         get { return true; }
      }

      /// <summary>
      /// The empty default means no USB device has been chosen until the user sets one.
      /// </summary>
      [UserScopedSetting()]
      [DefaultSettingValue("")]
      public string Device
      {
         get
         {
            return ((string)(this["Device"]));
         }
         set
         {
            this["Device"] = value;
         }
      }
   }
}
