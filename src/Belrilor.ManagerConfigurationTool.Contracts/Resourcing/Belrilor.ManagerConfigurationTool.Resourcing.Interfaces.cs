using Belrilor.BrickBinding;

namespace Belrilor.ManagerConfigurationTool.Resourcing
{
    /// <summary>
    /// An interface describing a device resource
    /// </summary>
    public interface IDeviceResource
    {
        /// <summary>
        /// Must insert the name of the resourcing to the project
        /// </summary>
        string ResourceName { get; }

        /// <summary>
        /// A function to test wether two projects are identical
        /// </summary>
        bool IsSameResource(IDeviceResource rhs);
    }

    /// <summary>
    /// An interface describing a resource manager
    /// </summary>
    public interface IExternalResourceManager
    {
        /// <summary>
        /// Returns the external resource of the device
        /// </summary>
        IDeviceResource GetDeviceResource(INode device);

        /// <summary>
        /// Removes any external resource from the project
        /// </summary>
        /// <remarks>
        /// Example: Free any occupied reference
        /// </remarks>
        /// <param name="device">The affected/concerned device</param>
        void ReleaseDeviceResource(INode device);

        /// <summary>
        /// Initializes the external resource the first time its associated to the device
        /// </summary>
        void InitializeDeviceResource(INode device);

        /// <summary>
        /// Is called when a project is created
        /// </summary>
        /// <param name="project">A new initialized project object</param>
        void InitializeProject(IProject project);

        /// <summary>
        /// Is called when a project is opened
        /// </summary>
        /// <param name="project"></param>
        void LoadProject(IProject project);

        /// <summary>
        /// Is called before a project gets closed
        /// </summary>
        /// <param name="project"></param>
        void CloseProject(IProject project);

        /// <summary>
        /// Sets the devices resource - if exists
        /// </summary>
        void SetDeviceResource(INode device, IDeviceResource resource);

        /// <summary>
        /// Indicates that the device resource can be edited
        /// </summary>
        /// <param name="device">The affected/concerned device</param>
        /// <returns>True if the user is allowed to edit the device resource, otherwise false</returns>
        bool DeviceResourceIsEditable(INode device);

        /// <summary>
        /// indicates that any resource can be associated to the device
        /// </summary>
        /// <param name="device">The affected/concerned device</param>
        /// <returns>True if the user is able to select a device resource from the manager, otherwise false</returns>
        bool DeviceProvidesResourcing(INode device);

        /// <summary>
        /// Shows a dialog to select a device resource and returns the result
        /// </summary>
        /// <param name="device">The affected/concerned device</param>
        IDeviceResource SelectDeviceResource(INode device);
    }
}
