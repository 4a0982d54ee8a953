using System;

namespace Belrilor.BrickBinding
{
    /// <summary>
    /// communications heartbeat time
    /// </summary>
    public interface IProjectInfoHeartbeat
    {
        /// <summary>
        /// <para>gets/sets the index object image structure change event</para>
        /// </summary>
        event EventHandler HeartbeatIntervalChanged;
        /// <summary>
        /// <para>gets/sets the heartbeat time in 100us steps.</para>
        /// <para>setting a value of zero means no heartbeat is required</para>
        /// <exception cref="RangeException">values between zero and 65535 are allowed</exception>
        /// </summary>
        long HeartbeatInterval { get; set; }
        /// <summary>
        /// indicates whether this info is powerlink conform
        /// </summary>
        bool IsPowerlink { get; }
    }
}
