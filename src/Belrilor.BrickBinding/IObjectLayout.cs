namespace Belrilor.BrickBinding
{
    /// <summary>
    /// <para>read only information, related to an object</para>
    /// <para>normal (not powerlink) object: pointer in process image and the word swap value</para>
    /// <para>powerlink object: the powerlink process image structure</para>
    /// </summary>
    public interface IObjectLayout
    {
        /// <summary>
        /// <para>value of 0 for variable data objects (vad) or the length of the fixed object in bytes</para>
        /// </summary>
        long ByteLength { get; }
        /// <summary>
        /// <para>gets the bytes in the resulting process image buffer</para>
        /// <para>not available since the value is not constant over communication interface operation (vads)</para>
        /// </summary>
        long ByteOffsetInPI { get; }
        /// <summary>
        /// <para>gets the object usage supported state</para>
        /// </summary>
        bool IsInNotOut { get; }
        /// <summary>
        /// indicates whether this layout is powerlink conform
        /// </summary>
        bool IsPowerlink { get; }
        /// <summary>
        /// <para>gets the main index of the network variable</para>
        /// </summary>
        int NWVMainIndex { get; }
        /// <summary>
        /// <para>gets the sub index of the network variable</para>
        /// </summary>
        byte NWVSubIndex { get; }
        /// <summary>
        /// <para>gets the offset of the corresponding send or receive process object from the data section</para>
        /// <para>encodes channel and pdo information if bit 30 is not set</para>
        /// </summary>
        long PDOOffsetInPI { get; }
    }
}
