using System;
using System.Runtime.InteropServices;
using Belrilor.ConfigurationFramework;


namespace Belrilor.ConfigurationFramework.Interop
{
    /// <summary>
    /// Utility class for structure marshaling.
    /// </summary>
    internal partial class StructMarshaler
    {
        #region operation

        /// <summary>
        /// Hidden default constructor to prevent from making an instance.
        /// </summary>
        private StructMarshaler()
        {}
        
        /// <summary>
        /// Convert the specified character string into a native string of 16-bit characters.
        /// </summary>
        /// <param name="string">String to be converted.</param>
        /// <returns>The native representation of the string.</returns>
        public static unsafe char* ManagedToNative(string @string)
        {
            // StringToBSTR allocates a new BSTR that the caller owns and must release with
            // SysFreeString, or it leaks. A null string gives a null pointer.
            return ((char*)(void*)Marshal.StringToBSTR(@string));
        }

        /// <summary>
        /// Packs the main index and subindex into an 8-byte native block and copies that block into
        /// a SAFEARRAY.
        /// </summary>
        public static unsafe void ManagedToNative(ObjectIndex mstruct, tagSAFEARRAY** dataArray)
        {             
            // The size 8 is used for both the allocation and the copy below, so the two must stay
            // equal and match the layout of tagObject.
            tagObject* tag = (tagObject*)NativeMemory.@new(8);
            tag->dwIndex = mstruct.dwMainIndex;
            tag->dwSubIndex = mstruct.dwSubIndex;
            BytesToSafeArray((byte*)tag, dataArray, 8);
            // The temporary block is deleted right after the copy, so BytesToSafeArray must copy
            // the bytes rather than keep the pointer.
            NativeMemory.delete(tag); 
        }
        /// <summary>
        /// Reads characters up to the first null character, so a BSTR with embedded nulls is cut
        /// short. A null pointer gives an empty string. The native string is not freed here.
        /// </summary>
        public static unsafe string NativeToManaged(char* bstrString)
        {
            return new string(bstrString);
        }

        /// <summary>
        /// Convert a <see cref="VARIANT_BOOL"/> value into a <see cref="System.Boolean"/> value.
        /// </summary>
        /// <param name="value"><see cref="VARIANT_BOOL"/> value to convert.</param>
        /// <returns><see cref="System.Boolean"/> value.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool VariantBoolToManagedBool(short value)
        {
            // VARIANT_FALSE is 0; any other value, VARIANT_TRUE (-1) included, gives true.
            return value != 0;
        }
        
        /// <summary>
        /// Convert a <see cref="System.Boolean"/> value into a <see cref="short"/> value.
        /// </summary>
        /// <param name="value"><see cref="System.Boolean"/> value to convert.</param>
        /// <returns><see cref="short"/> value.</returns>
        public static short ManagedBoolToVariantBool([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Writes VARIANT_TRUE (-1) for true and VARIANT_FALSE (0) for false, which
            // VariantBoolToManagedBool reads back as the same value.
            return (short)(value == true ? -1 : 0);
        }

        #region memory deallocation

        /// <summary>
        /// Each FreeStructure overload frees only the BSTR fields inside the structure, never the
        /// structure itself. A field that holds 0 is skipped.
        /// </summary>
        public static unsafe void FreeStructure(tagDeviceInfoSlaveAssignmentLMB* ustruct)
        {
            uint uBStr = ustruct->szSlaveName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                // Resetting the field to 0 after freeing makes a second FreeStructure call on the
                // same structure do nothing.
                ustruct->szSlaveName = 0;
            }
        }

        public static unsafe void FreeStructure(tagModuleInfoObjects* ustruct)
        {
            uint uBStr = ustruct->szName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szName = 0;
            }
        }

        /// <summary>
        /// Each string field is checked and freed on its own, so a structure with only some strings
        /// set is handled.
        /// </summary>
        public static unsafe void FreeStructure(tagModuleInfoEDScomments* ustruct)
        {
            uint uBStr = ustruct->szName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szName = 0;
            }

            uBStr = ustruct->szValue;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szValue = 0;
            }
        }

        /// <summary>
        /// Frees the name, the EDS object name and the value. The order does not matter because the
        /// fields are independent.
        /// </summary>
        public static unsafe void FreeStructure(tagModuleInfoEDS* ustruct)
        {
            uint uBStr = ustruct->szName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szName = 0;
            }

            uBStr = ustruct->szEdsObjectName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szEdsObjectName = 0;
            }

            uBStr = ustruct->szValue;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szValue = 0;
            }
        }

        /// <summary>
        /// Frees szValue1 and szName; any other fields of this structure are left untouched.
        /// </summary>
        public static unsafe void FreeStructure(tagDeviceInfoEDScomments* ustruct)
        {
            uint uBStr = ustruct->szValue1;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szValue1 = 0;
            }

            uBStr = ustruct->szName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szName = 0;
            }
        }

        public static unsafe void FreeStructure(tagDeviceInfoBootupDirective* ustruct)
        {
            uint uBStr = ustruct->szName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szName = 0;
            }
        }

        public static unsafe void FreeStructure(tagObjectInfoBSTR* ustruct)
        {
            uint uBStr = ustruct->szName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szName = 0;
            }
        }

        public static unsafe void FreeStructure(tagDeviceInfoSlaveAssignmentLB* ustruct)
        {
            uint uBStr = ustruct->szSlaveName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szSlaveName = 0;
            }
        }
        
        /// <summary>
        /// Which string field is in use depends on the context type, so only that field is freed.
        /// </summary>
        public static unsafe void FreeStructure(tagErrorContext* ustruct)
        {
            // The type is read before any field is freed because it decides which field is valid.
            switch (ustruct->enContextType)
            {
            // A device key holds its string in szName.
            case ErrorContextKind.ecDeviceKey:
                {
                    uint uBStr = ustruct->szName;

                    // free memory of string
                    if(0 != uBStr)
                    {
                        NativeMemory.SysFreeString(uBStr);
                        ustruct->szName = 0;
                    }
                }

                break;
            // An object link and an import both hold their string in szParameter.
            case ErrorContextKind.ecObjectLink:
                {
                    uint uBStr = ustruct->szParameter;

                    // free memory of string
                    if(0 != uBStr)
                    {
                        NativeMemory.SysFreeString(uBStr);
                        ustruct->szParameter = 0;
                    }
                }
                break;
            case ErrorContextKind.ecImport:
                {

                    uint uBStr = ustruct->szParameter;

                    // free memory of string
                    if(0 != uBStr)
                    {
                        NativeMemory.SysFreeString(uBStr);
                        ustruct->szParameter = 0;
                    }
                }
                        
                break;
            }
            // For any other context type nothing is freed and the structure is left as it was.
            return;
        }

        /// <summary>
        /// Frees all five string fields. Each one is checked for 0 on its own.
        /// </summary>
        public static unsafe void FreeStructure(tagObjectInfoEDS* ustruct)
        {
            uint uBStr = ustruct->szDataName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szDataName = 0;
            }

            uBStr = ustruct->szEdsObjectName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szEdsObjectName = 0;
            }

            uBStr = ustruct->szObjectName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szObjectName = 0;
            }

            uBStr = ustruct->szPdoMapSubIndexName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szPdoMapSubIndexName = 0;
            }

            uBStr = ustruct->szSDOParamName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szSDOParamName = 0;
            }
        }
     
		public static unsafe void FreeStructure(tagCatalogKeyToNodeId* ustruct)
        {
            uint uBStr = ustruct->szName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szName = 0;
            }
        }

        /// <summary>
        /// Frees all six text fields of the file information, each only when it is set.
        /// </summary>
        public static unsafe void FreeStructure(tagFileInfoEDS* ustruct)
        {
            uint uBStr = ustruct->szCompatInformation;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szCompatInformation = 0;
            }
            
            uBStr = ustruct->szComment;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szComment = 0;
            }
       
            uBStr = ustruct->szContactInformation;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szContactInformation = 0;
            }

            uBStr = ustruct->szLicInformation;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szLicInformation = 0;
            }

            uBStr = ustruct->szProfiles;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szProfiles = 0;
            }

            uBStr = ustruct->szVendorInformation;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szVendorInformation = 0;
            }
            
        }

        /// <summary>
        /// Frees the name and the three definition-file strings: description, full path and file
        /// name.
        /// </summary>
        public static unsafe void FreeStructure(tagDeviceInfoEDS* ustruct)
        {
            uint uBStr = ustruct->szName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szName = 0;
            }

            uBStr = ustruct->szDefFileDescription;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szDefFileDescription = 0;
            }

            uBStr = ustruct->szDefFileFullPath;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szDefFileFullPath = 0;
            }

            uBStr = ustruct->szDefFileName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szDefFileName = 0;
            }
        }
        
        public static unsafe void FreeStructure(tagDeviceInfoNodeGuarding* ustruct)
        {
            uint uBStr = ustruct->szStateMask;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szStateMask = 0;
            }
        }
        
        public static unsafe void FreeStructure(tagDeviceInfoHeartbeat254* ustruct)
        {
            uint uBStr = ustruct->szOperational;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szOperational = 0;
            }
        }

        public static unsafe void FreeStructure(tagDeviceInfoHeartbeat* ustruct)
        {
            uint uBStr = ustruct->szHeartbeat;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szHeartbeat = 0;
            }
        }
        
        public static unsafe void FreeStructure(tagDeviceInfoGeneral* ustruct)
        {
            uint uBStr = ustruct->szCommPortName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szCommPortName = 0;
            }
        }

        public static unsafe void FreeStructure(stDeviceInfoSyncCAN* ustruct)
        {
            uint uBStr = ustruct->szDeviceOperational;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szDeviceOperational = 0;
            }
        }

        public static unsafe void FreeStructure(tagDeviceInfoSync* ustruct)
        {
            uint uBStr = ustruct->szCommunicationCyclePeriod;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szCommunicationCyclePeriod = 0;
            }
        }

        /// <summary>
        /// Frees the same five string fields as tagObjectInfoEDS.
        /// </summary>
        public static unsafe void FreeStructure(tagObjectInfoEDSSubExtend* ustruct)
        {
            uint uBStr = ustruct->szDataName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szDataName = 0;
            }

            uBStr = ustruct->szEdsObjectName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szEdsObjectName = 0;
            }

            uBStr = ustruct->szObjectName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szObjectName = 0;
            }

            uBStr = ustruct->szPdoMapSubIndexName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szPdoMapSubIndexName = 0;
            }

            uBStr = ustruct->szSDOParamName;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szSDOParamName = 0;
            }
        }

        public static unsafe void FreeStructure(tagDeviceInfoEDSdummyusage* ustruct)
        {
            uint uBStr = ustruct->szComment;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szComment = 0;
            }
        }

		/// <summary>
		/// szReserved is freed like the other fields whenever it is nonzero.
		/// </summary>
		public static unsafe void FreeStructure(tagElementInfo* ustruct)
        {
            uint uBStr = ustruct->szElementValue;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szElementValue = 0;
            }

            uBStr = ustruct->szReserved;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szReserved = 0;
            }

            uBStr = ustruct->szVendor;

            // free memory of string
            if(0 != uBStr)
            {
                NativeMemory.SysFreeString(uBStr);
                ustruct->szVendor = 0;
            }
		}
        #endregion

        #endregion
    }
}
