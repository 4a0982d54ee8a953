using System;
using System.Windows.Forms;
using Belrilor.CodeIsolators.Gui;
using Belrilor.BrickBinding;

namespace Belrilor.ManagerConfigurationTool.NetworkAccess
{
    /// <summary>
    /// Describes an interface used for cpu communication.
    /// </summary>
    public interface INetworkAccess
    {
        /// <summary>
        /// Gets the access configuration.
        /// </summary>
        /// <returns>The access configuration.</returns>
        INetworkAccessConfiguration Configuration { get;  }

        /// <summary>
        /// Gets the name of the access type.
        /// </summary>
        /// <remarks>
        /// The name must be unique for the network access manager.
        /// </remarks>
        string AccessName { get; }

        /// <summary>
        /// Whether we are connected or not.
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// Establishes the connection.
        /// </summary>
        void Connect();

        /// <summary>
        /// Disconnects the connection.
        /// </summary>
        void Disconnect();
    }

    /// <summary>
    /// Described an interface to hold configuration values
    /// for a network access interface.
    /// </summary>
    public interface INetworkAccessConfiguration
    {
        /// <summary>
        /// Saves the configuration.
        /// </summary>
        void Save();

        /// <summary>
        /// Loads the configuration.
        /// </summary>
        void Load();

        /// <summary>
        /// Gets valid if the network access is configured.
        /// </summary>
        bool Configured { get; }
    }

    /// <summary>
    /// Provides a control to configure a <see cref="INetworkAccessConfiguration"/>.
    /// </summary>
    public interface INetworkAccessConfigurationControl
    {
        /// <summary>
        /// Gets the name of the network access this control is responsible for.
        /// </summary>
        string AccessName { get; }

        /// <summary>
        /// Whether the network configuration can be used with this control.
        /// </summary>
        /// <param name="configuration">The configuration to check.</param>
        /// <returns><c>True</c>, if the network configuration can be used with this control.</returns>
        bool CanConfigure(INetworkAccessConfiguration configuration);

        /// <summary>
        /// Sets the configuration.
        /// </summary>
        /// <remarks>
        /// Can only be used, iff <see cref="CanConfigure"/> is <c>True</c> inside
        /// of this network access.
        /// </remarks>
        /// <param name="configuration">The configuration.</param>
        void SetConfiguration(INetworkAccessConfiguration configuration);

        /// <summary>
        /// Can be used to validate the content of the control fields.
        /// </summary>
        /// <returns><c>True</c>, if the content seems to be valid.</returns>
        bool ValidateConfiguration();    

        /// <summary>
        /// Loads the configuration to the controls.
        /// </summary>
        void Load();

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        void Save();

        /// <summary>
        /// Clears the content of the control.
        /// </summary>
        void Clear();     

        /// <summary>
        /// The actually used gui interface
        /// </summary>
        Control Gui { get; }
    }

    /// <summary>
    /// Provides a describtion of the cpu access dialog.
    /// </summary>
    public interface INetworkAccessConfigurationDialog : IDialog
    {
        /// <summary>
        /// Sets the cpu access list.
        /// </summary>
        /// <param name="accessList">The list for configuration.</param>
        /// <param name="errorOnUnconfigured">Whether the dialog shall mark controlls as erroneous that have no valid configuration</param>
        void SetDefaults(INetworkAccess[] accessList, bool errorOnUnconfigured);
    }

    /// <summary>
    /// Provides a network access manager that holds all network access
    /// instances.
    /// </summary>
    /// <remarks>
    /// In order to create and use a new network access interface, write an assembly which contains
    /// a class implementing the INetworkAccess, INetworkAccessConfigurationControl and
    /// INetworkAccessConfiguration interface.
    /// </remarks>
    public interface INetworkAccessManager
    {
        /// <summary>
        /// Is called to configure the devices
        /// </summary>
        void ConfigureInterfaces();

        /// <summary>
        /// Is called to download the configuration to a device.
        /// </summary>
        /// <param name="defaultPath">current path of the configuration document</param>
        void DownloadConfiguration(string defaultPath);
    };

    /// <summary>
    /// an abstract interface of a download technique.
    /// </summary>
    public interface INetworkDownload : INetworkAccess
    {
        /// <summary>
        /// is raised when the progress of the download changes.
        /// </summary>
        event EventHandler<ProgressEventArgs> Progress;

        /// <summary>
        /// is raised when the download finished.
        /// </summary>
        event EventHandler<DownloadFinishedEventArgs> Finished;

        /// <summary>
        /// Sets the download file.
        /// </summary>
        /// <param name="filePath">The path to the download file.</param>
        void SetDownloadFile(string filePath);

        /// <summary>
        /// a file extension of the supported download files.
        /// </summary>
        string FileExtension { get; }

        /// <summary>
        /// true, if the download is running.
        /// </summary>
        bool Running { get; }

        /// <summary>
        /// begins the download.
        /// </summary>
        void BeginDownload();

        /// <summary>
        /// begins the abort of the download.
        /// </summary>
        void BeginAbort();

        /// <summary>
        /// a configurator that can be used to configure
        /// the download connection.
        /// </summary>
        INetworkDownloadConfiguration Configuration { get; }
    }

    /// <summary>
    /// interface to hold configuration values for a <c>NetworkDownload</c> interface
    /// </summary>
    public interface INetworkDownloadConfiguration
    {
        /// <summary>
        /// saves the current configuration
        /// </summary>
        void Save();

        /// <summary>
        /// loads the configuration
        /// </summary>
        void Load();

        /// <summary>
        /// valid if the device has already been configured.
        /// </summary>
        bool Configured { get; }
    }

    /// <summary>
    /// interface to configure a <c>NetworkDownloadConfiguration</c> interface
    /// </summary>
    public interface INetworkDownloadConfigurationControl
    {
        /// <summary>
        /// tests whether the configuration is for this control.
        /// </summary>
        /// <param name="configuration">to test.</param>
        bool CanConfigure(INetworkDownloadConfiguration configuration);

        /// <summary>
        /// Sets the configuration.
        /// </summary>
        /// <param name="configuration">The configuration to set.</param>
        void SetConfiguration(INetworkDownloadConfiguration configuration);

        /// <summary>
        /// Clears the content of the control.
        /// </summary>
        void Clear();     

        /// <summary>
        /// the actually used gui interface
        /// </summary>
        Control Gui { get; }
    }

    /// <summary>
    /// provides a description of a device configuration dialog.
    /// </summary>
    public interface INetworkDownloadDialog : IDialog
    {
        /// <summary>
        /// The default path is the location of the current configuration document, shown first in
        /// the dialog.
        /// </summary>
        void SetDefaults(string defaultPath);
    }
}
