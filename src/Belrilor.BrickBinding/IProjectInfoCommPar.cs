using System;

namespace Belrilor.BrickBinding
{
    /// <summary>
    /// Project communication parameter.
    /// </summary>
    public interface IProjectInfoCommPar
    {
        /// <summary>
        /// gets projects communication parameter for canopen in use. 
        /// </summary>
        IProjectInfoCommParCanOpen CanOpen { get; }
        /// <summary>
        /// gets projects communication parameter for powerlink in use. 
        /// </summary>
        IProjectInfoCommParPowerlink Powerlink { get; }
        /// <summary>
        /// True when the powerlink parameter set is the one in use rather than the canopen one.
        /// </summary>
        bool IsPowerlink { get; }
    }
    /// <summary>
    /// Project communication parameter for canopen.
    /// </summary>
    public interface IProjectInfoCommParCanOpen
    {
        /// <summary>
        /// Baudrate in kbit/s, in the same units as IProjectInfoBaudrate.
        /// </summary>
        int Baudrate { get; set; }
        event EventHandler BaudrateChanged;
        /// <summary>
        /// Heartbeat time in 100us steps, in the same units as IProjectInfoHeartbeat; read only
        /// here.
        /// </summary>
        long HeartbeatInterval { get; }
        event EventHandler HeartbeatIntervalChanged;
        /// <summary>
        /// These timing values are read only in this interface; set them through IProjectInfoSync.
        /// </summary>
        long MinCycletime { get; }
        event EventHandler MinCycletimeChanged;
        long SyncPeriod { get; }
        event EventHandler SyncPeriodChanged;
    }
    /// <summary>
    /// Project communication parameter for powerlink.
    /// </summary>
    public interface IProjectInfoCommParPowerlink
    {
        /// <summary>
        /// Powerlink timing values are read only here; the cycle time can be set through
        /// IProjectInfoSyncPowerlink.
        /// </summary>
        long CycleTime { get; }
        event EventHandler CycleTimeChanged;
        long MaxCycleTime { get; }
        event EventHandler MaxCycleTimeChanged;
        long MinCycletime { get; }
        event EventHandler MinCycletimeChanged;
    }
}
