namespace Belrilor.ConfigurationFramework.Interop {
    
    
    /// <summary>
    /// Pairs a catalog key with a node number. A default instance holds a null key and node 0.
    /// </summary>
    public struct CatalogKeyToNodeId {
        
        public string bstrDeviceCatalogKey;
        
        public uint dwNodeID;
    }
    
    /// <summary>
    /// No member is 0, so default(CatalogKind) has no name. ckBothCoreAndUser (3) equals ckCore (1)
    /// OR ckUser (2) numerically, even though the enum is not marked Flags. ckReadOnly is
    /// int.MinValue, the sign bit alone, so its bits overlap no other member.
    /// </summary>
    public enum CatalogKind {
        
        ckReadOnly = -2147483648,
        
        ckBothCoreAndUser = 3,
        
        ckUser = 2,
        
        ckCore = 1,
    }
    
    public struct CiAprofileError {
        
        public uint dwNumber;
    }
    
    /// <summary>
    /// The three RPDO settings use bits 1, 2 and 4, the three TPDO settings use 16, 32 and 64, and
    /// the process-image entries use 256 and 512. Combine them with OR: lrClearRPDOInhibitTime |
    /// lrClearTPDOInhibitTime = 2 + 32 = 34.
    /// </summary>
    [System.FlagsAttribute()]
    public enum ClearLinksRule {
        
        /// <summary>
        /// 65535 sets all low 16 bits, so it contains every other member here, plus bits such as 8
        /// and 128 that no member names.
        /// </summary>
        lrAll = 65535,
        
        lrClearPIO = 512,
        
        lrClearPII = 256,
        
        lrClearTPDOEventTimer = 64,
        
        lrClearTPDOInhibitTime = 32,
        
        lrClearTPDOTransmissionType = 16,
        
        lrClearRPDOEventTimer = 4,
        
        lrClearRPDOInhibitTime = 2,
        
        lrClearRPDOTransmissionType = 1,
    }
    
    /// <summary>
    /// Values are not contiguous: 9 to 15, 17 and 23 have no member, and there is no 0. A default
    /// value, or a cast from one of those numbers, prints as a bare number.
    /// </summary>
    public enum Datatype {
        
        dtUNSIGNED64 = 27,
        
        dtUNSIGNED56 = 26,
        
        dtUNSIGNED48 = 25,
        
        dtUNSIGNED40 = 24,
        
        dtUNSIGNED24 = 22,
        
        dtINTEGER64 = 21,
        
        dtINTEGER56 = 20,
        
        dtINTEGER48 = 19,
        
        dtINTEGER40 = 18,
        
        dtINTEGER24 = 16,
        
        dtREAL32 = 8,
        
        dtUNSIGNED32 = 7,
        
        dtUNSIGNED16 = 6,
        
        dtUNSIGNED8 = 5,
        
        dtINTEGER32 = 4,
        
        dtINTEGER16 = 3,
        
        dtINTEGER8 = 2,
        
        dtBOOLEAN = 1,
    }
    
    public struct DeviceInfoBootupDirective {
        
        public string bstrDeviceCatalogKey;
        
        public Belrilor.ConfigurationFramework.Interop.BootupDirectiveRestoreMode eRestore;
        
        public uint dwExpectedDevicetype;
        
        public uint dwExpectedVendor;
        
        public uint dwExpectedProduct;
        
        public uint dwExpectedRevision;
    }
    
    /// <summary>
    /// Explicit layout puts CanOpen and Powerlink both at offset 0, so the two views overlap:
    /// writing one overwrites the other, and only the view last written holds meaningful values.
    /// Both nested structs declare the same field types in the same order, so fields correspond by
    /// position; for example, Powerlink.dwReserved1 is in the same place in its list as
    /// CanOpen.dwRevisionNumber.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit, Pack=8)]
    public struct DeviceInfoEDS {
        
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public DeviceInfoEDSCanOpen CanOpen;
        
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public DeviceInfoEDSPowerlink Powerlink;
        
        public struct DeviceInfoEDSCanOpen {
            
            public string bstrDeviceCatalogKey;
            
            public string bstrVendorName;
            
            public uint dwVendorNumber;
            
            public string bstrProductName;
            
            public uint dwProductNumber;
            
            public uint dwRevisionNumber;
            
            public string bstrOrderCode;
            
            /// <summary>
            /// Each supported rate is a separate bool, all false by default, so any mix of rates
            /// can be marked.
            /// </summary>
            public bool bBaudrate_10;
            
            public bool bBaudrate_20;
            
            public bool bBaudrate_50;
            
            public bool bBaudrate_100;
            
            public bool bBaudrate_125;
            
            public bool bBaudrate_250;
            
            public bool bBaudrate_500;
            
            public bool bBaudrate_800;
            
            public bool bBaudrate_1000;
            
            public ushort wGranularity;
            
            public uint dwDynamicChannelsSupported;
            
            public bool bGroupMessaging;
            
            public bool bLSSsupported;
            
            public ushort wNrOfRxPDO;
            
            public ushort wNrOfTxPDO;
        }
        
        public struct DeviceInfoEDSPowerlink {
            
            public string bstrDeviceCatalogKey;
            
            public string bstrVendorName;
            
            public uint dwVendorId;
            
            public string bstrProductName;
            
            public uint dwProductId;
            
            public uint dwReserved1;
            
            public string bstrOrderNumber;
            
            /// <summary>
            /// The Powerlink view keeps nine reserved bools in the positions where CanOpen has its
            /// nine rate flags, so the two views stay parallel field for field.
            /// </summary>
            public bool bReserved10;
            
            public bool bReserved20;
            
            public bool bReserved50;
            
            public bool bReserved100;
            
            public bool bReserved125;
            
            public bool bReserved250;
            
            public bool bReserved500;
            
            public bool bReserved800;
            
            public bool bReserved1000;
            
            public ushort wPdoGranularity;
            
            public uint dwDynamicChannelsCount;
            
            public bool bDllFeatureMultiplex;
            
            public bool bReserved;
            
            public ushort wNrOfRxPDO;
            
            public ushort wNrOfTxPDO;
        }
    }
    
    public struct DeviceInfoEDScomments {
        
        public string bstrDeviceCatalogKey;
        
        public string bstrComments;
    }
    
    /// <summary>
    /// Seven independent bools, numbered 0001 to 0007 in their names, all false in a default
    /// instance.
    /// </summary>
    public struct DeviceInfoEDSdummyusage {
        
        public string bstrDeviceCatalogKey;
        
        public bool bDummy0001;
        
        public bool bDummy0002;
        
        public bool bDummy0003;
        
        public bool bDummy0004;
        
        public bool bDummy0005;
        
        public bool bDummy0006;
        
        public bool bDummy0007;
    }
    
    /// <summary>
    /// Both timestamps are typed System.ValueType, so they hold a boxed value of any struct type,
    /// default null, and must be unboxed to the concrete type to read. FileInfoEDS uses
    /// System.DateTime directly instead.
    /// </summary>
    public struct DeviceInfoElementInfo {
        
        public string bstrName;
        
        public string bstrDescription;
        
        public string bstrVersion;
        
        public System.ValueType CreationDateTime;
        
        public System.ValueType ModificationDateTime;
        
        public Belrilor.ConfigurationFramework.Interop.ElementInfoTechnology eTechnology;
    }
    
    public struct DeviceInfoGeneral {
        
        public string bstrDeviceCatalogKey;
        
        public bool IsMandatoryNotOptional;
    }
    
    /// <summary>
    /// adwConsumerTime is an array reference, null by default. Copying the struct copies only the
    /// reference, so both copies share and mutate the same array.
    /// </summary>
    public struct DeviceInfoHeartbeat {
        
        public string bstrDeviceCatalogKey;
        
        public uint dwProducerTime;
        
        public uint[] adwConsumerTime;
    }
    
    /// <summary>
    /// Same fields as DeviceInfoHeartbeat plus wCapConsumerTime. Nothing in the struct ties
    /// wCapConsumerTime to adwConsumerTime.Length, so whoever fills it keeps the two consistent.
    /// Its kind, diHeartbeat254 (133), is diHeartbeat's 5 plus 128.
    /// </summary>
    public struct DeviceInfoHeartbeat254 {
        
        public string bstrDeviceCatalogKey;
        
        public uint dwProducerTime;
        
        public uint[] adwConsumerTime;
        
        public ushort wCapConsumerTime;
    }
    
    /// <summary>
    /// Not a Flags enum, yet several values are a smaller member plus one high bit: diSyncCAN 262 =
    /// 256 + diSync 6, diHeartbeat254 133 = 128 + 5, and diSlaveBootupDirective 519 = 512 +
    /// diSlaveAssignmentLB 7. diGeneral (0) is the default. diEDS and diEDScomments reuse the
    /// values of miEDS and miEDScomments.
    /// </summary>
    public enum DeviceInfoKind {
        
        diElementInfo = 65535,
        
        diEDScomments = 900,
        
        diEDSdummyusage = 800,
        
        diEDS = 100,
        
        diSlaveBootupDirective = 519,
        
        diSlaveAssignmentLMB = 8,
        
        diSlaveAssignmentLB = 7,
        
        diSyncCAN = 262,
        
        diSync = 6,
        
        diHeartbeat254 = 133,
        
        diHeartbeat = 5,
        
        diNodeGuarding = 4,
        
        diGeneral = 0,
    }
    
    public struct DeviceInfoNodeGuarding {
        
        public string bstrDeviceCatalogKey;
        
        public uint dwGuardTime;
        
        public uint dwLifeTimeFactor;
    }
    
    /// <summary>
    /// Each bool names a bit position. Packed by those numbers, IsSlave_Bit0 and
    /// OnErrorRestart_Bit2 alone give 1 + 4 = 5. There is no Bit3 field here, unlike
    /// ProjectInfoSlaveAssignmentLB, so bit 3 cannot be set through this struct.
    /// </summary>
    public struct DeviceInfoSlaveAssignmentLB {
        
        public string bstrDeviceCatalogKey;
        
        public bool IsSlave_Bit0;
        
        public bool Reserved_Bit1;
        
        public bool OnErrorRestart_Bit2;
        
        public bool IsStateCriticalNode_Bit4;
        
        public bool DoVersionCheck_Bit5;
        
        public bool DoSoftwareUpdate_Bit6;
        
        public bool Reserved_Bit7;
    }
    
    /// <summary>
    /// Covers bits 8 to 15 by name. Packed by position, IsAsyncOnly_Bit8 and IsMultiplexed_Bit9
    /// alone give 256 + 512 = 768.
    /// </summary>
    public struct DeviceInfoSlaveAssignmentLMB {
        
        public string bstrDeviceCatalogKey;
        
        public bool IsAsyncOnly_Bit8;
        
        public bool IsMultiplexed_Bit9;
        
        public bool IsRouterType1_Bit10;
        
        public bool IsRouterType2_Bit11;
        
        public bool MnTransmitsPRes_Bit12;
        
        public bool MultipleASnd_Bit13;
        
        public bool IsPResChaining_Bit14;
        
        public bool Reserved_Bit15;
    }
    
    /// <summary>
    /// Same overlapping layout as DeviceInfoEDS. Both views are (string, uint, uint), and the third
    /// field is dwSyncWindowLength under CanOpen but dwNetworkDelay under Powerlink, so reading the
    /// wrong view reinterprets one as the other.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit, Pack=8)]
    public struct DeviceInfoSync {
        
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public DeviceInfoSyncCanOpen CanOpen;
        
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public DeviceInfoSyncPowerlink Powerlink;
        
        public struct DeviceInfoSyncCanOpen {
            
            public string bstrDeviceCatalogKey;
            
            public uint dwSyncPeriod;
            
            public uint dwSyncWindowLength;
        }
        
        public struct DeviceInfoSyncPowerlink {
            
            public string bstrDeviceCatalogKey;
            
            public uint dwSyncPeriod;
            
            public uint dwNetworkDelay;
        }
    }
    
    /// <summary>
    /// Holds the same three fields as DeviceInfoSync.CanOpen, plus a COB-ID and separate producer
    /// and consumer bools. Because the two bools are independent, both can be true or both false.
    /// </summary>
    public struct DeviceInfoSyncCAN {
        
        public string bstrDeviceCatalogKey;
        
        public uint dwSyncPeriod;
        
        public uint dwSyncWindowLength;
        
        public uint dwCOBID;
        
        public bool bIsProducer;
        
        public bool bIsConsumer;
    }
    
    /// <summary>
    /// Uses a bs prefix where most other structs use bstr.
    /// </summary>
    public struct DeviceKeyError {
        
        public string bsKey;
    }
    
    /// <summary>
    /// tyUnknown is 0, so a new element-info struct reports tyUnknown until eTechnology is set.
    /// </summary>
    public enum ElementInfoTechnology {
        
        tyPowerlink = 2,
        
        tyCANopen = 1,
        
        tyUnknown = 0,
    }
    
    /// <summary>
    /// Unlike the explicit-layout structs, each detail struct here has its own storage, so all of
    /// them can hold values at once. ErrorContextKind names them one to one in field order, from
    /// ecObject (1) for Object to ecImport (12) for Import. ecEmpty (0), the default, has no detail
    /// field.
    /// </summary>
    public struct ErrorContext {
        
        public uint dwNodeID;
        
        public Belrilor.ConfigurationFramework.Interop.ErrorContextKind eKind;
        
        public ObjectError Object;
        
        public PDOtypeError PDOtype;
        
        public PDOError PDO;
        
        public PDOCOBIDError PDOCOBID;
        
        public PDOmappError PDOmapp;
        
        public PItypeError PItype;
        
        public NWVdatatypeError NWVdatatype;
        
        public COBIDError COBID;
        
        public CiAprofileError CiAprofile;
        
        public DeviceKeyError DeviceKey;
        
        public ObjectLinkError ObjectLink;
        
        public ImportError Import;
    }
    
    /// <summary>
    /// Values run 0 to 12 without gaps, in the same order as the detail fields of ErrorContext.
    /// </summary>
    public enum ErrorContextKind {
        
        ecImport = 12,
        
        ecObjectLink = 11,
        
        ecDeviceKey = 10,
        
        ecCiAprofile = 9,
        
        ecCOBID = 8,
        
        ecNWVdatatype = 7,
        
        ecPItype = 6,
        
        ecPDOmapp = 5,
        
        ecPDOCOBID = 4,
        
        ecPDO = 3,
        
        ecPDOtype = 2,
        
        ecObject = 1,
        
        ecEmpty = 0,
    }
    
    /// <summary>
    /// The timestamps are plain System.DateTime, so a default instance holds DateTime.MinValue
    /// rather than null. Version and revision are ushort, from 0 to 65535.
    /// </summary>
    public struct FileInfoEDS {
        
        public string bstrDeviceCatalogKey;
        
        public string bstrFileName;
        
        public ushort wFileVersion;
        
        public ushort wFileRevision;
        
        public string bstrEDSVersion;
        
        public string bstrDescription;
        
        public System.DateTime dateCreationDateTime;
        
        public string bstrCreatedBy;
        
        public System.DateTime dateModificationDateTime;
        
        public string bstrModifiedBy;
    }
    
    /// <summary>
    /// The single member, 100, has the same value as diEDS and miEDS.
    /// </summary>
    public enum FileInfoKind {
        
        fiEDS = 100,
    }
    
    /// <summary>
    /// Two independent bits, 1 and 128; both together make 129.
    /// </summary>
    [System.FlagsAttribute()]
    public enum GenerateObjectListKind {
        
        gsEpilogue = 128,
        
        gsPrologue = 1,
    }
    
    /// <summary>
    /// None (0) is the only member, so the only named value is the empty combination, and any bit
    /// cast in prints as a number.
    /// </summary>
    [System.FlagsAttribute()]
    public enum GenerateRule {
        
        None = 0,
    }
    
    /// <summary>
    /// dwMain and dwSub are uint, wider than ObjectIndex's ushort and byte. Moving them into an
    /// ObjectIndex needs a range check: a dwSub of 300 does not fit a byte.
    /// </summary>
    public struct ImportError {
        
        public uint dwErrorCode;
        
        public string bsErrorText;
        
        public uint dwMain;
        
        public uint dwSub;
    }
    
    /// <summary>
    /// Both indexes are uint, while offset and length are ushort and so are limited to 65535 bits.
    /// </summary>
    public struct MappedObjectEpl {
        
        public uint dwMainIndex;
        
        public uint dwSubIndex;
        
        public ushort wBitOffset;
        
        public ushort wBitLength;
        
        public uint dwReserved;
    }
    
    public struct ModuleInfoEDS {
        
        public string bstrDeviceCatalogKey;
        
        public ushort wModuleNo;
        
        public string bstrProductName;
        
        public uint dwProductVersion;
        
        public uint dwProductRevision;
        
        public string bstrOrderCode;
        
        public ushort wFixedObjectsCnt;
        
        public ushort wSubExtendsCnt;
    }
    
    /// <summary>
    /// Same fields as ModuleInfoObjects. awObjects is a shared array reference, null by default.
    /// Its kind, miEDSSubExtends 1024, is one below miEDSFixedObjects.
    /// </summary>
    public struct ModuleInfoEDSSubExtends {
        
        public string bstrDeviceCatalogKey;
        
        public ushort wModuleNo;
        
        public ushort[] awObjects;
    }
    
    public struct ModuleInfoEDScomments {
        
        public string bstrDeviceCatalogKey;
        
        public ushort wModuleNo;
        
        public string bstrComments;
    }
    
    /// <summary>
    /// miEDS and miEDScomments reuse diEDS's 100 and diEDScomments' 900, so the number alone does
    /// not say which enum it came from.
    /// </summary>
    public enum ModuleInfoKind {
        
        miEDSFixedObjects = 1025,
        
        miEDSSubExtends = 1024,
        
        miEDScomments = 900,
        
        miEDS = 100,
    }
    
    public struct ModuleInfoObjects {
        
        public string bstrDeviceCatalogKey;
        
        public ushort wModuleNo;
        
        public ushort[] awObjects;
    }
    
    /// <summary>
    /// mlSupported is 0, so it is the default.
    /// </summary>
    public enum ModuleListKind {
        
        mlConnected = 1,
        
        mlSupported = 0,
    }
    
    public struct ModuleObject {
        
        public uint dwMainIndex;
        
        public uint dwSubIndex;
        
        public uint dwModuleNo;
    }
    
    public struct NWVdatatypeError {
        
        public bool bIsInNotOut;
        
        public Belrilor.ConfigurationFramework.Interop.Datatype DataType;
    }
    
    /// <summary>
    /// Declared internal, so only this assembly can use it, unlike the public types. Values are not
    /// sequential: 17, 33 and 49 are 16, 32 and 48 plus 1.
    /// </summary>
    internal enum NotificationKind {
        
        nkCloneProjectProgress = 50,
        
        nkOpenProjectProgress = 49,
        
        nkAddDeviceProgress = 33,
        
        nkGetObjectListProgress = 17,
        
        nkClearLinksProgress = 4,
        
        nkUploadProgress = 3,
        
        nkGenerateProgress = 2,
        
        nkCalculateProgress = 1,
        
        nkUnknown = 0,
    }
    
    public struct ObjectError {
        
        public uint dwMain;
        
        public uint dwSub;
    }
    
    /// <summary>
    /// Despite the dw prefixes, dwMainIndex is ushort (0 to 65535) and dwSubIndex is byte (0 to
    /// 255). ObjectError, ModuleObject and MappedObjectEpl hold the same pair as uint, so their
    /// values need narrowing before they go here.
    /// </summary>
    public struct ObjectIndex {
        
        public ushort dwMainIndex;
        
        public byte dwSubIndex;
    }
    
    public struct ObjectInfoBool {
        
        public bool IsTrueNotFalse;
    }
    
    public struct ObjectInfoDenotation {
        
        public string bstr;
    }
    
    /// <summary>
    /// The index pair is ushort and byte, as in ObjectIndex. The type, access and flag fields are
    /// raw uint, not the Datatype enum, so a cast may give an unnamed value. Limits and values are
    /// strings and need parsing before any numeric comparison.
    /// </summary>
    public struct ObjectInfoEDS {
        
        public ushort dwMainIndex;
        
        public byte dwSubIndex;
        
        public string bstrParameterName;
        
        public uint dwObjectType;
        
        public uint dwDataType;
        
        public uint dwAccessType;
        
        public uint dwObjectFlags;
        
        public string bstrLowLimit;
        
        public string bstrHighLimit;
        
        public string bstrParameterValue;
        
        public string bstrDefaultValue;
        
        public bool bRxMappable;
        
        public bool bTxMappable;
    }
    
    /// <summary>
    /// Shares the descriptive fields of ObjectInfoEDS, but its index pair is uint, and mappability
    /// is one byte, bMappable, instead of two bools. bCount, bCountBits and bObjExtend are bytes,
    /// from 0 to 255.
    /// </summary>
    public struct ObjectInfoEDSSubExtend {
        
        public uint dwMainIndex;
        
        public uint dwSubIndex;
        
        public string bstrParameterName;
        
        public uint dwObjectType;
        
        public uint dwDataType;
        
        public uint dwAccessType;
        
        public uint dwObjectFlags;
        
        public string bstrLowLimit;
        
        public string bstrHighLimit;
        
        public string bstrParameterValue;
        
        public string bstrDefaultValue;
        
        public byte bMappable;
        
        public byte bCount;
        
        public byte bCountBits;
        
        public byte bObjExtend;
    }
    
    /// <summary>
    /// Not a Flags enum. oiEDS (0) is the default. oiDenotation, oiExcludeWrite and oiForceWrite
    /// are single bits 16, 18 and 19 (65536, 262144, 524288). oiEDSSubExtend's 1024 equals
    /// miEDSSubExtends.
    /// </summary>
    public enum ObjectInfoKind {
        
        oiForceWrite = 524288,
        
        oiExcludeWrite = 262144,
        
        oiEDSSubExtend = 1024,
        
        oiDenotation = 65536,
        
        oiEDS = 0,
    }
    
    /// <summary>
    /// okAll (255) covers bits 0 to 7, so it includes the area bits 1, 2, 4 and 8 but neither 256
    /// nor okCDC; okAll | okCDC = 65791. okDatatypeArea and okBlackListFilter are both 256, so they
    /// cannot be told apart at run time and ToString may show either name.
    /// </summary>
    [System.FlagsAttribute()]
    public enum ObjectKind {
        
        okCDC = 65536,
        
        okDatatypeArea = 256,
        
        okAll = 255,
        
        okBlackListFilter = 256,
        
        okNetworkVariableArea = 8,
        
        okProfileArea = 4,
        
        okManufacturerArea = 2,
        
        okCommunicationArea = 1,
    }
    
    /// <summary>
    /// Byte offsets and length are uint. The NWV main and sub indexes are uint too, unlike
    /// ObjectIndex.
    /// </summary>
    public struct ObjectLayout {
        
        public bool bIsInNotOut;
        
        public uint dwByteOffsetInPI;
        
        public uint dwByteLength;
        
        public uint dwNWVMainIndex;
        
        public uint dwNWVSubIndex;
        
        public uint dwPDOOffsetInPI;
    }
    
    /// <summary>
    /// Each side pairs a uint node ID with an ObjectIndex, so object indexes here carry the ushort
    /// and byte limits. PDO numbers and the type are ushort.
    /// </summary>
    public struct ObjectLink {
        
        public uint dwProdNodeID;
        
        public ObjectIndex sProdObj;
        
        public uint dwConsNodeID;
        
        public ObjectIndex sConsObj;
        
        public ushort wProdPDOno;
        
        public ushort wConsPDOno;
        
        public ushort wPDOtype;
    }
    
    /// <summary>
    /// Every number is uint, including the main and sub indexes that ObjectLink holds as ushort and
    /// byte.
    /// </summary>
    public struct ObjectLinkError {
        
        public uint dwErrorCode;
        
        public string bsErrorText;
        
        public uint dwProdNode;
        
        public uint dwProdMain;
        
        public uint dwProdSub;
        
        public uint dwConsNode;
        
        public uint dwConsMain;
        
        public uint dwConsSub;
    }
    
    /// <summary>
    /// The PDO error structs hold dwPDOno as uint, while Pdo and the PDO info structs use ushort
    /// wPDOno, so copying from an error into those needs a range check.
    /// </summary>
    public struct PDOCOBIDError {
        
        public bool bIsInNotOut;
        
        public uint dwPDOno;
        
        public uint dwCOBID;
    }
    
    public struct PDOError {
        
        public bool bIsInNotOut;
        
        public uint dwPDOno;
    }
    
    public struct PDOmappError {
        
        public bool bIsInNotOut;
        
        public uint dwPDOno;
        
        public ushort wEntry;
    }
    
    public struct PDOtypeError {
        
        public bool bIsInNotOut;
    }
    
    public struct PItypeError {
        
        public bool bIsInNotOut;
    }
    
    /// <summary>
    /// The (bIsInNotOut, wPDOno) pair here also opens PdoInfoBool, PdoInfoCOBID, PdoInfoMappingEpl,
    /// PdoLayout and every PDO union view.
    /// </summary>
    public struct Pdo {
        
        public bool bIsInNotOut;
        
        public ushort wPDOno;
    }
    
    /// <summary>
    /// Both views are (bool, ushort, bool, ushort, ushort, ushort) at offset 0. The fourth field is
    /// wPDOTransmissionType under CanOpen but wNodeID under Powerlink, so a node ID read through
    /// CanOpen shows up as a transmission type.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit, Pack=8)]
    public struct PdoCommPar {
        
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public PdoCommParCanOpen CanOpen;
        
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public PdoCommParPowerlink Powerlink;
        
        public struct PdoCommParCanOpen {
            
            public bool bIsInNotOut;
            
            public ushort wPDOno;
            
            public bool bIsEnabled;
            
            public ushort wPDOTransmissionType;
            
            public ushort wInhibitTime;
            
            public ushort wEventTimer;
        }
        
        public struct PdoCommParPowerlink {
            
            public bool bIsInNotOut;
            
            public ushort wPDOno;
            
            public bool bIsEnabled;
            
            public ushort wNodeID;
            
            public ushort wMappingVersion;
            
            public ushort wRxMessageType;
        }
    }
    
    /// <summary>
    /// Both views share offset 0 and have matching field types. dwPDOCOBID and dwNodeID are both
    /// uint in the same position, and each view ends with eight bools, where CanOpen's static and
    /// exists flags line up with Powerlink's mix of static, exists and reserved flags.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit, Pack=8)]
    public struct PdoInfo {
        
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public PdoInfoCanOpen CanOpen;
        
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public PdoInfoPowerlink Powerlink;
        
        public struct PdoInfoCanOpen {
            
            public bool bIsInNotOut;
            
            public ushort wPDOno;
            
            public bool bIsEnabled;
            
            public uint dwPDOCOBID;
            
            public ushort wPDOTransmissionType;
            
            public ushort wInhibitTime;
            
            public ushort wEventTimer;
            
            public bool bHasStaticMapping;
            
            public bool bHasStaticActivation;
            
            public bool bHasStaticTransmissionType;
            
            public bool bHasStaticInhibitTime;
            
            public bool bHasStaticEventTimer;
            
            public bool bExistsTransmissionType;
            
            public bool bExistsInhibitTime;
            
            public bool bExistsEventTimer;
        }
        
        public struct PdoInfoPowerlink {
            
            public bool bIsInNotOut;
            
            public ushort wPDOno;
            
            public bool bIsEnabled;
            
            public uint dwNodeID;
            
            public ushort wMappingVersion;
            
            public ushort wRxMessageType;
            
            public ushort wReserved5;
            
            public bool bHasStaticMapping;
            
            public bool bReserved11;
            
            public bool bHasStaticMappingVersion;
            
            public bool bHasStaticRxMessageType;
            
            public bool bReserved51;
            
            public bool bReserved22;
            
            public bool bExistsRxMessageType;
            
            public bool bReserved52;
        }
    }
    
    public struct PdoInfoBool {
        
        public bool bIsInNotOut;
        
        public ushort wPDOno;
        
        public bool IsTrueNotFalse;
    }
    
    public struct PdoInfoCOBID {
        
        public bool bIsInNotOut;
        
        public ushort wPDOno;
        
        public uint dwCOBID;
    }
    
    /// <summary>
    /// Not a Flags enum. qiEDS (0) is the default, then qiEnabled 1, qiCOBID 32 and qiMappingEpl
    /// 256; the lock-state kinds are bits 16, 17 and 18.
    /// </summary>
    public enum PdoInfoKind {
        
        qiLockStateTransmissionType = 262144,
        
        qiLockStateCOBID = 131072,
        
        qiLockStateMapping = 65536,
        
        qiMappingEpl = 256,
        
        qiCOBID = 32,
        
        qiEnabled = 1,
        
        qiEDS = 0,
    }
    
    /// <summary>
    /// dwMappedObjects and wCapMapping are kept apart from asMapping, and the struct never checks
    /// them against asMapping.Length. asMapping is null by default and shared between copies of the
    /// struct.
    /// </summary>
    public struct PdoInfoMappingEpl {
        
        public bool bIsInNotOut;
        
        public ushort wPDOno;
        
        public uint dwMappedObjects;
        
        public MappedObjectEpl[] asMapping;
        
        public ushort wCapMapping;
    }
    
    public struct PdoLayout {
        
        public bool bIsInNotOut;
        
        public ushort wPDOno;
        
        public uint dwByteOffsetInPI;
        
        public uint dwByteLength;
        
        public uint dwPDOOffsetInPI;
    }
    
    public struct ProjectInfoBaudrate {
        
        public ushort wBaudrate;
    }
    
    /// <summary>
    /// Overlapping views with matching types. Powerlink's first field, wReserved, is in the place
    /// CanOpen uses for wBaudrate; three uints follow in both views.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit, Pack=8)]
    public struct ProjectInfoCommPar {
        
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public ProjectInfoCommParCanOpen CanOpen;
        
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public ProjectInfoCommParPowerlink Powerlink;
        
        public struct ProjectInfoCommParCanOpen {
            
            public ushort wBaudrate;
            
            public uint dwHeartbeatInterval;
            
            public uint dwSyncPeriod;
            
            public uint dwMinCycletime;
        }
        
        public struct ProjectInfoCommParPowerlink {
            
            public ushort wReserved;
            
            public uint dwMaxCycletime;
            
            public uint dwCycletime;
            
            public uint dwMinCycletime;
        }
    }
    
    /// <summary>
    /// Same field list as DeviceInfoElementInfo, including the boxed System.ValueType timestamps
    /// that must be unboxed to read.
    /// </summary>
    public struct ProjectInfoElementInfo {
        
        public string bstrName;
        
        public string bstrDescription;
        
        public string bstrVersion;
        
        public System.ValueType CreationDateTime;
        
        public System.ValueType ModificationDateTime;
        
        public Belrilor.ConfigurationFramework.Interop.ElementInfoTechnology eTechnology;
    }
    
    public struct ProjectInfoGeneral {
        
        public ushort wNodeCnt;
        
        public ushort wMasterCnt;
    }
    
    public struct ProjectInfoHeartbeat {
        
        public uint dwHeartbeatInterval;
    }
    
    /// <summary>
    /// afSlaves is a bool array reference, null by default and shared by copies of the struct.
    /// </summary>
    public struct ProjectInfoHeartbeatMasked {
        
        public uint dwHeartbeatInterval;
        
        public bool[] afSlaves;
    }
    
    /// <summary>
    /// piHeartbeatMasked 133 is piHeartbeat's 5 plus 128, mirroring diHeartbeat254. piSync,
    /// piSlaveAssignmentLB, piSlaveAssignmentLMB and piElementInfo reuse the diX values 6, 7, 8 and
    /// 65535.
    /// </summary>
    public enum ProjectInfoKind {
        
        piElementInfo = 65535,
        
        piSlaveAssignmentLMB = 8,
        
        piSlaveAssignmentLB = 7,
        
        piSync = 6,
        
        piHeartbeatMasked = 133,
        
        piHeartbeat = 5,
        
        piBaudrate = 3,
        
        piCommPar = 2,
        
        piRessources = 1,
        
        piGeneral = 0,
    }
    
    /// <summary>
    /// All fields are ushort, so each is limited to 0 to 65535. Minimum and maximum fields are
    /// independent, and nothing in the struct keeps a minimum at or below its maximum.
    /// </summary>
    public struct ProjectInfoResources {
        
        public ushort wMaxNodes;
        
        public ushort wMinSlaveNodeId;
        
        public ushort wMaxSlaveNodeId;
        
        public ushort wMasterNodeId;
        
        public ushort wMaxRxPDOs;
        
        public ushort wMaxTxPDOs;
        
        public ushort wMinPdoCobid;
        
        public ushort wMaxPdoCobid;
        
        public ushort wSizePII;
        
        public ushort wSizePIO;
        
        public ushort wVersion;
    }
    
    /// <summary>
    /// Names every bit from 0 to 7. Packed by position, IsSlave_Bit0 and IsMandatorySlave_Bit3
    /// alone give 1 + 8 = 9.
    /// </summary>
    public struct ProjectInfoSlaveAssignmentLB {
        
        public bool IsSlave_Bit0;
        
        public bool Reserved_Bit1;
        
        public bool OnErrorRestart_Bit2;
        
        public bool IsMandatorySlave_Bit3;
        
        public bool IsStateCriticalNode_Bit4;
        
        public bool DoVersionCheck_Bit5;
        
        public bool DoSoftwareUpdate_Bit6;
        
        public bool Reserved_Bit7;
    }
    
    public struct ProjectInfoSlaveAssignmentLMB {
        
        public bool IsAsyncOnly_Bit8;
        
        public bool IsMultiplexed_Bit9;
        
        public bool IsRouterType1_Bit10;
        
        public bool IsRouterType2_Bit11;
        
        public bool MnTransmitsPRes_Bit12;
        
        public bool MultipleASnd_Bit13;
        
        public bool IsPResChaining_Bit14;
        
        public bool Reserved_Bit15;
    }
    
    /// <summary>
    /// Overlapping (uint, uint) views. The first field is dwSyncPeriod under CanOpen and
    /// dwCycletime under Powerlink, while dwMinCycletime keeps its name in both.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Explicit, Pack=8)]
    public struct ProjectInfoSync {
        
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public ProjectInfoSyncCanOpen CanOpen;
        
        [System.Runtime.InteropServices.FieldOffsetAttribute(0)]
        public ProjectInfoSyncPowerlink Powerlink;
        
        public struct ProjectInfoSyncCanOpen {
            
            public uint dwSyncPeriod;
            
            public uint dwMinCycletime;
        }
        
        public struct ProjectInfoSyncPowerlink {
            
            public uint dwCycletime;
            
            public uint dwMinCycletime;
        }
    }
    
    /// <summary>
    /// urAll (-786433) is the bitwise complement of 786432 (262144 + 524288). It sets every bit,
    /// the sign bit included, except urTolerateMissingSlaves and urTolerateAdditionalSlaves, which
    /// must be ORed in explicitly. For example, urIncludeRPDO | urIncludeTPDO |
    /// urTolerateMissingSlaves = 262147.
    /// </summary>
    [System.FlagsAttribute()]
    public enum UploadRule {
        
        urAll = -786433,
        
        /// <summary>
        /// urIgnoreAllWriteErrors and urRestoreDefaults are both 65536, so setting either sets the
        /// other and they cannot be told apart.
        /// </summary>
        urIgnoreAllWriteErrors = 65536,
        
        urTolerateAdditionalSlaves = 524288,
        
        urTolerateMissingSlaves = 262144,
        
        urCheckSlaveAssignDontIgnoreZero = 131072,
        
        urRestoreDefaults = 65536,
        
        /// <summary>
        /// 65535 covers every Include bit from 1 to 128 but nothing from 65536 up.
        /// </summary>
        urIncludeAll = 65535,
        
        /// <summary>
        /// 240 = 16 + 32 + 64 + 128, exactly urIncludeManu2000 through urIncludeManu5000 combined.
        /// The comm and PDO bits 1, 2, 4 and 8 make up the rest of the low byte.
        /// </summary>
        urIncludeProfile = 240,
        
        urIncludeManu5000 = 128,
        
        urIncludeManu4000 = 64,
        
        urIncludeManu3000 = 32,
        
        urIncludeManu2000 = 16,
        
        urIncludeCommHigher = 8,
        
        urIncludeComm = 4,
        
        urIncludeTPDO = 2,
        
        urIncludeRPDO = 1,
        
        /// <summary>
        /// Bit 21, which urAll already contains.
        /// </summary>
        urCheckSlaveAssignDeviceTypeStrict = 2097152,
    }
}
