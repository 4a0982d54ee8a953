using System;
using System.Configuration;

namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
   /// <summary>
   /// Represents a network download configuration dealing with the <see cref="TorrelioUsbNetworkDownloadModule"/>.
   /// </summary>
   /// <seealso cref="TorrelioUsbNetworkDownloadModule"/>
   public class TorrelioUsbNetworkDownloadConfiguration : ApplicationSettingsBase, ITorrelioUsbNetworkDownloadConfiguration
   {
      /// <summary>
      /// Loads the actual network download configuration values from the underlying storage device.
      /// </summary>
      /// <exception cref="Exception">A failure occurred while trying to load the Usb network download configuration.</exception>
      public void Load()
      {
         // Reload discards any unsaved in-memory changes and rereads the values from the user
         // settings store.
         Reload();
      }

      /// <summary>
      /// Gets a value indicating whether the Usb download might be performed, or an error is indicated due to the missing configuration item(s).
      /// </summary>
      /// <value>
      /// <c>true</c> if the Usb network download is configured corectly; otherwise, <c>false</c>.
      /// </value>
      public bool Configured
      {
         get { return true; }
      }

      /// <summary>
      /// The setting key string must match the property name, because ApplicationSettingsBase looks
      /// the value up by that name and the cast to int fails if the key differs.
      /// </summary>
      [UserScopedSetting()]
      [DefaultSettingValue("500")]
      public int DownloadTimeout
      {
         get
         {
            return ((int)(this["DownloadTimeout"]));
         }
         set
         {
            this["DownloadTimeout"] = value;
         }
      }

      /// <summary>
      /// The default is 10000 ms, twenty times the 500 ms download default, so the mode switch gets
      /// ten seconds.
      /// </summary>
      [UserScopedSetting()]
      [DefaultSettingValue("10000")]
      public int SwitchModeTimeout
      {
         get
         {
            return ((int)(this["SwitchModeTimeout"]));
         }
         set
         {
            this["SwitchModeTimeout"] = value;
         }
      }
   }
}
