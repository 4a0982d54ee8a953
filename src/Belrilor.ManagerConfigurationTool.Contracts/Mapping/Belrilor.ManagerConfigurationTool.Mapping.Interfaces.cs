using System.Collections.Generic;
using Belrilor.BrickBinding;
using Belrilor.CodeIsolators.Gui;

namespace Belrilor.ManagerConfigurationTool.Mapping
{
    /// <summary>
    /// Describes a dialog to add a node wide variable.
    /// </summary>
    public interface IAddNwvDialog : IDialog
    {
        /// <summary>
        /// The callback receives a flag and the chosen data type.
        /// </summary>
        void SetDefaults(System.Action<bool, DataType> callback);
    }

    /// <summary>
    /// Describes a dialog to add a process group.
    /// </summary>
    public interface IAddProcessGroupDialog : IDialog
    {
        string GroupName { get; }
        /// <summary>
        /// The existing group names are passed in so the dialog can refuse duplicates.
        /// </summary>
        void SetDefaults(string[] existingGroups);
    }

    /// <summary>
    /// Describes a configuration file generator
    /// </summary>
    public interface IConfigurationFileGenerator
    {
        /// <summary>
        /// Gets the supported file extensions
        /// </summary>
        /// <remarks>
        /// One file extension per entry
        /// </remarks>
        string[] FileExtensions { get; }

        /// <summary>
        /// Generates configuration fields for the CPU
        /// </summary>
        /// <returns>true, if generation is successful</returns>
        /// <param name="links">what to generate files for</param>
        /// <param name="target">where to save the configuration file</param>
        /// <param name="errors">error list</param>
        bool Generate(IMappableObject[] links, string target, out IErrorList errors);
    }

    /// <summary>
    /// A default mapping is a mapping that is assigned to an object
    /// </summary>
    /// <remarks>
    /// A default mapping does only assign the objects to an addressable PDO. In
    /// contrary a <see cref="IPdoMappingParameterInfo"/> can map to existing addresses.
    /// 
    /// Typical default mappings are defined in device description and provide defaults for
    /// the PDO of the objects mappable on them.
    /// </remarks>
    public interface IDefaultMapping
    {
        /// <summary>
        /// The node the mapping belongs to.
        /// </summary>
        INode Node { get; }

        /// <summary>
        /// The CAN-ID the default mapping is assigned to.
        /// </summary>
        long CanID { get; }

        /// <summary>
        /// The transmission type of the default mapping.
        /// </summary>
        /// <seealso cref="TransmissionType"/>
        byte TxType { get; }

        /// <summary>
        /// Bit Coded PDO number of the default mapping.
        /// </summary>
        int PdoNumber { get; }

        /// <summary>
        /// True of the direction is IN, otherwise false (OUT).
        /// </summary>
        bool IsInNotOut { get; }

        /// <summary>
        /// The mappable objects in order for this mapping.
        /// </summary>
        IList<IIndexObject> Mapping { get; }
    }

    /// <summary>
    /// Interface of accessing default mappings.
    /// </summary>
    public interface IDefaultMappingProvider
    {
        /// <summary>
        /// Gets the available default mapping set of the given node.
        /// </summary>
        IDefaultMappingSet GetDefaultMappingsOfNode(byte nodeID);

        /// <summary>
        /// Gets the list of default mappings where the given object is mappable into.
        /// </summary>
        IList<IDefaultMapping> GetDefaultMappingsOfObject(byte nodeID, IIndexObject obj);
    }

    /// <summary>
    /// Dialog to select a default mapping.
    /// </summary>
    public interface IDefaultMappingSelectionDialog : IDialog
    {
        /// <summary>
        /// Sets the defaults.
        /// </summary>
        /// <param name="mappingSet">The set of all default mappings of the device.</param>
        /// <param name="usedMappings">The default mappings, in use of the project.</param>
        void SetDefaults(IDefaultMappingSet mappingSet, IDefaultMapping[] usedMappings);

        /// <summary>
        /// The added default mappings.
        /// </summary>
        IDefaultMapping[] AddedMappings { get; }

        /// <summary>
        /// The removed default mappings.
        /// </summary>
        IDefaultMapping[] RemovedMappings { get; }

    }

    /// <summary>
    /// A default mapping set is a set of default mappings associated to a node
    /// </summary>
    public interface IDefaultMappingSet
    {
        /// <summary>
        /// The node belonging to the default mapping set
        /// </summary>
        INode Node { get; }

        /// <summary>
        /// The default mappings in this set
        /// </summary>
        IList<IDefaultMapping> DefaultMappings { get; }
    }

    /// <summary>
    /// Calculator to calculate default pdo mappings.
    /// </summary>
    public interface IDefaultPdoMappingCalculator
    {
        /// <summary>
        /// Calculates the mapping.
        /// </summary>
        /// <param name="links">
        /// The links from the mapping manager.
        /// The mapping is modified during the calculation process. 
        /// Mapped objects are added to the links and the address, the 
        /// transmission type and the process group are assigned.
        /// </param>
        /// <returns>True, if the calculation was succesful, False otherwise.</returns>
        bool Calculate(List<IMappableObject> links);

        /// <summary>
        /// Release all internally allocated PDOs.
        /// </summary>
        void ReleasePdos();
    }

    /// <summary>
    /// One object linked into the process image. Address, transmission type and process group are
    /// assigned by the calculators; MappedSuccessful reports the result of the last calculation.
    /// </summary>
    public interface IMappableObject
    {
        int Address { get; set; }
        bool IsInNotOut { get; }
        bool MappedSuccessful { get; set; }
        string ProcessGroup { get; set; }
        INode Node { get; }
        IIndexObject NWV { get; set; }
        string NWVName { get; set; }
        INodeObjectInfo Object { get; }
        byte TransmissionType { get; set; }
        /// <summary>
        /// The key identifies this link across recalculations, so it must stay stable while the
        /// object is in the link list.
        /// </summary>
        int UniqueKey { get; }
        IList<IDefaultMapping> RelatedDefaultMappings { get; }
        IList<IDefaultMapping> UsedDefaultMappings { get; }
        bool Mapped { get; set; }
        /// <summary>
        /// Size in bytes, used to reserve space in PDOs and in the process image.
        /// </summary>
        byte Size { get; }
    }
    public interface IMappingCalculator
    {
        /// <summary>
        /// Returns false when the mapping fails; errors then holds the reasons.
        /// </summary>
        bool Calculate(IMappableObject[] links, out IErrorList errors);
    }
    public interface IMappingEnumerator
    {
        /// <summary>
        /// Walks the PDOs of the device in the range fromPdo to toPdo, calling pdoProcessor for
        /// each PDO and mappingProcessor for each mapped object; each state object is passed back
        /// unchanged to its callback.
        /// </summary>
        void GetPdosAndMapping(INode device, bool getDefaults, bool getRPdos, ushort fromPdo, ushort toPdo, PdoProcessor pdoProcessor, object pdoStateData, MappingObjectProcessor mappingProcessor, object mappingStateData);
    }
    public interface IMappingManager
    {
        /// <summary>
        /// The overload with a node ID limits the operation to that node.
        /// </summary>
        void MapAllObjects();
        void MapAllObjects(byte nodeID);
        /// <summary>
        /// Raises Calculated afterwards, and MappingIsValid reflects the outcome.
        /// </summary>
        bool Calculate();
        event System.EventHandler Calculated;
        IMappableObject CreateMappableObject(INodeObjectInfo obj, bool inNotOut);
        /// <summary>
        /// The target file extension should be one of FileExtensions.
        /// </summary>
        bool Generate(string targetFileName);
        event System.EventHandler Generated;
        IList<IMappableObject> GetLinks();
        event System.EventHandler<MappingChangedEventArgs> MappingChanged;
        bool MappingIsValid { get; }
        /// <summary>
        /// In and out sizes are tracked separately, each with its own change event.
        /// </summary>
        long ProcessImageSizeIn { get; }
        event System.EventHandler ProcessImageSizeInChanged;
        long ProcessImageSizeOut { get; }
        event System.EventHandler ProcessImageSizeOutChanged;
        void UnmapAllObjects();
        /// <summary>
        /// Removes every link of the node, e.g. before the node is deleted from the project.
        /// </summary>
        void RemoveNodeFromMapping(byte nodeId);
        
        /// <summary>
        /// Returns a list of all supported output file extensions
        /// </summary>
        string[] FileExtensions { get; }

        void RemoveObject(IMappableObject obj);
        void UnmapAllObjects(byte nodeID);
        /// <summary>
        /// Adding and removing default mappings changes the links, so a new Calculate is needed
        /// afterwards.
        /// </summary>
        void AddDefaultMappings(IDefaultMapping[] mappings);
        void RemoveDefaultMappings(IDefaultMapping[] mappings);
        IDefaultMapping[] GetUsedDefaultMappings(byte nodeID);
    }
    public interface INwvExporter
    {
        void Export(IMappableObject[] links, string target);

        string[] FileExtensions { get; }
    }
    /// <summary>
    /// Called with all links after the mapping calculation, so it can adjust the final addresses.
    /// </summary>
    public interface IPostCalculationExtension
    {
        void Calculate(IMappableObject[] links);
    }
    /// <summary>
    /// Called with all links before the mapping calculation starts.
    /// </summary>
    public interface IPreCalculationExtension
    {
        void Calculate(IMappableObject[] links);
    }

    /// <summary>
    /// A procces image manager manages virtual variables (containers) that reside in the process image of the CPU
    /// </summary>
    /// <remarks>
    /// A virtual variable is a place holder for a subindex or segment of a subindex layered to the target CPUs process image
    /// The CPU can specifiy a mapping for these place holders in order to exchange data.
    /// A process image manager is a common (virtual) address space for process variables spanning all CAN connections
    /// </remarks>
    public interface IProcessImageManager
    {
        /// <summary>
        /// Creates a new virtual process variable (container) of the specified data type and in/notOut flag
        /// </summary>
        /// <remarks>
        /// A virtual variable is a place holder for a subindex or segment of a subindex layered to the target CPUs process image
        /// The CPU can specifiy a mapping for these place holders in order to exchange data
        /// </remarks>
        /// <returns>The index of the newly indexed object</returns>
        /// <param name="isInNotOut">false: in the CPUs perspective. true: out of the CPUs perspective</param>
        /// <param name="dataType">The data type of the process variable</param>
        /// <param name="processVariable">Will contain the virtual process variable</param>
        int CreateProcessVariable(bool isInNotOut, DataType dataType, out IIndexObject processVariable);

        /// <summary>
        /// Finalizes the process image and assigns new addresses to the process image variables in order to fullfil
        /// alignment restrictions of the underlaying hardware
        /// </summary>
        /// <remarks>
        /// Before calling FinalixeProcessImage indexes of process variables are consecutive.
        /// After calling FinalizeProcessImage indexes can be inconsecutive as the transport container may contain unused slots in order
        /// to fullfil hardware alignment boundaries (i.e. 4 byte boundary for some platforms)
        /// </remarks>
        void FinalizeProcessImage();

        /// <summary>
        /// Returns the address of the specified subindex of the process variable on the CPU
        /// </summary>
        /// <returns>The process variable address.</returns>
        /// <param name="processVariable">The object index of the process variable</param>
        int GetProcessVariableAddress(IIndexObject processVariable);

        /// <summary>
        /// Retrieves the total size of the process variable in bytes
        /// </summary>
        /// <remarks>
        /// Use this method to allocate mappings when mapping a process variable onto a device
        /// </remarks>
        /// <returns>The total size</returns>
        /// <param name="processVariable">The object index of the process variable</param>
        int GetProcessVariableSize(IIndexObject processVariable);

        /// <summary>
        /// Initializes the process image manager
        /// </summary>
        void InitializeProcessImage();

        /// <summary>
        /// Starts a new process group (purely virtual - process images have no address) for the CPU part of the process image
        /// </summary>
        /// <remarks>
        /// Call this method to create new address spaces / segments in the CPUs part of the process image
        /// </remarks>
        /// <param name="name">The name of the process group</param>
        void StartProcessGroup(string name);

        /// <summary>
        /// Determines whether the specified object is in the process image
        /// </summary>
        /// <returns><c>true</c> if this instance is process variable; if not <c>false</c>.</returns>
        bool IsProcessVariable(IIndexObject obj);
    }
}
