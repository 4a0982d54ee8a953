/*
 * Exposes all eight bits, 0 through 7, of the slave assignment as separate boolean properties,
 * each with the bit number in its name and its own change event. IProject reaches it through
 * SlaveAssignmentLBProjectInfo. IsPowerlink is the only read-only member and the only one without
 * an event. The reserved bits 1 and 7 are settable like the others.
 */
using System;

namespace Belrilor.BrickBinding
{
    /// <summary>
    /// CANopen slave assignment bits in the LB matser node
    /// All documented bits (1,...7) are mandatory and supported.
    /// </summary>
    public interface IProjectInfoSlaveAssignmentLB
    {
        event EventHandler DoSoftwareUpdateBit6Changed;
        event EventHandler DoVersionCheckBit5Changed;
        event EventHandler IsMandatorySlaveBit3Changed;
        event EventHandler IsSlaveBit0Changed;
        event EventHandler IsStateCriticalNodeBit4Changed;
        event EventHandler OnErrorRestartBit2Changed;
        event EventHandler ReservedBit1Changed;
        event EventHandler ReservedBit7Changed;
        bool DoSoftwareUpdateBit6 { get; set; }
        bool DoVersionCheckBit5 { get; set; }
        bool IsMandatorySlaveBit3 { get; set; }
        bool IsPowerlink { get; }
        bool IsSlaveBit0 { get; set; }
        bool IsStateCriticalNodeBit4 { get; set; }
        bool OnErrorRestartBit2 { get; set; }
        bool ReservedBit1 { get; set; }
        bool ReservedBit7 { get; set; }
    }
}
