/*
 * Declares a project's resource limits, which IProjectServer.CreateProject takes as input and
 * IProject exposes through RessourcesProjectInfo. Each of the eight settable limits has its own
 * change event. MasterNodeID, MaxNodes, IsPowerlink and Version are read-only and have no event.
 */
using System;

namespace Belrilor.BrickBinding
{
    public interface IProjectInfoResources
    {
        event EventHandler MaxPdoCobIDChanged;
        event EventHandler MaxRxPDOsChanged;
        event EventHandler MaxSlaveNodeIDChanged;
        event EventHandler MaxTxPDOsChanged;
        event EventHandler MinPdoCobIDChanged;
        event EventHandler MinSlaveNodeIDChanged;
        event EventHandler SizePIIChanged;
        event EventHandler SizePIOChanged;
        bool IsPowerlink { get; }
        int MasterNodeID { get; }
        int MaxNodes { get; }
        int MaxPdoCobID { get; set; }
        int MaxRxPDOs { get; set; }
        int MaxSlaveNodeID { get; set; }
        int MaxTxPDOs { get; set; }
        int MinPdoCobID { get; set; }
        int MinSlaveNodeID { get; set; }
        int SizePII { get; set; }
        int SizePIO { get; set; }
        /// <summary>
        /// project data structure layout version
        /// </summary>
        int Version { get; }
    }
}
