using System.Windows.Forms;
using Belrilor.BrickBinding;
using Belrilor.CodeIsolators.Gui;
using Belrilor.ManagerConfigurationTool.Project;

namespace Belrilor.ManagerConfigurationTool.Catalog
{
    /// <summary>
    /// Described the manager configuration tools global catalog management dialog
    /// </summary>
    public interface ICatalogManagementDialog : IDialog
    {
        /// <summary>
        /// The device description directory the dialog proposes before the user changes it.
        /// </summary>
        string DefaultDeviceDescriptionDirectory { get; }
        /// <summary>
        /// Call before showing the dialog so it starts with the given catalog path and directory.
        /// </summary>
        void SetDefaults(string catalogPath, string deviceDescriptionDirectory);
    }

    /// <summary>
    /// Control can be used to manage the global manager configuration tool
    /// catalog.
    /// </summary>
    public interface ICatalogManager
    {
        /// <summary>
        /// The catalog server managed.
        /// </summary>
        ICatalogServer Catalog { get; set; }

        /// <summary>
        /// Indicates whether the control is shown or hidden.
        /// </summary>
        /// <value>
        /// <c>True</c> if the control is shown, <c>False</c> otherwise.
        /// </value>
        bool IsActive { get; set; }

        /// <summary>
        /// Descriptor of the currently selected device.
        /// </summary>
        /// <value>Is <c>Null</c> if no device is selected.</value>
        ICatalogReference SelectedReference { get; }

        /// <summary>
        /// Indicates whether the control will be used to
        /// modify the content of the associated catalog.
        /// </summary>
        /// <value>
        /// <c>True</c>, if the content of the associated catalog
        /// cannot be modified, <c>False</c> otherwise.
        /// </value>
        bool ReadOnly { get; set; }
    }

    /// <summary>
    /// Describes the manager configuration tools catalog options.
    /// </summary>
    public interface ICatalogOptionsDialog : IDialog
    {
        /// <summary>
        /// Directory read and written by the options dialog for device description files.
        /// </summary>
        string EdsDirectory { get; set;}
    }

    /// <summary>
    /// Catalog descriptor for a device.
    /// </summary>
    public interface ICatalogReference
    {
        /// <summary>
        /// The catalog key.
        /// </summary>
        string DeviceCatalogKey { get; }

        /// <summary>
        /// The device name
        /// </summary>
        string DeviceName { get; }

        /// <summary>
        /// Whether the device is a plc.
        /// </summary>
        bool IsPLC { get; }

        /// <summary>
        /// The device profile
        /// </summary>
        int DeviceProfile { get; }

        /// <summary>
        /// The vendor name
        /// </summary>
        string VendorName { get; }
    }

    /// <summary>
    /// Describes the manager configuration tools manager selection dialog.
    /// </summary>
    public interface IManagerSelectionDialog : IDialog
    {
        /// <summary>
        /// Valid after the dialog has been confirmed.
        /// </summary>
        string ManagerName { get;  }
        string ManagerReference { get; }

        /// <summary>
        /// When coreOnly is true, the selection is meant to be limited to the core catalog.
        /// </summary>
        void SetDefaults(ICatalogServer catalog, bool coreOnly);
    }
}
