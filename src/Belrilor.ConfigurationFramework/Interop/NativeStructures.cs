using System;
using System.Runtime.InteropServices;

namespace Belrilor.ConfigurationFramework.Interop
{
    /// <summary>
    /// Native notification record of the configuration engine; entries are ordered by kind.
    /// </summary>
    internal struct Notification
    {
        public NotificationKind kind;
    }

    /// <summary>
    /// Native object address: main index and subindex, 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct tagObject
    {
        public uint dwIndex;
        public uint dwSubIndex;
    }

    /// <summary>
    /// Native one-dimensional safe array descriptor.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct tagSAFEARRAY
    {
        public ushort cDims;
        public ushort fFeatures;
        public uint cbElements;
        public uint cLocks;
        public IntPtr pvData;
        public uint cElements;
        public int lLbound;
    }

    #region native structures holding BSTR handles

    internal struct tagDeviceInfoSlaveAssignmentLMB { public uint szSlaveName; }

    internal struct tagDeviceInfoSlaveAssignmentLB { public uint szSlaveName; }

    internal struct tagModuleInfoObjects { public uint szName; }

    internal struct tagModuleInfoEDScomments { public uint szName; public uint szValue; }

    internal struct tagModuleInfoEDS { public uint szName; public uint szEdsObjectName; public uint szValue; }

    internal struct tagDeviceInfoEDScomments { public uint szValue1; public uint szName; }

    internal struct tagDeviceInfoBootupDirective { public uint szName; }

    internal struct tagObjectInfoBSTR { public uint szName; }

    internal struct tagErrorContext { public ErrorContextKind enContextType; public uint szName; public uint szParameter; }

    internal struct tagObjectInfoEDS
    {
        public uint szDataName;
        public uint szEdsObjectName;
        public uint szObjectName;
        public uint szPdoMapSubIndexName;
        public uint szSDOParamName;
    }

    internal struct tagObjectInfoEDSSubExtend
    {
        public uint szDataName;
        public uint szEdsObjectName;
        public uint szObjectName;
        public uint szPdoMapSubIndexName;
        public uint szSDOParamName;
    }

    internal struct tagCatalogKeyToNodeId { public uint szName; }

    internal struct tagFileInfoEDS
    {
        public uint szCompatInformation;
        public uint szComment;
        public uint szContactInformation;
        public uint szLicInformation;
        public uint szProfiles;
        public uint szVendorInformation;
    }

    internal struct tagDeviceInfoEDS
    {
        public uint szName;
        public uint szDefFileDescription;
        public uint szDefFileFullPath;
        public uint szDefFileName;
    }

    internal struct tagDeviceInfoNodeGuarding { public uint szStateMask; }

    internal struct tagDeviceInfoHeartbeat254 { public uint szOperational; }

    internal struct tagDeviceInfoHeartbeat { public uint szHeartbeat; }

    internal struct tagDeviceInfoGeneral { public uint szCommPortName; }

    internal struct stDeviceInfoSyncCAN { public uint szDeviceOperational; }

    internal struct tagDeviceInfoSync { public uint szCommunicationCyclePeriod; }

    internal struct tagDeviceInfoEDSdummyusage { public uint szComment; }

    internal struct tagElementInfo { public uint szElementValue; public uint szReserved; public uint szVendor; }

    #endregion

    /// <summary>
    /// Native memory functions of the configuration engine's runtime, served by <see cref="Marshal"/>.
    /// </summary>
    internal static unsafe class NativeMemory
    {
        public static void* @new(uint size)
        {
            return (void*)Marshal.AllocHGlobal((int)size);
        }

        public static void delete(void* pointer)
        {
            Marshal.FreeHGlobal((IntPtr)pointer);
        }

        /// <summary>
        /// Takes a BSTR handle as stored in the structures above and widens it to a pointer before
        /// freeing.
        /// </summary>
        public static void SysFreeString(uint bstr)
        {
            Marshal.FreeBSTR((IntPtr)bstr);
        }
    }

    internal partial class StructMarshaler
    {
        /// <summary>
        /// Copies count bytes into a new one-dimensional byte safe array.
        /// </summary>
        public static unsafe void BytesToSafeArray(byte* data, tagSAFEARRAY** dataArray, int count)
        {
            tagSAFEARRAY* array = (tagSAFEARRAY*)NativeMemory.@new((uint)sizeof(tagSAFEARRAY));
            array->cDims = 1;
            array->fFeatures = 0;
            // Byte elements, one byte each. With lLbound 0, valid indices run 0 to count - 1, e.g.
            // count 4 gives 0–3.
            array->cbElements = 1;
            array->cLocks = 0;
            array->pvData = Marshal.AllocHGlobal(count);
            array->cElements = (uint)count;
            array->lLbound = 0;
            // The output pointer is written last, so it keeps its old value if an allocation or
            // the copy throws.
            Buffer.MemoryCopy(data, (void*)array->pvData, count, count);
            *dataArray = array;
        }
    }
}
