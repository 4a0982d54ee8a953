using System;

namespace Belrilor.BrickBinding
{
    /// <summary>
    /// Project general informations.
    /// </summary>
    public interface IProjectInfoGeneral
    {
        /// <summary>
        /// Raised when MasterCnt changes.
        /// </summary>
        event EventHandler MasterCntChanged;
        /// <summary>
        /// Raised when NodeCnt changes, though the count itself is documented as not incremented.
        /// </summary>
        event EventHandler NodeCntChanged;
        /// <summary>
        /// not supported (no increment)
        /// </summary>
        bool IsPowerlink { get; }
        /// <summary>
        /// counts master nodes
        /// </summary>
        int MasterCnt { get; }
        /// <summary>
        /// counts all nodes
        /// not supported (no increment)
        /// </summary>
        int NodeCnt { get; }
    }
}
