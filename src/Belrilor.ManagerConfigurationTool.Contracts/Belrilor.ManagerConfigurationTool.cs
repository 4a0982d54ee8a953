using Belrilor.BrickBinding;
using Belrilor.CodeIsolators.Gui;
using Belrilor.ManagerConfigurationTool.Catalog;
using Belrilor.ManagerConfigurationTool.ErrorControl;
using Belrilor.ManagerConfigurationTool.Mapping;
using Belrilor.ManagerConfigurationTool.NetworkAccess;
using Belrilor.ManagerConfigurationTool.Pdo;
using Belrilor.ManagerConfigurationTool.Project;
using Belrilor.ManagerConfigurationTool.Resourcing;
using Belrilor.Windows.Forms;
using System;
using System.Windows.Forms;

namespace Belrilor.ManagerConfigurationTool
{
    /// <summary>
    /// Interface to interpret data types used in index objects / parameter objects
    /// </summary>
    public interface IDataTypeManager
    {
        /// <summary>
        /// Retrieve the size of the given datatrype in byte.
        /// </summary>
        /// <param name="dataType">The datatype.</param>
        /// <returns>Size in byte.</returns>
        byte DataTypeToSize(int dataType);

        /// <summary>
        /// Indicates if the given object is a NWV (node wide variable)
        /// </summary>
        /// <param name="mainIndex"></param>
        /// <returns>True, if the object is a NWV</returns>
        bool IsNwv(int mainIndex);

        /// <summary>
        /// Indicates if the given object is a dummy (0002 or 0005)
        /// </summary>
        /// <param name="mainIndex"></param>
        /// <returns>True, if the object is a Dummy</returns>
        bool IsDummy(int mainIndex);

        /// <summary>
        /// Gets the name of the datatype
        /// </summary>
        /// <remarks>
        /// If no datatype is available, an empty string is returned
        /// </remarks>
        string DataTypeToName(int dataType);
    }

    /// <summary>
    /// Represents a manager configure tool control.
    /// </summary>
    public interface IManagerConfigurationToolControl
    {
        /// <summary>
        /// Indicates if the control can be used to modify the content
        /// of the underlying document
        /// </summary>
        /// <value>True, if the control provides the documents original content</value>
        bool ReadOnly { get; set; }

        /// <summary>
        /// The control component.
        /// </summary>
        Control Gui { get; }
    }

    /// <summary>
    /// Provides instances of message boxes.
    /// </summary>
    public interface IMessageBoxFactory
    {
        /// <summary>
        /// Creates a new message box.
        /// </summary>
        /// <param name="progressIndicator">
        /// A progress indicator linked to the message box.
        /// </param>
        /// <returns>The created message box.</returns>
        IMessageBox Create(IProgressIndicator progressIndicator);
    }

    /// <summary>
    /// Gui component to show messages.
    /// </summary>
    public interface IMessageViewerControl : IManagerConfigurationToolControl
    {
        /// <summary>
        /// Indicates wether a new message is added to the control.
        /// </summary>
        event EventHandler MessageAdded;

        /// <summary>
        /// Clears the lists of messages
        /// </summary>
        void Clear();
    }

    /// <summary>
    /// Provides progress indication functions.
    /// </summary>
    /// <seealso cref="IProgressIndicatorFactory"/>
    public interface IProgressIndicator : IDisposable
    {
        /// <summary>
        /// Indicates whether the progress indicator is shown or not.
        /// </summary>
        bool IsVisible { get; set; }

        /// <summary>
        /// Is raised whenever the visibility of the progress indicator form changes
        /// </summary>
        event EventHandler IsVisibleChanged;

        /// <summary>
        /// Increases the progress in the current step
        /// </summary>
        /// <param name="description">Descriptive text with information about the work</param>
        void MoveStep(string description);

        /// <summary>
        /// Changes the progress in the current step
        /// </summary>
        /// <param name="progress">Progress of the current step in [%]</param>
        void SetProgress(byte progress);

        /// <summary>
        /// Sets subordinate steps.
        /// </summary>
        /// <param name="steps">Number of steps in [%]</param>
        /// <param name="description">Descriptive text with information about the work</param>
        void SetSteps(byte steps, string description);

        /// <summary>
        /// Starts the progress indication of a work.
        /// </summary>
        void Start();

        /// <summary>
        /// Stops the progress indication of a work that failed.
        /// </summary>
        void StopWithError();

        /// <summary>
        /// Stops the progress indication of a work that succeeded.
        /// </summary>
        void StopWithSuccess();
    }

    /// <summary>
    /// Provides instances of progress indication.
    /// </summary>
    public interface IProgressIndicatorFactory
    {
        /// <summary>
        /// Creates a progress indicator using the given parent form.
        /// </summary>
        /// <param name="parent">The parent of the progress indicator form.</param>
        /// <returns>A progress indicator.</returns>
        IProgressIndicator CreateProgressIndicator(Form parent);
    }

    /// <summary>
    /// Provides functions to handle catalogs as well as projects.
    /// </summary>
    public interface IProjectLifecycleManager : IDisposable
    {
        /// <summary>
        /// Closes the open catalog (global and project)
        /// </summary>
        void CloseCatalog();

        /// <summary>
        /// Closes the open project
        /// </summary>
        void CloseProject();

        /// <summary>
        /// Creates a new project
        /// </summary>
        /// <param name="projectPath">Path to the new project</param>
        /// <param name="resources">Project resources</param>
        /// <param name="commPars">Project communication parameters</param>
        void CreateProject(string projectPath, IProjectInfoResources resources, IProjectInfoCommPar commPars);

        /// <summary>
        /// Open the global catalog BICO file
        /// </summary>
        /// <param name="coreCatalogPath">Path to the core catalog document</param>
        /// <param name="userCatalogPath">Path to the user catalog document</param>
        void OpenCatalog(string coreCatalogPath, string userCatalogPath);

        /// <summary>
        /// Open a catalog as a temporary original instance
        /// </summary>
        /// <param name="coreCatalogPath">The path to the core catalog document</param>
        /// <param name="userCatalogPath">The path to the user catalog document</param>
        /// <returns>Catalog instance</returns>
        ICatalogServer OpenTemporaryCatalog(string coreCatalogPath, string userCatalogPath);

        /// <summary>
        /// Opens a project from a BICO document
        /// </summary>
        /// <param name="projectPath">Path to the project document</param>
        void OpenProject(string projectPath);

        /// <summary>
        /// Save the project to another location
        /// </summary>
        /// <param name="newPath">The new path for the project</param>
        void SaveProjectAs(string newPath);
    }
}
