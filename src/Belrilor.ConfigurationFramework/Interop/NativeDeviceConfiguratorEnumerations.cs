using System;
using Belrilor.ConfigurationFramework;

namespace Belrilor.ConfigurationFramework.Interop
{
	// Object attribute kinds.
	[System.FlagsAttribute()]
	public enum AttributeKind : int
	{
		
		// All attributes.
		akAll = -1,
		
		// Auto create allowed.
		akAutoCreate = 0x200000,
		
		// Artificial object.
		akArtificial = 0x100000,
		
		// All bits referring to an EDS value.
		akAllEDS = 0xFFFF,
		
		// The object is scanned during "not reset" state.
		akForceWrite = 0x80000,
		
		// The object is not scanned during "not reset" state.
		akExcludeWrite = 0x40000,
		
		// This value has been changed.
		akChanged = 0x20000,
		
		// This value has not been changed from its default value.
		akUnChanged = 0x10000,
		
		// Access is write only.
		akWriteOnly = 0x40,
		
		// Access is read only.
		akReadOnly = 0x20,
		
		// Access is read/write.
		akReadWrite = 0x10,
		
		// Object is active mapped.
		akMappedActive = 0x8,
		
		// Object is mapped.
		akMapped = 0x4,
		
		// Object is mappable.
		akMappable = 0x2,
		
		// Object is not mappable.
		akNotMappable = 0x1,
	}
	
    /// <summary>
    /// Allow only applicable attributes.
    /// </summary>
    public enum AttributeKindCDC : int
    {
        
        // All bits referring to object value not an EDS value.
        akCDCall = 0xFFFF,
        
        // Return exact settings.
        akCDCexact = 0x10000,
        
        // Allow artificial entries for the epilogue part.
        akCDCepilogue = 0x80,
        
        // Allow artificial entries for the prologue part.
        akCDCprologue = 0x1,
    }
	
	// Bootup restore mode flags.
	[System.FlagsAttribute()]
	public enum BootupDirectiveRestoreMode : int
	{
		
		// Restore all (optional).
		bdRestoreApp = 0x3,
		
		// Restore communication parameters specified (optional).
		bdRestoreComm = 0x2,
		
		// Restore all (optional).
		bdRestoreAll = 0x1,
		
		// Don't restore (optional).
		bdRestoreNone = 0x0,
	}

    /// <summary>
    /// COB-ID in error.
    /// </summary>
    public unsafe struct COBIDError
    {
        /// <summary>
        /// A single unsigned 32-bit field, so the structure has the size and layout of one native
        /// 32-bit value.
        /// </summary>
        public System.UInt32 dwCOBID;	// COBID in error.
    };
}
