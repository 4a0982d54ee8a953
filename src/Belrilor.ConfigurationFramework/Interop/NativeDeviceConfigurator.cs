using System;
using Belrilor.ConfigurationFramework;

namespace Belrilor.ConfigurationFramework.Interop
{
	// Allow only applicable rules.
	[System.FlagsAttribute()]
	public enum AddNodeRule : int
	{
		/// <summary>
		/// This is the only member of this flags type, so a value of 0 leaves this rule unset.
		/// </summary>
		arAllowEmptyDevice = 0x40000,
	}

	// Calculation rule.
	[System.FlagsAttribute()]
	public enum CalculateRule : int
	{
		
		// All rules.
		crAll = -65536,
		
		// Add heartbeat entries for heartbeat consumer stated as configured.
		crFillInConsHeartbeat = 0x100000,
		
		// Clear all unused PDO's
		crClearAllUnusedPDOs = 0x20000,
		
		// Clear all unused PDO's downwards begining with the highest one in use.
		crClearUnusedPDOs = 0x10000,
		
		// Manual PDO mapping (1), no automatic PDO mapping (0).
		crManual = 0x2,
		
		// Automatic PDO mapping (1), no manual PDO mapping (0).
		crAutomatic = 0x1,
		
		// Add missing entries in the SlaveAssignment list and remove obsolete entries.
		crFillISlaveAssign = 0x200000,
	}
}
