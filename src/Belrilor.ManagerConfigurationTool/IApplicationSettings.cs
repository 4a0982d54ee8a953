/*
 * Declares the application-wide settings an implementation supplies: window captions, help and
 * support entries, catalog, EDS and project folders, recent files, layout and splash-screen
 * choices, and default network values for a new master node.
 */
using System;
using System.Collections.Specialized;

namespace Belrilor.ManagerConfigurationTool
{
  public interface IApplicationSettings
  {
    string ApplicationCaption { get; }

    string ApplicationCaptionWithFile { get; }

    string CanOpenCoreCatalogDirectory { get; set; }

    string CanOpenDefaultManagerReference { get; }

    string CanOpenUserCatalogDirectory { get; set; }

    string CurrentCanOpenEdsDirectory { get; set; }

    string CurrentProjectDirectory { get; set; }

    string DefaultCanOpenEdsDirectory { get; set; }

    string DefaultLayout { get; set; }

    string DefaultProjectDirectory { get; set; }

    string HelpNamespace { get; }

    bool ManagerCoreOnly { get; }

    string ProjectFilter { get; }

    StringCollection RecentFiles { get; set; }

    bool ShowSplashScreen { get; set; }

    string SupportUrl { get; }

    /// <summary>
    /// These bus defaults have getters only, so through this interface they can be read but never
    /// changed.
    /// </summary>
    byte DefaultMasterNodeID { get; }

    ushort DefaultPIOutSize { get; }

    ushort DefaultPIInSize { get; }

    UInt32 DefaultErrorControlInterval { get; }

    UInt32 DefaultSyncPeriod { get; }

    ushort DefaultBaudRate { get; }

    void Save();
  }
}
