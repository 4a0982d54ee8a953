using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;

namespace Belrilor.BrickBinding
{
    /// <summary>
    ///  project that provides all data defining a (network) project within the configuration system (communication interface) or other (or not available yet) communication systems, e.g.: fieldbusses
    /// </summary>
    public interface IProject
    {
        /// <summary>
        /// <para>occurs on changes of the nodes or on index object image structure changes</para>
        /// </summary>
        event ListChangedEventHandler NodeListChanged;
        /// <summary>
        /// <para>occurs on name change</para>
        /// </summary>
        event EventHandler NameChanged;
        /// <summary>
        /// <para>occurs on core catalog filename change</para>
        /// </summary>
        event EventHandler CoreCatalogBasefolderChanged;
        /// <summary>
        /// <para>occurs on user catalog filename change</para>
        /// </summary>
        event EventHandler UserCatalogBasefolderChanged;
        /// <summary>
        /// <para>occurs on additional data change</para>
        /// </summary>
        event EventHandler AdditionalDataChanged;
        /// <summary>
        /// <para>occurs on batch (long running) operation steps.</para>
        /// </summary>
        event EventHandler<ProgressEventArgs> GenerateProgress;
        /// <summary>
        /// <para>occurs on batch (long running) operation steps.</para>
        /// <para>pass flag value null to cancel the operation></para>
        /// </summary>
        event EventHandler<ProgressEventArgs> CalculateProgress;
        /// <summary>
        /// <para>occurs on batch (long running) operation steps.</para>
        /// <para>pass flag value null to cancel the operation></para>
        /// </summary>
        event EventHandler<ProgressEventArgs> ClearLinksProgress;
        /// <summary>
        /// <para>occurs on batch (long running) operation steps.</para>
        /// </summary>
        event EventHandler<ProgressEventArgs> ObjectListProgress;
        /// <summary>
        /// <para>gets the base folder and file name of the core catalogs</para>
        /// <para>there are xsd, xml and some other controller dependent files expected with the same base name</para>
        /// </summary>
        string CoreCatalogBasefolder { get; set; }
        /// <summary>
        /// <para>gets the base folder and file name of the user catalogs</para>
        /// <para>there are xsd, xml and some other controller dependent files expected with the same base name</para>
        /// </summary>
        string UserCatalogBasefolder { get; set; }
        /// <summary>
        /// additional project data for internal use only
        /// </summary>
        XmlDocument AdditionalData { get; }
        /// <summary>
        /// gets general projects information.
        /// </summary>
        IProjectInfoGeneral GeneralProjectInfo { get; }
        /// <summary>
        /// gets projects resources information.
        /// </summary>
        IProjectInfoResources RessourcesProjectInfo { get; }
        /// <summary>
        /// gets projects baudrate (kbit/s).
        /// </summary>
        IProjectInfoBaudrate BaudrateProjectInfo { get; }
        /// <summary>
        /// gets projects heartbeat time (100us).
        /// </summary>
        IProjectInfoHeartbeat HeartbeatProjectInfo { get; }
        /// <summary>
        /// gets projects synchronisation time
        /// </summary>
        IProjectInfoSync SyncProjectInfo { get; }
        /// <summary>
        /// gets the communication parameters (super set of heartbeat and synchronisation time)
        /// </summary>
        IProjectInfoSlaveAssignmentLB SlaveAssignmentLBProjectInfo { get; }
        /// <summary>
        /// <para>gets or sets (IList version) the project name.</para>
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// <para>gets the filename/path of the project.</para>
        /// </summary>
        string Path { get; }
        /// <summary>
        /// gets the nodes.
        /// </summary>
        IBindingList Nodes { get; }
        /// <summary>
        /// gets the groups.
        /// </summary>
        IBindingList Groups { get; }
        /// <summary>
        /// indicates whether this project is powerlink conform
        /// </summary>
        bool IsPowerlink { get; }
        /// <summary>
        /// <para>defines the node for root access of the object catalog tree.</para>
        /// </summary>
        IHub RootHub { get; }
        /// <summary>
        /// creates a new network variable object for the given direction (in-/output)
        /// <para>it will be added to the corresponding NWV main index (add/delete functions, gets SDOs index entries readonly).</para>
        /// </summary>
        void CreateNWV(bool isInNotOut, DataType datatype, out IIndexObject nwv);
        /// <summary>
        /// <para>deletes the given network variable object</para>
        /// <para>removes it from its NWV main index (add/delete functions, gets SDOs index entries readonly).</para>
        /// <para>des not need to belong to the project, expects to be a valid NWV instance without links!</para>
        /// </summary>
        void DeleteNWV(IIndexObject nwv);
        /// <summary>
        /// <para>gets the node with the given node id.</para>
        /// </summary>
        /// <param name="nodeID">in [1..127]</param>
        /// <exception cref="ArgumentException">nodeID out range of range [1..127]</exception>
        /// <exception cref="InvalidSelectionException">it does not exist</exception>
        INode GetNodeByID(byte nodeID);
        /// <summary>
        /// Adds a named node group to the project; GroupInUse and RemoveGroup take the same name.
        /// </summary>
        void AddGroup(string name);
        /// <summary>
        /// Creates a node from the device catalog entry named by deviceCatalogKey under the given
        /// node id and returns it through node. The group and logicalName parameters place and
        /// label the new node, and rules selects how the add is carried out.
        /// </summary>
        void AddNode(string deviceCatalogKey, byte nodeID,
            AddNodeRule rules, out INode node, string group, string logicalName);
        /// <summary>
        /// Runs the project calculation under the given rules and returns the problems it finds as
        /// an error list. Progress is reported through CalculateProgress, where a null flag cancels
        /// the operation.
        /// </summary>
        IErrorList Calculate(CalculateRule rules);
        /// <summary>
        /// Removes object links selected by the rules. Progress is reported through
        /// ClearLinksProgress, where a null flag cancels the operation.
        /// </summary>
        void ClearLinks(ClearLinksRule rules);
        /// <summary>
        /// Copies the node at nodeID to newNodeID and returns the copy through clone. Both ids are
        /// node ids in the same range as GetNodeByID.
        /// </summary>
        void CloneNode(byte nodeID, byte newNodeID, out INode clone);
        /// <exception cref="InvalidSelectionException">node id out of [1..127]</exception>
        bool ContainsNodeID(byte nodeID);
        /// <summary>
        /// Removes the node with the given node id from the project.
        /// </summary>
        void DeleteNode(byte nodeID);
        /// <summary>
        /// Writes the generated output to targetFileName under the given rules. Problems are
        /// returned through errors rather than as a return value, and progress is reported through
        /// GenerateProgress.
        /// </summary>
        void Generate(string targetFileName, GenerateRule rules, out IErrorList errors);
        /// <exception cref="InvalidSelectionException">link does not exist</exception>
        void GetObjectLinkList(out IObjectLink[] links);
        /// <summary>
        /// Tells whether any node still refers to the named group, which matters before calling
        /// RemoveGroup.
        /// </summary>
        bool GroupInUse(string name);
        /// <summary>
        /// Links a producer object on one node to a consumer object on another. The
        /// transmissionType argument is a byte while IObjectLink reports the link type as an int.
        /// </summary>
        void LinkObject(byte prodNodeId, IIndexObject prodObj, byte consNodeId, IIndexObject consObj, byte transmissionType);
        /// <summary>
        /// Removes the named group; check GroupInUse first when nodes may still refer to it.
        /// </summary>
        void RemoveGroup(string name);
        /// <summary>
        /// Stores the project at Path; doConsolidate selects whether the data is consolidated while
        /// saving.
        /// </summary>
        void Save(bool doConsolidate);
        /// <summary>
        /// Removes the link set up by LinkObject with the same producer and consumer pair.
        /// </summary>
        void UnlinkObject(byte prodNodeId, IIndexObject prodObj, byte consNodeId, IIndexObject consObj);
        /// <summary>
        /// Recomputes the resource figures exposed through RessourcesProjectInfo.
        /// </summary>
        void UpdateResources();
        /// <summary>
        /// Creates the generator that writes the project's configuration files as the parameter
        /// asks; the caller disposes it.
        /// </summary>
        Belrilor.BrickBinding.Namespace.File.ConfigurationLinkerGenerator CreateConfigurationLinkerGenerator(Belrilor.BrickBinding.Deployment.CGenerationParameter parameter);
    }
}
