using System;

namespace Belrilor.BrickBinding
{
    /// <summary>
    /// <para>definies how an upload process is executed</para>
    /// </summary>
    [Flags]
    public enum UploadRule : uint
    {
        /// <summary>
        /// <para>all rules reset</para>
        /// </summary>
        None = 0,
        /// <summary>
        /// <para>upload receive process data object configuration from device</para>
        /// </summary>
        IncludeRPDO = 0x0001,
        /// <summary>
        /// <para>upload transmit process data object configuration from device</para>
        /// </summary>
        IncludeTPDO = 0x0002,
        /// <summary>
        /// <para>upload communication profile index objects from device</para>
        /// </summary>
        IncludeComm = 0x0004,
        /// <summary>
        /// <para>upload communication profile higher index objects from device</para>
        /// </summary>
        IncludeCommHigher = 0x0008,
        /// <summary>
        /// <para>upload manufacturer specific (2000-range) index objects from device</para>
        /// </summary>
        IncludeManu2000 = 0x0010,
        /// <summary>
        /// <para>upload manufacturer specific (3000-range) index objects from device</para>
        /// </summary>
        IncludeManu3000 = 0x0020,
        /// <summary>
        /// <para>upload manufacturer specific (4000-range) index objects from device</para>
        /// </summary>
        IncludeManu4000 = 0x0040,
        /// <summary>
        /// <para>upload manufacturer specific (5000-range) index objects from device</para>
        /// </summary>
        IncludeManu5000 = 0x0080,
        /// <summary>
        /// <para>upload profile (6000-9ffff-range) index objects from device</para>
        /// </summary>
        IncludeProfile = 0x00f0,
        /// <summary>
        /// <para>upload all index objects from device</para>
        /// </summary>
        IncludeAll = 0xffff,
        /// <summary>
        /// <para>restore device default index objects' values</para>
        /// </summary>
        RestoreDefaults = 0x00010000,
        /// <summary>
        /// <para>CheckSlaveAssign 0=ignore/1=don't ignore</para>
        /// </summary>
        CheckSlaveAssignDontIgnoreZero = 0x00020000,
        /// <summary>
        /// <para>accept master's, but device slave assignments</para>
        /// </summary>
        TolerateMissingSlaves = 0x00040000,
        /// <summary>
        /// <para>accept device's, but master slave assignments</para>
        /// </summary>
        TolerateAdditionalSlaves = 0x00080000,
        /// <summary>
        /// <para>accept device's, but master slave assignments</para>
        /// <para>checks in addition the device type not only the feature flags</para>
        /// </summary>
        CheckSlaveAssignDeviceTypeStrict = 0x00200000,
        /// <summary>
        /// <para>all rules set except the tolerance rules</para>
        /// </summary>
        All = 0xffffffff & ~TolerateMissingSlaves & ~TolerateAdditionalSlaves
    }
}
