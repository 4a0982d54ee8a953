using System;

namespace Belrilor.BrickBinding
{
    /// <summary>
    /// communications baudrate
    /// </summary>
    public interface IProjectInfoBaudrate
    {
        /// <summary>
        /// <para>gets/sets the index object image structure change event</para>
        /// </summary>
        event EventHandler BaudrateChanged;
        /// <summary>
        /// <para>gets/sets the baudrate in 1kbit/s increments.</para>
        /// <exception cref="RangeException">values other than 10, 20, 50, 125, 250, 500, 800, and 1000 kbits</exception>
        /// </summary>
        int Baudrate { get; set; }
        /// <summary>
        /// indicates whether this info is powerlink conform
        /// </summary>
        bool IsPowerlink { get; }
    }
}
