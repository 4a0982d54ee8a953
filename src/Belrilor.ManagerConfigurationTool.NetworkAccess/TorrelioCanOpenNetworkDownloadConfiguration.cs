/*
 * Keeps a node ID and two timeout values as user-scoped settings, each read and written through
 * the settings indexer under its own property name. The defaults apply until a user value is
 * stored: 0 for the node ID, 500 for the download timeout and 20000 for the execution timeout.
 * Load rereads the stored values, and Configured reports readiness.
 */
namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// configuration
    /// </summary>
    public class TorrelioCanOpenNetworkDownloadConfiguration : System.Configuration.ApplicationSettingsBase, ITorrelioCanOpenNetworkDownloadConfiguration, ICanOpenNetworkDownloadConfiguration, INetworkDownloadConfiguration
    {
        #region implementation of ITorrelioCanOpenNetworkDownloadConfiguration

        /// <summary>
        /// The default 0 lies outside the 1 to 127 list the configuration control offers, so a
        /// fresh setting shows no selection there.
        /// </summary>
        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("0")]
        public byte NodeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Unboxing succeeds only for a stored byte, which a value written through this
                // setter always is.
                return ((byte)(this["NodeID"]));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["NodeID"] = value;
            }
        }

        /// <summary>
        /// Each indexer key must equal its property name, or the settings lookup fails.
        /// </summary>
        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("500")]
        public int DownloadTimeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((int)(this["DownloadTimeout"]));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["DownloadTimeout"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("20000")]
        public int ExecutionTimeout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ((int)(this["ExecutionTimeout"]));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this["ExecutionTimeout"] = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load()
        {
            // Reload rereads the stored values and drops any unsaved change made in memory.
            Reload();
        }

        public bool Configured
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is true even while NodeID still holds the default 0.
                return true;
            }
        }
        #endregion

        #region default constructor

        /// <summary>
        /// Initializes a new instance of the TorrelioCanOpenNetworkDownloadConfiguration class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TorrelioCanOpenNetworkDownloadConfiguration()
            : base()
        {
        }
        #endregion
    }
}
