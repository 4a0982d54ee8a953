using System;

namespace Belrilor.BrickBinding
{
    /// <summary>
    /// <para>read only information, describes a object link between two node-object pairs</para>
    /// </summary>
    public interface IObjectLink
    {
        /// <summary>
        /// <para>gets the object node id</para>
        /// </summary>
        byte ConsNodeId { get; }
        /// <summary>
        /// <para>gets the data object </para>
        /// <para>same value as returned from get by main/sub Index or get by object dictionary entry</para>
        /// </summary>
        IIndexObject ConsObj { get; }
        /// <summary>
        /// <para>zero-based cob-number</para>
        /// </summary>
        int ConsPdoNo { get; }
        /// <summary>
        /// indicates whether the link is powerlink conform
        /// </summary>
        bool IsPowerlink { get; }
        /// <summary>
        /// <para>transmission/message/line type</para>
        /// </summary>
        int PdoType { get; }
        /// <summary>
        /// <para>gets the object node id</para>
        /// </summary>
        byte ProdNodeId { get; }
        /// <summary>
        /// <para>gets the data object </para>
        /// <para>same value as returned from get by main/sub Index or get by object dictionary entry</para>
        /// </summary>
        IIndexObject ProdObj { get; }
        /// <summary>
        /// <para>zero-based cob-number</para>
        /// </summary>
        int ProdPdoNo { get; }
    }
}
