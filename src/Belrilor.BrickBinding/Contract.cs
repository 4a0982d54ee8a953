using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using AssemblyLoading;
using RuntimeSupport;
using Belrilor.BrickBinding;

namespace Belrilor.BrickBinding

{

    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Reflection;
    using System.Xml;
    using System.Runtime.CompilerServices;

        /// <summary>
        /// Defines the core functionality of the BrickBinding factory.
        /// </summary>
        public interface IBrickBindingFactory
        {
            /// <summary>
            /// Gets the version of the builder factory.
            /// </summary>
            Version FileVersion { get; }

            /// <summary>
            /// Creates the project server.
            /// </summary>
            /// <returns>The created project server.</returns>
            /// <param name="isPowerlink">The create server should be based on the EPL Protocol or on CANOpen Protocol.</param>
            IProjectServer CreateProjectServer(bool isPowerlink);

            /// <summary>
            /// Creates the catalog server.
            /// </summary>
            /// <returns>The created catalog server.</returns>
            /// <param name="isPowerlink">The create server should be based on the EPL Protocol or on CANOpen Protocol.</param>
            ICatalogServer CreateCatalogServer(bool isPowerlink);

            /// <summary>
            /// Creates the CanOpenProject communication parameter.
            /// </summary>
            /// <param name="heartbeatInterval">The Heartbeat Interval.</param>
            /// <param name="minCycletime">The minimum cycletime (Baudrate).</param>
            /// <param name="syncPeriod">The Sync Period.</param>
            /// <param name="baudrate">The baudrate of the CanOpen communication.</param>
            IProjectInfoCommPar CreateCanOpenProjectCommPars(long heartbeatInterval, long minCycletime, long syncPeriod, int baudrate);

            /// <summary>
            /// Creates the powerlink project communication parameter.
            /// </summary>
            /// <param name="maxCycleTime">The maximum cycletime.</param>
            /// <param name="minCycletime">The minimum cycletime.</param>
            /// <param name="cycleTime">he cycletime.</param>
            IProjectInfoCommPar CreatePowerlinkProjectCommPars(long maxCycleTime, long minCycletime, long cycleTime);

            /// <summary>
            /// Creates the CanOpen project resources.
            /// </summary>
            /// <param name="maxNodes">The max nodes.</param>
            /// <param name="maxSlaveNodeID">The max slave node ID.</param>
            /// <param name="minSlaveNodeID">The min slave node ID.</param>
            /// <param name="masterNodeID">The master node ID.</param>
            /// <param name="maxRxPDOs">The max rx PD os.</param>
            /// <param name="maxTxPDOs">The max tx PD os.</param>
            /// <param name="minPdoCobID">The min PDO cob ID.</param>
            /// <param name="maxPdoCobID">The max PDO cob ID.</param>
            /// <param name="sizePII">The size of the process image input.</param>
            /// <param name="sizePIO">The size of the process image output.</param>
            /// <remarks>Based on Version 2.0.8 of the Protocol Document.</remarks>
            /// <param name="version">The resource version.</param>
            IProjectInfoResources CreateCanOpenProjectResources(int maxNodes, int maxSlaveNodeID, int minSlaveNodeID, int masterNodeID, int maxRxPDOs, int maxTxPDOs, int minPdoCobID, int maxPdoCobID, int sizePII, int sizePIO, int version);

            /// <summary>
            /// Creates the powerlink project resources.
            /// </summary>
            /// <param name="maxNodes">The max nodes.</param>
            /// <param name="maxSlaveNodeID">The max slave node ID.</param>
            /// <param name="minSlaveNodeID">The min slave node ID.</param>
            /// <param name="masterNodeID">The master node ID.</param>
            /// <param name="maxRxPDOs">The max rx PD os.</param>
            /// <param name="maxTxPDOs">The max tx PD os.</param>
            /// <param name="sizePII">The size of the process image input.</param>
            /// <param name="sizePIO">The size of the process image output.</param>
            /// <param name="version">The resource version.</param>
            /// <remarks>Based on Version 1.0.0 of the Protocol Document.</remarks>
            IProjectInfoResources CreatePowerlinkProjectResources(int maxNodes, int maxSlaveNodeID, int minSlaveNodeID, int masterNodeID, int maxRxPDOs, int maxTxPDOs, int sizePII, int sizePIO, int version);

            #region Type Checking: GetProjectType(), GetCatalogType()

            /// <summary>
            /// Gets the type of the project.
            /// </summary>
            /// <param name="path">The path.</param>
            /// <param name="version">The version.</param>
            /// <returns>The TypeCheckResult of the Project.</returns>
            TypeCheckResult GetProjectType(string path, out Version version);

            /// <summary>
            /// Gets the type of the catalog.
            /// </summary>
            /// <param name="path">The path.</param>
            /// <param name="version">The version.</param>
            /// <returns>The TypeCheckResult of the catalog.</returns>
            TypeCheckResult GetCatalogType(string path, out Version version);

            #endregion


            #region Miscellaneous
            /// <summary>
            /// Creates the index object.
            /// </summary>
            /// <param name="mainIndex">The main index of the object to create.</param>
            /// <param name="subIndex">The subindex of the object to create.</param>
            IIndexObject CreateIndexObject(int mainIndex, byte subIndex);

            /// <summary>
            /// Reads the additional data.
            /// </summary>
            /// <param name="path">The complete path to the project, catalog or node additional data file.</param>
            /// <returns>The document which holds the additional data.</returns>
            XmlDocument ReadAdditionalData(string path);

            #endregion
        }
        /// <summary>
        /// Defines the functionality of the catalog.
        /// </summary>
        /// <remarks>
        /// When a catalog object is created, it will use the last folder stored in the Windows registry, if any, otherwise, it will
        /// default to to applications base-folder. Once the <see cref="CoreCatalogBasefolder"/> property has been set, it will be stored in the registry
        /// for future creations of server objects. In the same manner, if the last database used during program execution is retrieved
        /// from the registry on object creation, the server object will open the database in read-only mode by default.
        /// </remarks>
        public interface ICatalogServer : IDisposable
        {
            /// <summary>
            /// Called when the catalog-base folder changes. The core catalog folder will be created if it does not already exist upon change.
            /// </summary>
            /// <remarks>The base folder must be set/changed before the <see cref="ICatalogServer.CoreCatalogBasefolderChanged"/> event is triggered.</remarks>
            event EventHandler CoreCatalogBasefolderChanged;
            /// <summary>
            /// Called when the catalog-base folder changes. The user catalog folder will be created if it does not already exist upon change.
            /// </summary>
            /// <remarks>The base folder must be set/changed before the <see cref="ICatalogServer.UserCatalogBasefolderChanged"/> event is triggered.</remarks>
            event EventHandler UserCatalogBasefolderChanged;
            /// <summary>
            /// Occurs when a complete catalog is added by using the AddDevice method providing progressChangeEvent information.
            /// </summary>
            event EventHandler<ProgressEventArgs> AddDeviceProgress;
            /// <summary>
            /// Occurs when references changes.
            /// </summary>
            event ListChangedEventHandler ReferencesChanged;
            /// <summary>
            /// Occurs when <see cref="ICatalogServer.IsActive"/> changes.
            /// </summary>
            event EventHandler IsActiveChanged;

            /// <summary>
            /// Gets the device references.
            /// </summary>
            IBindingList References { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is a Powerlink Catalog or a CanOpen Catalog.
            /// </summary>
            bool IsPowerlink { get; }
            /// <summary>
            /// Gets a value indicating if this catalog server is in read-only mode.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is in read only mode; otherwise, <c>false</c>.
            /// </value>
            bool IsReadOnly { get; }
            /// <summary>
            /// Gets or sets a value indicating whether this catalog server is in Active mode.
            /// </summary>
            /// <value>
            ///   <c>true</c> if this instance is in active mode; otherwise, <c>false</c> meaning exclusive usage.
            /// </value>
            /// <remarks>
            /// <b>Exclusive usage</b> means, that there is a flag set in either access creditial flag in file system
            /// or a excusive flag in the config file. A project server normaly starts up in <b>inactive mode</b>.
            /// Only one catalog server instance at time can be set to active.
            /// </remarks>
            bool IsActive { get; set; }

            /// <summary>
            /// Gets or sets the core catalog-base folder.
            /// </summary>
            /// <exception cref="System.ArgumentNullException"></exception>
            /// <exception cref="System.ArgumentException"></exception>
            /// <remarks>Is is prohibited to set a null or empty string as catalog-base folder. The setter chekcs the defined folder to exists.
            /// If not the folder will be created. if this fails a ArgumentExeption is be thrown.</remarks>
            String CoreCatalogBasefolder { get; set; }

            /// <summary>
            /// Gets or sets the user catalog-base folder.
            /// </summary>
            /// <exception cref="System.ArgumentNullException"></exception>
            /// <exception cref="System.ArgumentException"></exception>
            /// <remarks>Is is prohibited to set a null or empty string as catalog-base folder. The setter chekcs the defined folder to exists.
            /// If not the folder will be created. if this fails a ArgumentExeption is be thrown.</remarks>
            String UserCatalogBasefolder { get; set; }

            /// <summary>
            /// Imports a device into the catalog and adds a new device to the core/user catalog with the given unique 
            /// device catalog key. If the key already exists in the catalog, the new device replaces the existing one.
            /// </summary>
            /// <param name="eDSorEDMFileNamePath">The eDS or eDM file name path.</param>
            /// <param name="deviceCatalogKey">The device catalog key.</param>
            /// <param name="catalog">The catalog in which the device should be added.</param>
            /// <param name="errors">Returns a list of errors if an error occurs while adding the device. This includes
            /// also warnings which will not cause the catalog server to throw an exception.</param>
            /// <returns>The imported device as catalog reference.</returns>
            /// <remarks>An exception will be thrown if the provided <paramref name="catalog"/> is protected agains changes.
            /// when adding a reference to the CatalogKind <b>Both</b>, the reference will be added to th <b>User</b> Catalog</remarks>
            /// <exception cref="System.IO.InvalidDataException">Will be thrown if the catalog file is corrupt.</exception>
            /// <exception cref="System.IO.FileNotFoundException">Will be thrown if the catalog file can not be found.</exception>
            /// <exception cref="System.InvalidOperationException">Will be thrown if the server is not in <b>active mode</b>.</exception>
            /// <exception cref="System.NotSupportedException">Will be thrown if catalog parameter is CatalogKind.Both.</exception>
            /// <exception cref="CatalogException">Will be thrown if a device already exists in the catalog.</exception>
            IImportedDevice AddDevice(string eDSorEDMFileNamePath, string deviceCatalogKey, CatalogKind catalog, out IErrorList errors);

            /// <summary>
            /// Gets the Reference entry identified by deviceCatalogKey. If the reference does not exist,
            /// this method will return null.
            /// </summary>
            /// <param name="deviceCatalogKey">The device catalog key.</param>
            IImportedDevice GetReference(string deviceCatalogKey);

            /// <summary>
            /// Removes an item from the catalog.
            /// </summary>
            /// <param name="deviceCatalogKey">The device catalog key.</param>
            /// <remarks>No exception is thrown if the device catalog key does not exist</remarks>
            /// <exception cref="System.InvalidOperationException">Will be thrown if the server is not in <b>active mode</b>.</exception>
            void DeleteReference(string deviceCatalogKey);

            /// <summary>
            /// Creates a copy of a device reference.
            /// </summary>
            /// <param name="deviceCatalogKey">The device catalog key.</param>
            /// <param name="newDeviceCatalogKey">The new device catalog key.</param>
            /// <exception cref="System.ArgumentNullException">Will be thrown if the newDeviceCatalogKey parameter is null or empty). or if the device catalog key parameter does not exists.
            /// </exception>
            /// <exception cref="System.InvalidOperationException">Will be thrown if the server is not in <b>active mode</b>.</exception>
            /// <exception cref="CatalogException">Will be thrown if another reference with the same catalog key already exists.</exception>
            IImportedDevice CloneReference(string deviceCatalogKey, string newDeviceCatalogKey);

            /// <summary>
            /// Saves the device catalog to the server xml files.
            /// </summary>
            /// <param name="catalog">The catalog to be saved.</param>
            /// <param name="doConsolidate">True, if the catalog should be consolidated, otherwise false.</param>
            /// <remarks>An exception will be thrown if the provided <paramref name="catalog"/> is protected agains changes.
            /// when saving to the CatalogKind <b>Both</b> the references are consolidated and saved to the <b>User</b> Catalog.</remarks>
            /// <exception cref="System.InvalidOperationException">Will be thrown if the server is not in <b>active mode</b>.</exception>
            /// <exception cref="System.NotSupportedException">Will be thrown if catalog parameter is CatalogKind.Both and the doConsolidate parameter is false.</exception>
            void Save(CatalogKind catalog, bool doConsolidate);
        }

        /// <summary>
        /// Defines the core functionality of a device reference.
        /// </summary>
        public interface IImportedDevice
        {
            /// <summary>
            /// Called when the device-catalog key changes.
            /// </summary>
            event EventHandler DeviceCatalogKeyChanged;

            /// <summary>
            /// Occurs when a imported device is added by using the AddDevice method providing progressChangeEvent information.
            /// </summary>
            event EventHandler<ProgressEventArgs> ObjectListProgress;

            /// <summary>
            /// Gets the EDS file information.
            /// </summary>
            /// <value>The EDS file information.</value>
            IFileInfoEDS EDSFileInfo { get; }

            /// <summary>
            /// Gets the EDS device information.
            /// </summary>
            /// <value>The EDS device information.</value>
            IDeviceInfoEDS EDSDeviceInfo { get; }

            /// <summary>
            /// Gets the manifestedObjects.
            /// </summary>
            IImportedDeviceObjectCollection ParameterObjects { get; }

            /// <summary>
            /// Gets the mappable objects.
            /// </summary>
            IImportedDeviceObjectCollection MappableObjects { get; }

            /// <summary>
            /// Gets the PDOs.
            /// </summary>
            IImportedDevicePdoCollection PDOs { get; }

            /// <summary>
            /// Gets or sets the unique device catalog key.
            /// </summary>
            /// <exception cref="CatalogException">Will be thrown if the provided key already exists in the catalog.</exception>
            /// <remarks>
            /// <para>This is mandatory for generation of static type definition files. The DevCatalogKey('s) (not VendorID, not DeviceTypeID and not ProductID) 
            /// are needed in the MN's configuration to identify the slave device. So make sure that there is a valid and unique DevCatalogKey assigned 
            /// to each Device in your Catalog.</para>
            /// <para>You can change the DevCatalogKey for an existing device in your catalog by selecting it in the catalog and choosing Rename from the 
            /// right pane context menu. The new DevCatalogKey has to be unique (e.g. KEY_02, KEY_01, ODVA20, WAGO-8024).</para>
            /// <para>Changing a device´s catalog key will <b>not</b> affect node configurations that do already exist in your project. 
            /// You will have to change the DevCatalogKey for existing nodes in the project individually.</para>
            /// </remarks>
            string DeviceCatalogKey { get; set; }

            /// <summary>
            /// Gets a value indicating whether IImportedDevice is in the active catalog (Catalog_Server Access Credentials).
            /// </summary>
            bool IsActive { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
            bool IsPowerlink { get; }

            /// <summary>
            /// Deletes theReference.
            /// </summary>
	        void Delete();

            /// <summary>
            /// Gets a value indicating whether IReference is a access credential Core Catalog Reference.
            /// </summary>
            bool IsCoreReference { get; }
        }
        /// <summary>
        /// Specifies if the catalog is representing a CANOpen- or an Ethernet Powerlink catalog-repertoire.
        /// </summary>
        public enum CatalogKind
        {
            /// <summary>
            /// The representing catalog server object will manipulate only the core catalog.
            /// </summary>
            Core = 1,
            /// <summary>
            /// The representing catalog server object will manipulate only the user catalog.
            /// </summary>
            User = 2,
            /// <summary>
            /// The representing catalog server object will manipulate both user and core catalogs.
            /// </summary>
            Both = 3
        }

        /// <summary>
        /// Defines a collection of the Imported Device objects.
        /// </summary>
        public interface IImportedDeviceObjectCollection : System.Collections.Generic.ICollection<IImportedDeviceObjectInfo>, System.Collections.Generic.IList<IImportedDeviceObjectInfo>
        {
            /// <summary>
            /// Gets a bolean value indicates if the Device Catalog contains a certain object or not.
            /// </summary>
            bool ContainsObject(Int32 mainIndex, Byte subIndex);

            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
            bool IsPowerlink { get; }

            /// <summary>
            /// Gets the Object Info instance from the specified object index.
            /// </summary>
            IImportedDeviceObjectInfo this[IIndexObject objectIndex] { get; }

            /// <summary>
            /// Gets the Object Info instance from the specified main index and sub index.
            /// </summary>
            IImportedDeviceObjectInfo this[Int32 mainIndex, Byte subIndex] { get; }
        }

        /// <summary>
        /// Defines the functionality of an object which is defined in the EDS file of a NMT S Module.
        /// </summary>
        public interface IImportedDeviceObjectInfo
        {
            /// <summary>
            /// Called when the denotation changes in the imported data-object instance.
            /// </summary>
            event EventHandler DenotationChanged;

            /// <summary>
            /// Gets the object access type declared in the EDS file.
            /// </summary>
            long AccessType { get; }

            /// <summary>
            /// Gets the datatype declared in the EDS file.
            /// </summary>
            long DataType { get; }

            /// <summary>
            /// Gets the default value. Declared in the EDS file.
            /// </summary>
            string DefaultValue { get; }

            /// <summary>
            /// Gets or sets the denotation. When the SubIndex equals 0 the denotation can not be set!
            /// </summary>
            string Denotation { get; set; }

            /// <summary>
            /// Gets the object high limit. Decalred in the EDS file.
            /// </summary>
            string HighLimit { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is for powerlink or canopen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is for powerlink; otherwise, <c>false</c>.
            /// </value>
            bool IsPowerlink { get; }

            /// <summary>
            /// Gets the object low limit. Declared in the EDS file.
            /// </summary>
            string LowLimit { get; }

            /// <summary>
            /// Gets the main index.
            /// </summary>
            int MainIndex { get; }

            /// <summary>
            /// Gets the type of object. Declared in the EDS file.
            /// </summary>
            long ObjectFlags { get; }

            /// <summary>
            /// Gets the type of the object. Declared in the EDS file.
            /// </summary>
            long ObjectType { get; }

            /// <summary>
            /// Gets the name of the parameter. Declared in the EDS file.
            /// </summary>
            string ParameterName { get; }

            /// <summary>
            /// Gets the preset value. Declared in the EDS file.
            /// </summary>
            string ParameterValue { get; }

            /// <summary>
            /// Gets a value to whether this instance is rx-mappable or not.
            /// </summary>
            bool RxMappable { get; }

            /// <summary>
            /// Gets the sub index.
            /// </summary>
            byte SubIndex { get; }

            /// <summary>
            /// Gets a value to whether this instance is tx-mappable or not.
            /// </summary>
            bool TxMappable { get; }
        }

        /// <summary>
        /// Defines the Pdo information of an imported device declared in EDS file.
        /// </summary>
        public interface IImportedDevicePdoCollection : System.Collections.Generic.ICollection<IImportedDevicePdoInfo>, System.Collections.Generic.IList<IImportedDevicePdoInfo>
        {
            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
            bool IsPowerlink { get; }
        }

        /// <summary>
        /// Defines the Pdo information of an imported device declared in EDS file.
        /// </summary>
        public interface IImportedDevicePdoInfo
        {
            /// <summary>
            /// Gets the information for a CANOpen PDO definiton.
            /// </summary>
            /// <value>The can open pdo info.</value>
            /// <exception cref="System.InvalidOperationException">Will be raised when the pdo belongs to powerlink.</exception>
            IImportedDevicePdoInfoCanOpen CanOpen { get; }

            /// <summary>
            /// Gets the information for a POWERLINK PDO definiton.
            /// </summary>
            /// <value>The powerlink pdo info.</value>
            /// <exception cref="System.InvalidOperationException">Will be raised when the pdo belongs to canopen.</exception>
            IImportedDevicePdoInfoPowerlink Powerlink { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
            bool IsPowerlink { get; }
        }
        
        /// <summary>
        /// Defines the PDO Information for a CANOpen module.
        /// </summary>
        public interface IImportedDevicePdoInfoCanOpen
        {
            /// <summary>
            /// Gets the inhibit time as defined in CanOpen module EDS file.
            /// </summary>
            int InhibitTime { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is enabled or disabled.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is enabled; otherwise, <c>false</c>.
            /// </value>
            bool IsEnabled { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is an input or an output.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is an input; otherwise, <c>false</c> (it is then an output).
            /// </value>
            bool IsInNotOut { get; }

            /// <summary>
            /// Gets the PDO mapping as defined in CanOpen module EDS file.
            /// </summary>
            IIndexObject[] Mapping { get; }

            /// <summary>
            /// Gets the PDO number (index of PDO as defined in CanOpen module EDS file).
            /// </summary>
            int PDOno { get; }

            /// <summary>
            /// Gets the PDOs transmission type as defined in CanOpen module EDS file.
            /// </summary>
            int PDOTransmissionType { get; }
        }
        
        /// <summary>
        /// Defines the PDO Information for a Powerlink module.
        /// </summary>
        public interface IImportedDevicePdoInfoPowerlink
        {
            /// <summary>
            /// Gets a value indicating whether this PDO is 'Disabled' or 'Enabled'.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if transmission type is enabled; otherwise, <c>false</c>.
            /// </value>
            bool IsEnabled { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is an input or an output.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is an input; otherwise, <c>false</c> (it is then an output).
            /// </value>
            bool IsInNotOut { get; }

            /// <summary>
            /// Gets the mapping version defined by the POWERLINK Specification V1.0.6.
            /// </summary>
            /// <value>The mapping version.</value>
            int MappingVersion { get; }

            /// <summary>
            /// Gets the ID of the module the Pdo belongs to.
            /// </summary>
            int NodeID { get; }

            /// <summary>
	        /// Gets the pdo no.
	        /// </summary>
	        /// <value>The pdo no.</value>
	        int PDOno { get; }
        }

        /// <summary>
        /// Defines the inbound object which defines the MainIndex and SubIndex of a PDO Mapping Entry.
        /// </summary>
        public interface IIndexObject
        {
            /// <summary>
            /// Gets the main index.
            /// </summary>
            int MainIndex { get; }

            /// <summary>
            /// Gets the sub index.
            /// </summary>
            byte SubIndex { get; }
        }

        /// <summary>
        /// Defines a mapped object of a Powerlink PDO.
        /// </summary>
        public interface IMappedObjectPowerlink
        {
            /// <summary>
            /// Gets the length of the mapped object in bits.
            /// </summary>
            int BitLength { get; }

            /// <summary>
            /// Gets the offset of the mapped object in bits.
            /// </summary>
            int BitOffset { get; }

            /// <summary>
            /// Gets the main index.
            /// </summary>
            int MainIndex { get; }

            /// <summary>
            /// Gets the sub index.
            /// </summary>
            byte SubIndex { get; }
        }

        /// <summary>
        /// Defines the functionality of a device info.
        /// </summary>
        public interface IDeviceInfoEDS
        {
            /// <summary>
            /// Gets the powerlink or CANOpen specific EDS Device Information.
            /// </summary>
            IDeviceInfoEDSCanOpen CanOpen { get; }
            
            /// <summary>
            /// Gets the powerlink or CANOpen specific EDS Device Information.
            /// </summary>
            IDeviceInfoEDSPowerlink Powerlink { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
	        bool IsPowerlink { get; }
        }

        /// <summary>
        /// Specifies the CANOpen specific part of DeviceInformation
        /// </summary>
        public interface IDeviceInfoEDSCanOpen
        {
            /// <summary>
            /// Baudrates 10KBaud are supported by CANOpen device.
            /// </summary>
            bool Baudrate_10 { get; }

            /// <summary>
            /// Baudrates 100KBaud are supported by CANOpen device.
            /// </summary>
            bool Baudrate_100 { get; }

            /// <summary>
            /// Baudrates 1000KBaud are supported by CANOpen device.
            /// </summary>
            bool Baudrate_1000 { get; }

            /// <summary>
            /// Baudrates 125KBaud are supported by CANOpen device.
            /// </summary>
            bool Baudrate_125 { get; }

            /// <summary>
            /// Baudrates 20KBaud are supported by CANOpen device.
            /// </summary>
            bool Baudrate_20 { get; }

            /// <summary>
            /// Baudrates 250KBaud are supported by CANOpen device.
            /// </summary>
            bool Baudrate_250 { get; }

            /// <summary>
            /// Baudrates 50KBaud are supported by CANOpen device.
            /// </summary>
            bool Baudrate_50 { get; }

            /// <summary>
            /// Baudrates 500KBaud are supported by CANOpen device.
            /// </summary>
            bool Baudrate_500 { get; }

            /// <summary>
            /// Baudrates 800KBaud are supported by CANOpen device.
            /// </summary>
            bool Baudrate_800 { get; }

            /// <summary>
            /// Dummy Switch Dummy_0001 is supported by CANOpen device.
            /// </summary>
            bool Dummy0001 { get; }

            /// <summary>
            /// Dummy Switch Dummy_0002 is supported by CANOpen device.
            /// </summary>
            bool Dummy0002 { get; }

            /// <summary>
            /// Dummy Switch Dummy_0003 is supported by CANOpen device.
            /// </summary>
            bool Dummy0003 { get; }
            
            /// <summary>
            /// Dummy Switch Dummy_0004 is supported by CANOpen device.
            /// </summary>
            bool Dummy0004 { get; }

            /// <summary>
            /// Dummy Switch Dummy_0005 is supported by CANOpen device.
            /// </summary>
            bool Dummy0005 { get; }

            /// <summary>
            /// Dummy Switch Dummy_0006 is supported by CANOpen device.
            /// </summary>
            bool Dummy0006 { get; }
            
            /// <summary>
            /// Dummy Switch Dummy_0007 is supported by CANOpen device.
            /// </summary>
            bool Dummy0007 { get; }

            /// <summary>
            /// Gets the number of variable sized dynamically sized process channels supported by device (not boot-time enumerable).
            /// </summary>
            long DynamicChannelsSupported { get;  }

            /// <summary>
            /// Granularity, Number of bits of process image  which are NIL padding
            /// </summary>
            Int32 Granularity { get; }

            /// <summary>
            /// device supports Group Messaging ? "0" no; "1" yes
            /// </summary>
            bool GroupMessaging { get; }

            /// <summary>
            /// device supports Layer Setting Services (LSS) and  LSS slave protocols ? "0" no; "1" yes
            /// </summary>
            bool LSSSupported { get; }

            /// <summary>
            /// Gets the number of rx PD os.
            /// </summary>
            Int32 NrOfRxPDO { get;  }

            /// <summary>
            /// Gets the number of tx PD os.
            /// </summary>
            Int32 NrOfTxPDO { get; }

            /// <summary>
            /// CANOpen device’s order code as defined by manufacturer
            /// </summary>
            string OrderCode { get; }

            /// <summary>
            /// CANOpen device’s reference/ model name  as defined by manufacturer
            /// </summary>
            string ProductName { get; }

            /// <summary>
            /// CANOpen device’s product number  as defined by manufacturer
            /// </summary>
            long ProductNumber { get; }

            /// <summary>
            /// CANOpen device’s revision number  as defined by manufacturer
            /// </summary>
            long RevisonNumber { get; }

            /// <summary>
            /// device’s vendor name as defined by manufacturer
            /// </summary>
            string VendorName { get; }

            /// <summary>
            /// CANOpen device’s vendor number as defined by CiA
            /// </summary><remarks>The VendorNumber ist not the GS1 Company Prefix.</remarks>
            long VendorNumber { get; }
        }

        /// <summary>
        /// Specifies the EPL specific part of DeviceInformation
        /// </summary>
        public interface IDeviceInfoEDSPowerlink
        {
            /// <summary>
            /// device supports PowerlinkMultiplex ? "0" no; "1" yes
            /// </summary>
            bool DllFeatureMultiplex { get; }

            /// <summary>
            /// Granularity, Number of bits of data bytes in isochronous frame  which are padding
            /// </summary>
            Int32 Granularity { get; }

            /// <summary>
            /// Gets the number of rx PD os.
            /// </summary>
            Int32 NrOfRxPDO { get; }

            /// <summary>
            /// Gets the number of tx PD os.
            /// </summary>
            Int32 NrOfTxPDO { get; }

            /// <summary>
            /// Powerlink device’s order code as defined by manufacturer
            /// </summary>
            string OrderCode { get; }

            /// <summary>
            /// Powerlink device’s reference/ model name  as defined by manufacturer
            /// </summary>
            string ProductName { get; }

            /// <summary>
            /// Powerlink device’s product number  as defined by manufacturer
            /// </summary>
            long ProductNumber { get; }

            /// <summary>
            /// device’s vendor name as defined by manufacturer
            /// </summary>
            string VendorName { get; }

            /// <summary>
            /// Powerlink device’s vendor number as defined by EPSG
            /// </summary><remarks>The VendorNumber ist not the GS1 Company Prefix.</remarks>
            long VendorNumber { get; }

            /// <summary>
            /// Gets the number of variable sized dynamically sized process channels supported by device (not boot-time enumerable).
            /// </summary>
            long DynamicChannelsSupported { get; }
        }

        /// <summary>
        /// Defines the Bootup Policy specific Device information for powerlink and canopen.
        /// </summary>
        public interface IDeviceInfoBootUpPolicy
        {
            /// <summary>
            /// Occurs when <see cref="ExpectedDevicetype"/> changes.
            /// </summary>
            event EventHandler ExpectedDevicetypeChanged;
            /// <summary>
            /// Occurs when <see cref="ExpectedProduct"/> changes.
            /// </summary>
            event EventHandler ExpectedProductChanged;
            /// <summary>
            /// Occurs when <see cref="ExpectedRevision"/> changes.
            /// </summary>
            event EventHandler ExpectedRevisionChanged;
            /// <summary>
            /// Occurs when <see cref="ExpectedVendor"/> changes.
            /// </summary>
            event EventHandler ExpectedVendorChanged;
            /// <summary>
            /// Occurs when <see cref="Restore"/> changes.
            /// </summary>
            event EventHandler RestoreChanged;

            /// <summary>
            /// Gets and Sets the expected Devicetype
            /// </summary>
            /// <remarks>The identification object ExpectedDevicetype must always be checked (compared to the device’s actual Device type). 
            /// When the value is zero, no checking of the device–s actual Device type is done.</remarks>
            long ExpectedDevicetype { get; set; }

            /// <summary>
            /// Gets and Sets the expected Product Code (GS1).
            /// </summary>
            /// <remarks>The identification object ExpectedProduct must always be checked (compared to the device’s actual Product code). 
            /// When the value is zero, no checking of the device–s actual Product code is done.</remarks>
            long ExpectedProduct { get; set; }

            /// <summary>
            /// Gets and Sets the expected Revision Number (EPSG/CiA).
            /// </summary>
            /// <remarks>The identification object ExpectedRevision must always be checked (compared to the device’s actual Revision number).
            /// When the value is zero, no checking of the device–s actual Revision number is done.</remarks>
            long ExpectedRevision { get; set; }

            /// <summary>
            /// Gets and Sets the expected Vendor-Id (GS1, 'not Company prefix').
            /// </summary>
            /// <remarks>The identification object ExpectedVendor must always be checked (compared to the device’s actual Vendor-Id).
            /// When the value is zero, no checking of the device–s actual Vendor-Id is done.</remarks>
            long ExpectedVendor { get; set; }

            /// <summary>
            /// Gets a value indicating whether this instance is for Powerlink Slave-Modules or canopen.
            /// </summary>
            bool IsPowerlink { get; }

            /// <summary>
            /// Gets or sets the restore mode.
            /// </summary>
            BootupPolicyRestoreMode Restore { get; set; }
        }

        /// <summary>
        /// Defines the General specific Device information for powerlink and canopen.
        /// </summary>
        public interface IDeviceInfoGeneral
        {
            /// <summary>
            /// Occurs when the <see cref="IsMandatoryNotOptional"/> property changes.
            /// </summary>
            event EventHandler IsMandatoryNotOptionalChanged;

            /// <summary>
            /// Gets or sets a value indicating whether this instance is a mandatory slave module or not.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is mandatory; otherwise, <c>false</c>.
            /// </value>
            bool IsMandatoryNotOptional { get; set; }

            /// <summary>
            /// Gets a value indicating whether this instance is for Powerlink Slave-Modules or canopen.
            /// </summary>
	        bool IsPowerlink { get; }
        }

        /// <summary>
        /// Defines the Heartbeat specific Device information for powerlink and canopen.
        /// </summary>
        public interface IDeviceInfoHeartbeat
        {
            /// <summary>
            /// Occurs when the<see cref="IDeviceInfoHeartbeat.ConsumerTime"/> property changes. 
            /// </summary>
            event EventHandler ConsumerTimeChanged;

            /// <summary>
            /// Occurs when the<see cref="IDeviceInfoHeartbeat.ProducerTime"/> property changes.
            /// </summary>
            event EventHandler ProducerTimeChanged;

            /// <summary>
            /// Gets the maximum value for  the <see cref="IDeviceInfoHeartbeat.ConsumerTime"/> property array. - HB_C_LIST_LENGTH
            /// </summary>
            /// <value>The DDLCCHBCONSUMERLISTLENGTH value of 
            /// DDL_COM_HeartbeatConsumerListLength</value>
            Int32 HB_CONSUMER_LIST_LENGTH { get; }


            /// <summary>
            /// Gets and Sets the Consumer Heartbeat Time in [ms]. 
            /// Value = 0 : consumer not active value > 0 : Range 
            /// </summary>
            /// <value>The consumer heartbeat time.</value>
            long[] ConsumerTime { get; set; }

            /// <summary>
            /// Gets a value indicating whether this instance is for Powerlink Hub-Modules or canopen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
	        bool IsPowerlink { get; }

            /// <summary>
            /// Gets or sets the time-delay between the last emitted heartbeat and the next heartbeat. The producer sends the value
            /// within its HEARTBEAT. Value = 0 : producer not active; Range 
            /// </summary>
            long ProducerTime { get; set; }
        }

        /// <summary>
        /// Defines the NodeGuarding specific Device information for powerlink and canopen.
        /// </summary>
        public interface IDeviceInfoNodeGuarding
        {
            /// <summary>
            /// Occurs when <see cref="GuardingTime"/> changes.
            /// </summary>
            event EventHandler GuardingTimeChanged;
            /// <summary>
            /// Occurs when <see cref="LifeTimeFactor"/> changes.
            /// </summary>
            event EventHandler LifeTimeFactorChanged;

            /// <summary>
            /// Gets or sets the guarding time.
            /// </summary>
            long GuardingTime { get; set; }
	        /// <summary>
	        /// Gets a value indicating whether this instance is for Powerlink Hub-Modules or canopen.
	        /// </summary>
	        /// <value>
	        /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
	        /// </value>
	        bool IsPowerlink { get; }

	        /// <summary>
            /// Gets or sets the life time factor.
            /// </summary>
            long LifeTimeFactor { get; set; }
        }


        /// <summary>
        /// Specifies an interface of the Slave Assignment specific part of DeviceInformation
        /// </summary>
        public interface IDeviceInfoSlaveAssignmentLB
        {
            /// <summary>
            /// Gets or sets the do software update bit6.
            /// </summary>
            /// <value>The do SW update bit6.</value>
            bool DoSoftwareUpdateBit6 { get; set; }

            /// <summary>
            /// This event is called when DoSoftwareUpdateBit6 property changes
            /// </summary>
            event EventHandler DoSoftwareUpdateBit6Changed;

            /// <summary>
            /// Gets or sets the do version check bit5.
            /// </summary>
            /// <value>The do version check bit5.</value>
            bool DoVersionCheckBit5 { get; set; }

            /// <summary>
            /// This event is called when DoVersionCheckBit5 property changes
            /// </summary>
            event EventHandler DoVersionCheckBit5Changed;

            /// <summary>
            /// Gets a value indicating whether this instance is for Powerlink Slave-Modules or canopen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
	        bool IsPowerlink { get; }

            /// <summary>
            /// Gets or sets a value indicating whether this instance is a slave or not.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is slave; otherwise, <c>false</c>.
            /// </value>
            bool IsSlaveBit0 { get; set; }

            /// <summary>
            /// This event is called when IsSlaveBit0 property changes
            /// </summary>
            event EventHandler IsSlaveBit0Changed;

            /// <summary>
            /// Gets or sets a value indicating whether this instance is state critical node or not.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is state critical node; otherwise, <c>false</c>.
            /// </value>
            bool IsStateCriticalNodeBit4 { get; set; }

            /// <summary>
            /// This event is called when IsStateCriticalNodeBit4 property changes
            /// </summary>
            event EventHandler IsStateCriticalNodeBit4Changed;

            /// <summary>
            /// Gets or sets a value indicating whether this instance is on error restart bit2 or not.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is on error restart; otherwise, <c>false</c>.
            /// </value>
            bool OnErrorRestartBit2 { get; set; }

            /// <summary>
            /// This event is called when OnErrorRestartBit2 property changes
            /// </summary>
            event EventHandler OnErrorRestartBit2Changed;

            /// <summary>
            /// Gets or sets a value indicating whether this instance is reserved bit1 or not.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is reserved bit1; otherwise, <c>false</c>.
            /// </value>
            bool ReservedBit1 { get; set; }

            /// <summary>
            /// This event is called when ReservedBit1 property changes
            /// </summary>
            event EventHandler ReservedBit1Changed;

            /// <summary>
            /// Gets or sets a value indicating whether this instance is reserved bit7 or not.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is reserved bit7; otherwise, <c>false</c>.
            /// </value>
            bool ReservedBit7 { get; set; }

            /// <summary>
            /// This event is called when ReservedBit7 property changes
            /// </summary>
            event EventHandler ReservedBit7Changed;
        }


        /// <summary>
        /// Specifies an interface of the Slave Assignment specific part of DeviceInformation
        /// </summary>
        public interface IDeviceInfoSlaveAssignmentLMB
        {
            /// <summary>
            /// Gets or sets a value indicating whether this instance is async only bit8 or not.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is async only bit8; otherwise, <c>false</c>.
            /// </value>
            bool IsAsyncOnlyBit8 { get; set; }

            /// <summary>
            /// This event is called when IsAsyncOnlyBit8 property changes
            /// </summary>
            event EventHandler IsAsyncOnlyBit8Changed;

            /// <summary>
            /// Gets or sets a value indicating whether this instance is multiplexed bit9 or not.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is multiplexed bit9; otherwise, <c>false</c>.
            /// </value>
            bool IsMultiplexedBit9 { get; set; }

            /// <summary>
            /// This event is called when IsMultiplexedBit9 property changes
            /// </summary>
            event EventHandler IsMultiplexedBit9Changed;

            /// <summary>
            /// Gets a value indicating whether this instance is for Powerlink Slave-Modules or canopen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
	        bool IsPowerlink { get; }

            /// <summary>
            /// Gets or sets a value indicating whether this instance is PRes chaining bit14 or not.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is PRes chaining bit14; otherwise, <c>false</c>.
            /// </value>
            bool IsPResChainingBit14 { get; set; }

            /// <summary>
            /// This event is called when IsPResChainingBit14 property changes
            /// </summary>
            event EventHandler IsPResChainingBit14Changed;

            /// <summary>
            /// Gets or sets a value indicating whether this instance is router type1 bit10 or not.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is router type1 bit10; otherwise, <c>false</c>.
            /// </value>
            bool IsRouterType1Bit10 { get; set; }

            /// <summary>
            /// This event is called when IsRouterType1Bit10 property changes
            /// </summary>
            event EventHandler IsRouterType1Bit10Changed;

            /// <summary>
            /// Gets or sets a value indicating whether this instance is router type2 bit11 or not.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is router type2 bit11; otherwise, <c>false</c>.
            /// </value>
            bool IsRouterType2Bit11 { get; set; }

            /// <summary>
            /// This event is called when IsRouterType2Bit11 property changes
            /// </summary>
            event EventHandler IsRouterType2Bit11Changed;

            /// <summary>
            /// Gets or sets a value indicating whether [mn transmits PRes bit12].
            /// </summary>
            /// <value>
            /// 	<c>true</c> if [mn transmits PRes bit12]; otherwise, <c>false</c>.
            /// </value>
            bool MnTransmitsPResBit12 { get; set; }

            /// <summary>
            /// This event is called when MnTransmitsPResBit12 property changes
            /// </summary>
            event EventHandler MnTransmitsPResBit12Changed;

            /// <summary>
            /// Gets or sets a value indicating whether [multiple ASend bit13].
            /// </summary>
            /// <value><c>true</c> if [multiple ASend bit13]; otherwise, <c>false</c>.</value>
            bool MultipleASndBit13 { get; set; }

            /// <summary>
            /// This event is called when MultipleASndBit13 property changes
            /// </summary>
            event EventHandler MultipleASndBit13Changed;
        }


        /// <summary>
        /// Defines the General specific Device information for powerlink and canopen.
        /// </summary>
        public interface IDeviceInfoSync
        {
            /// <summary>
            /// Gets the powerlink or canopen specific EDS Device Information.
            /// </summary>
            IDeviceInfoSyncCanOpen CanOpen { get; }

            /// <summary>
            /// Gets the powerlink or canopen specific EDS Device Information.
            /// </summary>
            IDeviceInfoSyncPowerlink Powerlink { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
	        bool IsPowerlink { get; }
        }

        /// <summary>
        /// Defines the CanOpen specific Sync Information.
        /// </summary>
        public interface IDeviceInfoSyncCanOpen
        {
            /// <summary>
            /// Gets or sets the sync period.
            /// </summary>
            /// <value>The sync period.</value>
            long SyncPeriod { get; set; }

            /// <summary>
            /// Occurs when [sync period changed].
            /// </summary>
            event EventHandler SyncPeriodChanged;

            /// <summary>
            /// Gets or sets the length of the sync window.
            /// </summary>
            /// <value>The length of the sync window.</value>
            long SyncWindowLength { get; set; }

            /// <summary>
            /// Occurs when [sync window length changed].
            /// </summary>
            event EventHandler SyncWindowLengthChanged;
        }

        /// <summary>
        /// Defines the Powerlink specific Sync Information.
        /// </summary>
        public interface IDeviceInfoSyncPowerlink
        {
            /// <summary>
            /// Gets or sets the sync period.
            /// </summary>
            /// <value>The sync period.</value>
            long SyncPeriod { get; set; }

            /// <summary>
            /// Occurs when [sync period changed].
            /// </summary>
            event EventHandler SyncPeriodChanged;

            /// <summary>
            /// Gets or sets the network delay.
            /// </summary>
            /// <value>The network delay.</value>
            long NetworkDelay { get; set; }

            /// <summary>
            /// Occurs when [network delay changed].
            /// </summary>
            event EventHandler NetworkDelayChanged;
        }

        /// <summary>
        /// Defines a list of errors and warnings.
        /// </summary>
        public interface IErrorList : IDisposable
        {
            /// <summary>
            /// Gets the number of entries.
            /// </summary>
            int Count { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
            bool IsPowerlink { get; }

            /// <summary>
            /// Gets the message text of an error code.
            /// </summary>
            /// <param name="errorCode">The error code.</param>
            string ErrorToMessage(int errorCode);

            /// <summary>
            /// Gets the next entry of the list.
            /// </summary>
            /// <param name="number">The number of the entry.</param>
            /// <param name="errorCode">The error code.</param>
            /// <param name="errorContext">The context of the error.</param>
            void Next(ref int number, out int errorCode, out ErrorContext errorContext);

            /// <summary>
            /// Resets the enumeration of the list.
            /// </summary>
            void Reset();

            /// <summary>
            /// Gets a value indicating whether the list holds errors.
            /// </summary>
            bool HasErrors { get; }
        }

        /// <summary>
        /// Specifies the information about the eDS or eDM file.
        /// </summary>
        public interface IFileInfoEDS
        {
            /// <summary>
            /// Gets the file name: The eDS file name.
            /// </summary>
            string FileName { get; }

            /// <summary>
            /// Gets the device catalog key. Unique identifies each device in device catalog. 
            /// Key can be chosen freely by user. If not stated in EDS file, set to concatenation of 
            /// strings VendorNumber."_"ProductNumber.
            /// The DevCatalogKey('s) (not VendorID, not DeviceTypeID and not ProductID) are needed in the MN¡s configuration to identify the slave device.
            /// You can change the DevCatalogKey for an existing device in your catalog by selecting it in the catalog and choosing Rename from the right pane context menu. 
            /// The new DevCatalogKey has to be unique (e.g. KEY_02, KEY_01, ODVA20, WAGO-8024).
            /// Changing a device´s key will <b>not </b> affect node configurations that do already exist in your project. 
            /// You will have to change the DevCatalogKey for existing nodes in the project individually.
            /// </summary>
            string DeviceCatalogKey { get; }

            /// <summary>
            /// Gets the complete description.
            /// </summary>
            string Description { get; }

            /// <summary>
            /// Gets the date of file generation.
            /// </summary>
            DateTime CreationDateTime { get; }

            /// <summary>
            /// Gets the name of creator.
            /// </summary>
            string CreatedBy { get; }

            /// <summary>
            /// Gets the date of last modification.
            /// </summary>
            DateTime ModificationDateTime { get; }

            /// <summary>
            /// Gets the name of last modifier.
            /// </summary>
            string ModifiedBy { get; }

            /// <summary>
            /// Gets the eDS file version.
            /// </summary>
            Int32 FileVersion { get; }

            /// <summary>
            /// Gets the eDS file revision.
            /// </summary>
            Int32 FileRevision { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
            bool IsPowerlink { get; }
        }
        /// <summary>
        /// Specifies the Hub rule.
        /// </summary>
        [Flags]
        public enum AddNodeRule : int
        {
            /// <summary>
            /// The Node to be added must be defined by a EDS/EDM File.
            /// </summary>
            None = 0,

            /// <summary>
            /// The Node to be added can be a EmptyDevice.
            /// </summary>
            AllowEmptyDevice = 262144,
        }

        /// <summary>
        /// Specifies the reset mode of the bootup policy.
        /// </summary>
        public enum BootupPolicyResetMode : int
        {
            /// <summary>
            /// The numeric values are part of the contract, because the bootup policy settings
            /// exchanged with implementations use them; keep them fixed.
            /// </summary>
            bpResetNone = 0,
            /// <summary>
            /// Value 1 of the reset mode.
            /// </summary>
            bpResetNode = 1,
            /// <summary>
            /// Value 2 of the reset mode. There is no combined value, because this enum is not
            /// marked as flags.
            /// </summary>
            bpResetComm = 2,
        }

        /// <summary>
        /// Specifies the restore mode of the bootup policy.
        /// </summary>
        public enum BootupPolicyRestoreMode : int
        {
            /// <summary>
            /// The default of an int field is 0, so a Restore property that was never set reads as
            /// this member.
            /// </summary>
            bpRestoreNone = 0,
            /// <summary>
            /// The restore values are exclusive choices, not bits. 3 (bpRestoreApp) is its own
            /// value and not the sum of 1 and 2.
            /// </summary>
            bpRestoreAll = 1,
            /// <summary>
            /// Value 2 of the restore mode, the type of IDeviceInfoBootUpPolicy.Restore.
            /// </summary>
            bpRestoreComm = 2,
            /// <summary>
            /// Value 3 of the restore mode and the highest one defined; any other integer cast to
            /// this enum has no named member.
            /// </summary>
            bpRestoreApp = 3,
        }

        /// <summary>
        /// Specifies the start mode of the bootup policy.
        /// </summary>
        public enum BootupPolicyStartMode : int
        {
            /// <summary>
            /// Zero is the default, so an unset start mode reads as bpNoStartNode.
            /// </summary>
            bpNoStartNode = 0,
            /// <summary>
            /// Value 1 of the start mode; only two values are defined.
            /// </summary>
            bpStartNode = 1,
        }

        /// <summary>
        /// Specifies the rules of a calculation.
        /// </summary>
        [Flags]
        public enum CalculateRule : uint
        {
            /// <summary>
            /// The Flags attribute means values combine bitwise, and None (0) is the empty
            /// combination.
            /// </summary>
            None = 0u,
            /// <summary>
            /// Automatic and Manual sit in the low 16 bits, which All (0xFFFF0000) leaves out. All
            /// | Automatic gives 0xFFFF0001.
            /// </summary>
            Automatic = 1u,
            /// <summary>
            /// Manual is bit 1 (value 2). Nothing in the type stops a caller from setting it
            /// together with Automatic.
            /// </summary>
            Manual = 2u,
            /// <summary>
            /// 65536 is 0x10000, bit 16, the first bit covered by All.
            /// </summary>
            ClearUnusedPDOs = 65536u,
            /// <summary>
            /// 131072 is 0x20000, bit 17. It is a separate bit from ClearUnusedPDOs, so setting one
            /// does not imply the other.
            /// </summary>
            ClearAllUnusedPDOs = 131072u,
            /// <summary>
            /// 1048576 is 0x100000, bit 20. Bits 18 and 19 are left unused between the PDO flags
            /// and the fill-in flags.
            /// </summary>
            FillInConsHeartbeat = 1048576u,
            /// <summary>
            /// 2097152 is 0x200000, bit 21.
            /// </summary>
            FillInSlaveAssign = 2097152u,
            /// <summary>
            /// 4294901760 is 0xFFFF0000: every bit from 16 to 31. It includes the four option flags
            /// above plus any future flag in that range, but neither Automatic nor Manual. The uint
            /// base type lets bit 31 be set without a sign.
            /// </summary>
            All = 4294901760u,
        }

        /// <summary>
        /// Specifies what is cleared when links are cleared.
        /// </summary>
        [Flags]
        public enum ClearLinksRule : uint
        {
            /// <summary>
            /// Zero clears nothing; Flags lets the members below combine with |.
            /// </summary>
            None = 0u,
            /// <summary>
            /// The RPDO flags use bits 0 to 2 (1, 2, 4).
            /// </summary>
            ClearRPDOTransmissionType = 1u,
            /// <summary>
            /// Bit 1 (value 2).
            /// </summary>
            ClearRPDOInhibitTime = 2u,
            /// <summary>
            /// Bit 2 (value 4); bit 3 is unused, which keeps the TPDO group on its own nibble.
            /// </summary>
            ClearRPDOEventTimer = 4u,
            /// <summary>
            /// The TPDO flags are the RPDO flags shifted left by 4: 1 becomes 16, 2 becomes 32, 4
            /// becomes 64. Shifting a mask by 4 converts it between the two groups.
            /// </summary>
            ClearTPDOTransmissionType = 16u,
            /// <summary>
            /// Bit 5 (value 32), the TPDO counterpart of ClearRPDOInhibitTime.
            /// </summary>
            ClearTPDOInhibitTime = 32u,
            /// <summary>
            /// Bit 6 (value 64), the TPDO counterpart of ClearRPDOEventTimer.
            /// </summary>
            ClearTPDOEventTimer = 64u,
            /// <summary>
            /// 256 is 0x100, bit 8, the first of the process image flags.
            /// </summary>
            ClearPII = 256u,
            /// <summary>
            /// 512 is 0x200, bit 9.
            /// </summary>
            ClearPIO = 512u,
            /// <summary>
            /// 65535 is 0xFFFF: bits 0 to 15. It covers all eight flags above (their sum is 887)
            /// and also the unused bits in that range.
            /// </summary>
            All = 65535u,
        }

        /// <summary>
        /// Specifies the data type of an object.
        /// </summary>
        public enum DataType : int
        {
            /// <summary>
            /// The values are not contiguous (2 to 8, then 16 and 18 to 27) and are stored or
            /// compared as plain integers, for example through the long DataType properties.
            /// Renumbering or inserting members would change that meaning.
            /// </summary>
            dtINTEGER8 = 2,
            /// <summary>
            /// Value 3.
            /// </summary>
            dtINTEGER16 = 3,
            /// <summary>
            /// Value 4.
            /// </summary>
            dtINTEGER32 = 4,
            /// <summary>
            /// The unsigned 8-, 16- and 32-bit types follow the signed ones as 5, 6 and 7.
            /// </summary>
            dtUNSIGNED8 = 5,
            /// <summary>
            /// Value 6.
            /// </summary>
            dtUNSIGNED16 = 6,
            /// <summary>
            /// Value 7.
            /// </summary>
            dtUNSIGNED32 = 7,
            /// <summary>
            /// Value 8, the only floating-point member; the next member jumps to 16.
            /// </summary>
            dtREAL32 = 8,
            /// <summary>
            /// Value 16. INTEGER24 is placed apart from the other signed widths, which start at 18.
            /// </summary>
            dtINTEGER24 = 16,
            /// <summary>
            /// Value 18. 17 has no member here, so casting 17 to DataType gives an unnamed value.
            /// </summary>
            dtINTEGER40 = 18,
            /// <summary>
            /// Value 19.
            /// </summary>
            dtINTEGER48 = 19,
            /// <summary>
            /// Value 20.
            /// </summary>
            dtINTEGER56 = 20,
            /// <summary>
            /// Value 21, the last signed member.
            /// </summary>
            dtINTEGER64 = 21,
            /// <summary>
            /// Value 22, UNSIGNED24; 23 has no member.
            /// </summary>
            dtUNSIGNED24 = 22,
            /// <summary>
            /// Value 24.
            /// </summary>
            dtUNSIGNED40 = 24,
            /// <summary>
            /// Value 25.
            /// </summary>
            dtUNSIGNED48 = 25,
            /// <summary>
            /// Value 26.
            /// </summary>
            dtUNSIGNED56 = 26,
            /// <summary>
            /// Value 27, the highest member. CreateNwv takes this enum, so only these widths can be
            /// requested.
            /// </summary>
            dtUNSIGNED64 = 27,
        }

        /// <summary>
        /// Specifies the kind of context of an error.
        /// </summary>
        public enum ErrorContextKind : int
        {
            /// <summary>
            /// Zero means the error has no context; it is also the default of an unset field of
            /// this type.
            /// </summary>
            ecEmpty = 0,
            /// <summary>
            /// Each kind from 1 upward has a type of matching name (Object, PDOtype, PDO and so on,
            /// referenced in TypeReferenceHolder). Keep the numbers and those types in step.
            /// </summary>
            ecObject = 1,
            /// <summary>
            /// Value 2, paired with the PDOtype type.
            /// </summary>
            ecPDOtype = 2,
            /// <summary>
            /// Value 3, paired with the PDO type.
            /// </summary>
            ecPDO = 3,
            /// <summary>
            /// Value 4, paired with the PDOCOBID type.
            /// </summary>
            ecPDOCOBID = 4,
            /// <summary>
            /// Value 5, paired with the PDOmapp type.
            /// </summary>
            ecPDOmapp = 5,
            /// <summary>
            /// Value 6, paired with the PItype type.
            /// </summary>
            ecPItype = 6,
            /// <summary>
            /// Value 7, paired with the NWVdatatype type.
            /// </summary>
            ecNWVdatatype = 7,
            /// <summary>
            /// Value 8. No matching type appears among the references in TypeReferenceHolder.
            /// </summary>
            ecCOBID = 8,
            /// <summary>
            /// Value 9, paired with the CiAprofile type.
            /// </summary>
            ecCiAprofile = 9,
            /// <summary>
            /// Value 10, paired with the DeviceKey type.
            /// </summary>
            ecDeviceKey = 10,
            /// <summary>
            /// Value 11, whose type is named ObjectLinkError rather than ObjectLink.
            /// </summary>
            ecObjectLink = 11,
            /// <summary>
            /// Value 12, the highest kind, whose type is named ImportError.
            /// </summary>
            ecImport = 12,
        }

        /// <summary>
        /// Specifies the rules of a generation.
        /// </summary>
        [Flags]
        public enum GenerateRule : int
        {
            /// <summary>
            /// This is the only member, so every GenerateRule value passed today is 0. It is marked
            /// as flags so that bits can be combined with it.
            /// </summary>
            None = 0,
        }



        /// <summary>
        /// Represents the interface of the hub generalisation
        /// </summary>
        public interface IHub
        {
            /// <summary>
            /// Return the child HubsCollection
            /// </summary>
	        IHubList Hubs { get; }

            /// <summary>
            /// Return the child NodesCollection
            /// </summary>
            IHubNodeList Nodes { get; }

            /// <summary>
            /// Get a reference to the Parent Hub.
            /// </summary>
            IHub Root { get; }

            /// <summary>
            /// Method to move this hub to target to another hub
            /// </summary>
            /// <param name="target"></param>
            void MoveTo(IHub target);

            /// <summary>
            /// Removes all nodes of the current hub
            /// </summary>
	        void Clear();
        }

        /// <summary>
        /// Represents and interface of a hub collection with CRUD access
        /// </summary>
        public interface IHubList
        {
            /// <summary>
            /// Getter Count for the collection 
            /// </summary>
            int Count { get; }

            /// <summary>
            /// Returns the hub with the specified index.
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            IHub this[int index] { get; }

            /// <summary>
            /// Generates a Hub with "SlotAddressing" false that defines the number of ports and adds the hub to the current hub hierarchie
            /// </summary>
            /// <param name="ports"></param>
            void Add(long ports);

            /// <summary>
            /// Remove an associated module hub on an hub.
            /// </summary>
            void Remove(IHub hub);
            
            /// <summary>
            /// Removes the at the specified index.
            /// </summary>
            /// <param name="index">The index.</param>
	        void RemoveAt(int index);
        }

        /// <summary>
        /// represents an NodeList that contains even Hubs and Nodes and CRUD access
        /// </summary>
        public interface IHubNodeList 
        {
	        /// <summary>
	        /// The number of entries reachable through the indexer below.
	        /// </summary>
	        int Count { get; }

	        /// <summary>
	        /// Read-only by position; this list has no Add, so nodes enter a hub by other means
	        /// such as INode.MoveTo.
	        /// </summary>
	        INode this[int index]{get;}

	        /// <summary>
	        /// Takes the node instance itself; the position-based counterpart follows.
	        /// </summary>
	        void Remove(INode node);
	        /// <summary>
	        /// Removing shifts later entries down by one, so loops that remove entries should run
	        /// from Count - 1 down to 0.
	        /// </summary>
	        void RemoveAt(int index);
        }

        /// <summary>
        /// Represents an interface of a node in a project.
        /// </summary>
        public interface INode
        {
            /// <summary>
            /// Occurs when <see cref="AdditionalData"/> changes.
            /// </summary>
            event EventHandler AdditionalDataChanged;
            /// <summary>
            /// Occurs when <see cref="Group"/> changes.
            /// </summary>
            event EventHandler GroupChanged;
            /// <summary>
            /// Occurs when <see cref="LogicalName"/> changes.
            /// </summary>
            event EventHandler LogicalNameChanged;
            /// <summary>
            /// Occurs when <see cref="NodeID"/> changes.
            /// </summary>
            event EventHandler NodeIDChanged;
            /// <summary>
            /// Occurs while the object list of the node is built, providing progress information.
            /// </summary>
            event EventHandler<ProgressEventArgs> ObjectListProgress;
            /// <summary>
            /// Occurs when <see cref="ProjectName"/> changes.
            /// </summary>
            event EventHandler ProjectNameChanged;

            /// <summary>
            /// Gets the additional data of the node.
            /// </summary>
            XmlDocument AdditionalData { get; }

            /// <summary>
            /// Gets the bootup policy device information.
            /// </summary>
            IDeviceInfoBootUpPolicy BootUpPolicyDeviceInfo { get; }

            /// <summary>
            /// Gets the EDS device information.
            /// </summary>
            IDeviceInfoEDS EDSDeviceInfo { get; }

            /// <summary>
            /// Gets the general device information.
            /// </summary>
            IDeviceInfoGeneral GeneralDeviceInfo { get; }

            /// <summary>
            /// Gets or sets the group of the node.
            /// </summary>
            string Group { get; set; }

            /// <summary>
            /// Gets the unique identifier of the node.
            /// </summary>
            Guid Guid { get; }

            /// <summary>
            /// Gets the heartbeat device information.
            /// </summary>
            IDeviceInfoHeartbeat HeartbeatDeviceInfo { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
            bool IsPowerlink { get; }

            /// <summary>
            /// Gets or sets the logical name of the node.
            /// </summary>
            string LogicalName { get; set; }

            /// <summary>
            /// Gets the node guarding device information.
            /// </summary>
            IDeviceInfoNodeGuarding NodeGuardingDeviceInfo { get; }

            /// <summary>
            /// Gets or sets the node ID.
            /// </summary>
            byte NodeID { get; set; }

            /// <summary>
            /// Gets the parameter NWV objects.
            /// </summary>
            INodeObjectCollection ParameterNwvObjects { get; }

            /// <summary>
            /// Gets the hub containing this node.
            /// </summary>
            IHub ParentHub { get; }

            /// <summary>
            /// Gets the project containing this node.
            /// </summary>
            IProject ParentProject { get; }

            /// <summary>
            /// Gets the PDOs.
            /// </summary>
            INodePdoCollection PDOs { get; }

            /// <summary>
            /// Gets the name of the project.
            /// </summary>
            string ProjectName { get; }

            /// <summary>
            /// Gets the read-only parameter objects.
            /// </summary>
            INodeObjectCollection ReadOnlyParameterObjects { get; }

            /// <summary>
            /// Gets the read/write parameter objects.
            /// </summary>
            INodeObjectCollection ReadWriteParameterObjects { get; }

            /// <summary>
            /// Gets the rx-mappable objects.
            /// </summary>
            INodeObjectCollection RxMappableObjects { get; }

            /// <summary>
            /// Gets the rx NWV objects.
            /// </summary>
            INodeNwvCollection RxNwvObjects { get; }

            /// <summary>
            /// Gets the slave assignment (low byte) device information.
            /// </summary>
            IDeviceInfoSlaveAssignmentLB SlaveAssignmentLBDeviceInfo { get; }

            /// <summary>
            /// Gets the slave assignment (low middle byte) device information.
            /// </summary>
            IDeviceInfoSlaveAssignmentLMB SlaveAssignmentLMBDeviceInfo { get; }

            /// <summary>
            /// Gets the sync device information.
            /// </summary>
            IDeviceInfoSync SyncDeviceInfo { get; }

            /// <summary>
            /// Gets the tx-mappable objects.
            /// </summary>
            INodeObjectCollection TxMappableObjects { get; }

            /// <summary>
            /// Gets the tx NWV objects.
            /// </summary>
            INodeNwvCollection TxNwvObjects { get; }

            /// <summary>
            /// Gets the write-only parameter objects.
            /// </summary>
            INodeObjectCollection WriteOnlyParameterObjects { get; }

            /// <summary>
            /// Gets an object which is not listed in the collections of the node.
            /// </summary>
            /// <param name="mainIndex">The main index.</param>
            /// <param name="subIndex">The sub index.</param>
            INodeObjectInfo GetNotListedObject(int mainIndex, byte subIndex);

            /// <summary>
            /// Moves this node to another hub.
            /// </summary>
            /// <param name="target">The target hub.</param>
            void MoveTo(IHub target);

            /// <summary>
            /// Exports the configuration of the node as DCF file.
            /// </summary>
            /// <param name="filePath">The path of the file.</param>
            void ExportDCF(string filePath);
        }

        /// <summary>
        /// Represents an interface of a node object
        /// </summary>
        public interface INodeObjectInfo
        {
            /// <summary>
            /// Gets the object access.
            /// </summary>
            long AccessType { get; }

            /// <summary>
            /// Gets the type of the data.
            /// </summary>
            long DataType { get; }

            /// <summary>
            /// Gets the default value.
            /// </summary>
            string DefaultValue { get; }

            /// <summary>
            /// Gets or sets the denotation.
            /// </summary>
            string Denotation { get; set; }

            /// <summary>
            /// Called when the denotation changes in the active node object.
            /// </summary>
            event EventHandler DenotationChanged;

            /// <summary>
            /// Gets the high limit.
            /// </summary>
            string HighLimit { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
	        bool IsPowerlink { get; }

            /// <summary>
            /// Gets the low limit.
            /// </summary>
            string LowLimit { get; }

            /// <summary>
            /// Gets the main index.
            /// </summary>
            int MainIndex { get; }

            /// <summary>
	        /// Gets the module configuration.
	        /// </summary>
	        /// <value>The module configuration.</value>
	        INode Node { get; }

	        /// <summary>
	        /// Gets the object flags.
	        /// </summary>
	        long ObjectFlags { get; }

            /// <summary>
            /// Gets the object layout.
            /// </summary>
	        IObjectLayout ObjectLayout { get; }

            /// <summary>
            /// Gets the object type.
            /// </summary>
            long ObjectType { get; }

            /// <summary>
            /// Gets the parameter name.
            /// </summary>
            string ParameterName { get; }

            /// <summary>
            /// Gets or sets the i/o value.
            /// </summary>
            /// <value>The i/o value.</value>
            string ParameterValue { get; set; }

            /// <summary>
            /// Called when the ParameterValue changes.
            /// </summary>
            event EventHandler ParameterValueChanged;

            /// <summary>
            /// Gets the rx mapping.
            /// </summary>
            bool RxMappable { get; }

            /// <summary>
            /// Gets the sub index.
            /// </summary>
            byte SubIndex { get; }

            /// <summary>
            /// Gets the tx mapping.
            /// </summary>
            bool TxMappable { get; }

            /// <summary>
            /// Resets the object.
            /// </summary>
            void Reset();
        }

        /// <summary>
        /// Represents an collection of node objects in a project. (Read/Write)
        /// </summary>
        public interface INodeObjectCollection : System.Collections.Generic.ICollection<INodeObjectInfo>, System.Collections.Generic.IList<INodeObjectInfo>
        {
            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
            /// <value>
            /// 	<c>true</c> if this instance is Powerlink; otherwise, <c>false</c>.
            /// </value>
	        bool IsPowerlink { get; }

            /// <summary>
            /// Gets the element at the specified index.
            /// </summary>
	        INodeObjectInfo this[Int32 mainIndex, Byte subIndex]{ get; }

            /// <summary>
            /// Determines whether the specified main index and sub index is defined in this instance.
            /// </summary>
            /// <param name="mainIndex">The main index.</param>
            /// <param name="subIndex">The sub index.</param>
            bool ContainsObject(Int32 mainIndex, Byte subIndex);
        }

        /// <summary>
        /// Represents an collection of objects in a project. (Read/Write)
        /// </summary>
        public interface INodePdoCollection : System.Collections.Generic.ICollection<INodePdoInfo>, System.Collections.Generic.IList<INodePdoInfo>
        {
            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
	        bool IsPowerlink { get; }
        }

        /// <summary>
        /// Represents an collection of dynamic assignable NWV entries in a project.
        /// </summary>
        public interface INodeNwvCollection : System.Collections.Generic.IList<INodeObjectInfo>, INodeObjectCollection
	    {
            /// <summary>
            /// Occurs when the NWV entries of the collection change.
            /// </summary>
			event EventHandler<NwvCollectionChangedEventArgs> ListChanged;

            /// <summary>
            /// create a new empty object which can be used to add as nwv to this node.
            /// </summary>
            /// <param name="datatype">The datatype.</param>
            IIndexObject CreateNwv(DataType datatype);

            /// <summary>
            /// remove an NWV entry from the node.
            /// </summary>
            /// <param name="nwv">The  <see cref="IIndexObject"/>.</param>
            void RemoveNwv(IIndexObject nwv);
        }

        /// <summary>
        /// Represents a common interface of a node pdo info.
        /// </summary>
        public interface INodePdoInfo
        {
            /// <summary>
            /// Gets the CanOpen pdo information.
            /// </summary>
            INodePdoInfoCanOpen CanOpen { get; }
            /// <summary>
            /// Gets the Powerlink pdo information.
            /// </summary>
            INodePdoInfoPowerlink Powerlink { get; }

            /// <summary>
            /// Gets the Module containing this pdo.
            /// </summary>
            INode Node { get; }

            /// <summary>
            /// Gets a value indicating whether this instance is Powerlink or CANOpen.
            /// </summary>
            bool IsPowerlink { get; }
        }

        /// <summary>
        /// Represents the specific canopen pdo object.
        /// </summary>
        public interface INodePdoInfoCanOpen
        {
            /// <summary>
            /// Gets or sets the cob ID.
            /// </summary>
            long CobID { get; set; }
            /// <summary>
            /// Called when CobID changes.
            /// </summary>
            event EventHandler CobIDChanged;

            /// <summary>
            /// Gets or sets the event timer.
            /// </summary>
            Int32 EventTimer { get; set; }
            /// <summary>
            /// Called when EventTimer changes.
            /// </summary>
            event EventHandler EventTimerChanged;

            /// <summary>
            /// Gets a value indicating whether this instance has Event-Timer.
            /// </summary>
            bool ExistsEventTimer { get; }

            /// <summary>
            /// Gets a value indicating whether this instance has the Inihibit time.
            /// </summary>
            bool ExistsInhibitTime { get; }

            /// <summary>
            /// Gets a value indicating whether this instance has a transmission type.
            /// </summary>
            bool ExistsTransmissionType { get; }

            /// <summary>
            /// Gets the CANopen pdo mappings.
            /// </summary>
            /// <exception cref="System.ArgumentException">Will be thrown if mapping is null.</exception>
            void GetMapping(out IIndexObject[] mapping);

            /// <summary>
            /// Gets a value indicating whether this instance has a static activation or not.
            /// </summary>
            bool HasStaticActivation { get; }

            /// <summary>
            /// Gets a value indicating whether this instance has a static event timer or not.
            /// </summary>
            bool HasStaticEventTimer { get; }

            /// <summary>
            /// Gets a value indicating whether this instance has a static mapping or not.
            /// </summary>
            bool HasStaticMapping { get; }

            /// <summary>
            /// Gets a value indicating whether this instance has a static inhibit time or not.
            /// </summary>
            bool HasStaticInhibitTime { get; }

            /// <summary>
            /// Gets a value indicating whether this instance has a static transmission type or not.
            /// </summary>
            bool HasStaticTransmissionType { get; }

            /// <summary>
            /// Gets or sets the inhibit time.
            /// </summary>
            /// <value>The inhibit time.</value>
            Int32 InhibitTime { get; set; }
            /// <summary>
            /// Called when InhibitTime changes.
            /// </summary>
            event EventHandler InhibitTimeChanged;

            /// <summary>
            /// Gets or sets a value indicating whether this instance has a locked id.
            /// </summary>
            bool IsCOBIDLocked { get; set; }
            /// <summary>
            /// Called when the cobid lock changes.
            /// </summary>
            event EventHandler IsCOBIDLockedChanged;

            /// <summary>
            /// Gets or sets a value indicating whether this instance uses the pdo or not.
            /// </summary>
            bool IsEnabled { get; set; }
            /// <summary>
            /// Called when the enabled-disabled state changes.
            /// </summary>
            event EventHandler IsEnabledChanged;

            /// <summary>
            /// Gets a value indicating whether this instance is an input or an output.
            /// </summary>
            bool IsInNotOut { get; }

            /// <summary>
            /// Gets a value indicating whether this instance has the mapping lock.
            /// </summary>
            bool IsMappingLocked { get; set; }
            /// <summary>
            /// Called when the mapping lock state changes.
            /// </summary>
            event EventHandler IsMappingLockedChanged;

            /// <summary>
            /// Gets a value indicating if the pdos transmission type is locked against changes.
            /// </summary>
            bool IsTxTypeLocked { get; set; }
            /// <summary>
            /// Called when the transmission type lock state changes.
            /// </summary>
            event EventHandler IsTxTypeLockedChanged;

            /// <summary>
            /// Called when the mapping changes.
            /// </summary>
            event EventHandler MappingChanged;

            /// <summary>
            /// Gets the PDO number.
            /// </summary>
            Int32 PDOno { get; }

            /// <summary>
            /// Gets or sets a number between 0-255 for the transmission type of this pdo instance.
            /// </summary>
            Int32 PDOTransmissionType { get; set; }
            /// <summary>
            /// Called when the transmission type changes.
            /// </summary>
            event EventHandler PDOTransmissionTypeChanged;

            /// <summary>
            /// Resets this pdo to its 'clear' state. (StaticPdoMapping if any, elsewise clear)
            /// </summary>
            void Reset();

            /// <summary>
            /// Resets this the mapping.
            /// </summary>
            void ResetMapping();

            /// <summary>
            /// Sets the pdos mapping.
            /// </summary>
            /// <exception cref="System.ArgumentException">Will be thrown if mapping is null.</exception>
            void SetMapping(IIndexObject[] mapping);
        }
}
#region Miscellaneous code

/// <summary>
/// Declares static fields of the contract's types, which gives the assembly a direct reference to
/// each of those types. Every field holds its type's default: null, zero or the zero enum member.
/// </summary>
internal  class TypeReferenceHolder {

#region Fields

 /// <summary>
 /// IntPtr.Zero by default.
 /// </summary>
 internal static  IntPtr nativeIntField;

 /// <summary>
 /// The default is 0, which is not a named DataType member (the lowest is 2).
 /// </summary>
 internal static  DataType dataTypeField;

 /// <summary>
 /// The default is 0, which is ErrorContextKind.ecEmpty.
 /// </summary>
 internal static  ErrorContextKind errorContextKindField;

 internal static  Belrilor.BrickBinding.Object objectField;

 internal static  PDOtype pdoTypeField;

 internal static  PDO pdoField;

 internal static  PDOCOBID pdoCobIdField;

 internal static  PDOmapp pdoMappField;

 internal static  PItype piTypeField;

 internal static  NWVdatatype nwvDataTypeField;

 internal static  CiAprofile ciaProfileField;

 internal static  DeviceKey deviceKeyField;

 internal static  ObjectLinkError objectLinkErrorField;

 internal static  ImportError importErrorField;

 internal static  TypeCheckResult typeCheckResultField;

 /// <summary>
 /// The default is 0, which is bpRestoreNone.
 /// </summary>
 internal static  BootupPolicyRestoreMode bootupPolicyRestoreModeField;

 /// <summary>
 /// DateTime.MinValue by default.
 /// </summary>
 internal static  DateTime dateTimeField;

 /// <summary>
 /// Guid.Empty by default.
 /// </summary>
 internal static  Guid guidField;

 internal static  ListChangedType listChangedTypeField;
#endregion

#region Types

	/// <summary>
	/// Explicit layout with no fields, so Size alone sets the footprint: 32 bytes here, with Pack=1
	/// so no padding is added.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack=1, Size=32)]
	private struct Data32 {
		
		#region Static Constructors

		/// <summary>
		/// Runs the same one-time call as the other static constructors, on the first access to
		/// this struct.
		/// </summary>
		static Data32() { dXaLLjTidObj0cioqW.C8R5jhDLhEtPZIo8a0.aa(); }
		#endregion
	}

	/// <summary>
	/// Also has no fields, so the size is 16 bytes from the attribute.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack=1, Size=16)]
	private struct Data16 {
		
		#region Static Constructors

		static Data16() { dXaLLjTidObj0cioqW.C8R5jhDLhEtPZIo8a0.aa(); }
		#endregion
	}

	/// <summary>
	/// Also has no fields, so the size is 64 bytes from the attribute.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack=1, Size=64)]
	private struct Data64 {
		
		#region Static Constructors

		static Data64() { dXaLLjTidObj0cioqW.C8R5jhDLhEtPZIo8a0.aa(); }
		#endregion
	}

	/// <summary>
	/// Also has no fields, so the size is 18 bytes. Pack=1 keeps it at exactly 18 rather than
	/// rounding it up.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack=1, Size=18)]
	private struct Data18 {
		
		#region Static Constructors

		static Data18() { dXaLLjTidObj0cioqW.C8R5jhDLhEtPZIo8a0.aa(); }
		#endregion
	}

	/// <summary>
	/// Also has no fields, so the size is 15 bytes, an odd size that Pack=1 leaves unrounded.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Pack=1, Size=15)]
	private struct Data15 {
		
		#region Static Constructors

		static Data15() { dXaLLjTidObj0cioqW.C8R5jhDLhEtPZIo8a0.aa(); }
		#endregion
	}
#endregion

#region Static Constructors

	/// <summary>
	/// Runs on the first access to any static field above, before that field is read.
	/// </summary>
	static TypeReferenceHolder() { dXaLLjTidObj0cioqW.C8R5jhDLhEtPZIo8a0.aa(); }
#endregion
}


/// <summary>
/// Sealed and has no members, so its static constructor is the only code it contributes.
/// </summary>
internal sealed class ModuleInitializer {
	#region Static Constructors

	/// <summary>
	/// Runs once, on the first access to this type.
	/// </summary>
	static ModuleInitializer()
	{ dXaLLjTidObj0cioqW.C8R5jhDLhEtPZIo8a0.aa(); }
	#endregion
}


/// <summary>
/// The static Instance field has no initializer here, so it reads null until it is assigned. Stub02
/// to Stub18 follow the same pattern.
/// </summary>
internal sealed class Stub01
{
	/// <summary>
	/// Public and mutable, so any code in the assembly can replace the value.
	/// </summary>
	public static Stub01 Instance;
}

internal sealed class Stub02
{
	public static Stub02 Instance;
}

internal sealed class Stub03
{
	public static Stub03 Instance;
}

internal sealed class Stub04
{
	public static Stub04 Instance;
}

internal sealed class Stub05
{
	public static Stub05 Instance;
}

internal sealed class Stub06
{
	public static Stub06 Instance;
}

internal sealed class Stub07
{
	public static Stub07 Instance;
}

internal sealed class Stub08
{
	public static Stub08 Instance;
}

internal sealed class Stub09
{
	public static Stub09 Instance;
}

internal sealed class Stub10
{
	public static Stub10 Instance;
}

internal sealed class Stub11
{
	public static Stub11 Instance;
}

internal sealed class Stub12
{
	public static Stub12 Instance;
}

internal sealed class Stub13
{
	public static Stub13 Instance;
}

internal sealed class Stub14
{
	public static Stub14 Instance;
}

internal sealed class Stub15
{
	public static Stub15 Instance;
}

internal sealed class Stub16
{
	public static Stub16 Instance;
}

internal sealed class Stub17
{
	public static Stub17 Instance;
}

internal sealed class Stub18
{
	public static Stub18 Instance;
}

#endregion
