using System;

namespace Belrilor.BrickBinding
{
    /// <summary>
    /// Project synchronisation parameter.
    /// </summary>
    public interface IProjectInfoSync
    {
        /// <summary>
        /// gets projects synchronisation parameter for canopen in use. 
        /// </summary>
        IProjectInfoSyncCanOpen CanOpen { get; }
        /// <summary>
        /// gets projects synchronisation parameter for powerlink in use. 
        /// </summary>
        IProjectInfoSyncPowerlink Powerlink { get; }
        /// <summary>
        /// True when the powerlink synchronisation parameters are the ones in use rather than the
        /// canopen ones.
        /// </summary>
        bool IsPowerlink { get; }
    }
    /// <summary>
    /// Project synchronisation parameter for canopen.
    /// </summary>
    public interface IProjectInfoSyncCanOpen
    {
        /// <summary>
        /// Unlike IProjectInfoCommParCanOpen, these timing values can be set here.
        /// </summary>
        long MinCycletime { get; set; }
        event EventHandler MinCycletimeChanged;
        /// <summary>
        /// The sync period is raised through SyncPeriodChanged; the same value is read only in
        /// IProjectInfoCommParCanOpen.
        /// </summary>
        long SyncPeriod { get; set; }
        event EventHandler SyncPeriodChanged;
    }
    /// <summary>
    /// Project synchronisation parameter for powerlink.
    /// </summary>
    public interface IProjectInfoSyncPowerlink
    {
        /// <summary>
        /// The cycle time can be set here, while IProjectInfoCommParPowerlink only reads it.
        /// </summary>
        long CycleTime { get; set; }
        event EventHandler CycleTimeChanged;
        long MinCycletime { get; set; }
        event EventHandler MinCycletimeChanged;
    }
}
