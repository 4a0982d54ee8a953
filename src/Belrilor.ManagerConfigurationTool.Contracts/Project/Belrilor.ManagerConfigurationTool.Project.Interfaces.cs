using Belrilor.BrickBinding;
using Belrilor.CodeIsolators.Gui;
using Belrilor.ManagerConfigurationTool.Resourcing;

namespace Belrilor.ManagerConfigurationTool.Project
{
    /// <summary>
    /// Describes the add project node dialog.
    /// </summary>
    public interface IAddProjectNodeDialog : IDialog
    {
        /// <summary>
        /// The name of the selected group.
        /// </summary>
        string GroupName { get; }
        /// <summary>
        /// The logical name of the new node.
        /// </summary>
        string LogicalName { get; }

        /// <summary>
        /// The node ID
        /// </summary>
        byte NodeID { get;}

        /// <summary>
        /// The description
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Setups the defaults for the dialog using the given defaults
        /// </summary>
        /// <param name="project">Should contain the list of existing groups inside.</param>
        /// <param name="deviceProfile">The device profile</param>
        /// <param name="deviceName">The device name.</param>
        /// <param name="vendorName">The vendor name.</param>
        /// <param name="selectedGroup">The group the device should be added to</param>
        void SetDefaults(IProject project, int deviceProfile, string deviceName, string vendorName, string selectedGroup);
    }

    /// <summary>
    /// Interface to edit a group.
    /// </summary>
    public interface IEditProjectGroupDialog : IDialog
    {
        /// <summary>
        /// The new group name.
        /// </summary>
        string GroupName {get;}

        /// <summary>
        /// The new description.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Setups the defaults for the dialog using the given defaults
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="groupName">Name of the current group.</param>
        /// <param name="description">Current description.</param>
        /// <param name="addMode">If false -> change group name mode otherwise -> add group mode</param>
        void SetDefaults(IProject project, string groupName, string description, bool addMode);
    }

    /// <summary>
    /// Interface to edit a node.
    /// </summary>
    public interface IEditProjectNodeDialog : IDialog
    {
        /// <summary>
        /// The group the node belongs to.
        /// </summary>
        string Group {get;}

        /// <summary>
        /// The logical name of the node within the project.
        /// </summary>
        string LogicalName {get;}

        /// <summary>
        /// The node ID.
        /// </summary>
        byte NodeID {get;}

        /// <summary>
        /// Setups the defaults for the dialog using the given defaults
        /// </summary>
        /// <param name="project">The project</param>
        /// <param name="node">The device to edit</param>
        /// <param name="masterMode">If true-> Addaptions for master</param>
        /// <param name="deviceProfile">Device profile</param>
        /// <param name="deviceName">Device name</param>
        /// <param name="vendorName">Vendor name</param>
        /// <param name="description">The description.</param>
        void SetDefaults(IProject project, INode node, bool masterMode, string deviceProfile, string deviceName, string vendorName, string description);
        
        /// <summary>
        /// returns an external resource
        /// </summary>
        IDeviceResource DeviceResource { get;}

        /// <summary>
        /// Gets the description of the node.
        /// </summary>
        string Description { get; }   

    }

    /// <summary>
    /// Provides some functions around a project.
    /// </summary>
    public interface IProjectManager
    {
        /// <summary>
        /// The project to manage.
        /// </summary>
        IProject Project { get; set; }

        /// <summary>
        /// Indicates wether the project instance has been changed.
        /// </summary>
        event System.EventHandler ProjectChanged;

        /// <summary>
        ///  Indicates wether the backup will be used 
        ///  to modify the configuration or not.
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Indicates the selected node id.
        /// </summary>
        byte SelectedNodeID { get; }

        /// <summary>
        /// Indicates whether the selected node id has changed.
        /// </summary>
        event System.EventHandler SelectedNodeIDChanged;

        /// <summary>
        /// Adds the device to the project.
        /// </summary>
        /// <remarks>
        /// Throws an exception, if node id or reference of the device is not 
        /// valid. Throws an Exception, if node id is master id and reference
        /// is a master but there is already one master inside; or if reference
        /// or group or name is already used in the project and error occurs.
        /// </remarks>
        /// <param name="reference">Catalog key of the device.</param>
        /// <param name="nodeID">From the project view node id can be <c>0xFF</c></param>
        /// <param name="group">The name of the group the device belongs to. <c>String.Empty</c>, if device should core group.</param>
        /// <param name="name">The name of the device.</param>
        /// <param name="isMaster">Indicates whether given device is a master node or not.</param>
        void AddDevice(
                 string reference, 
                 byte nodeID, 
                 string group, 
                 string name,
                 bool isMaster);

        /// <summary>
        /// Adds the group to the project.
        /// </summary>
        /// <remarks>
        /// Throws an exception, if node id or reference of the device is not valid. Throws
        /// an Exception, if node id is master id and reference is a master but there is
        /// already one master inside; or if reference or group or name is already used
        /// in the project and error occurs.
        /// </remarks>      
        /// <param name="group">The name.</param>
        void AddGroup(string group);               
    }
}
