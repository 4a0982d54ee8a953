using System;

namespace Belrilor.BrickBinding
{
    /// <summary>
    /// provides information about a receive process data object on a powerlink node
    /// <para>mapping with the object mapping, static through the object dictionary and dynamic via sdo</para>
    /// <para>mapping access is much more complex especially with complex mapping and grouped objects</para>
    /// </summary>
    public interface INodePdoInfoPowerlink
    {
        /// <summary>
        /// <para>true if the receive process data object type exists and is usable.</para>
        /// <para>the exsistance of the type can be determind by evaluating various preconditions in communication setup</para>
        /// <para>usability is determined by the length of generated process image and interpretation of the interrupt level of the module</para>
        /// </summary>
        bool ExistsRxMessageType { get; }
        /// <summary>
        /// <para>true if the static mapping is defined (object exists and is valid)</para>
        /// </summary>
        bool HasStaticMapping { get; }
        /// <summary>
        /// <para>true if there is a valid mapping version defined for the static mapping</para>
        /// </summary>
        bool HasStaticMappingVersion { get; }
        /// <summary>
        /// <para>true if the receive process data object type is defined (object exists)</para>
        /// </summary>
        bool HasStaticRxMessageType { get; }
        /// <summary>
        /// <para>true if the receive process data object is enabled</para>
        /// </summary>
        bool IsEnabled { get; set; }
        /// <summary>
        /// enabled/disabled change event
        /// </summary>
        event EventHandler IsEnabledChanged;
        /// <summary>
        /// <para>true if the receive process data object is supported (conditional) and valid</para>
        /// <para>is determined by the values of ExistsRxMessageType, IsEnabled and HasStaticMapping</para>
        /// </summary>
        bool IsInNotOut { get; }
        /// <summary>
        /// <para>true if mapping dynamically locked </para>
        /// </summary>
        bool IsMappingLocked { get; set; }
        /// <summary>
        /// mapping dynamically locked/unlocked change event.
        /// </summary>
        event EventHandler IsMappingLockedChanged;
        /// <summary>
        /// <para>mapping version</para>
        /// <para>the mapping is qualified with this value</para>
        /// </summary>
        int MappingVersion { get; set; }
        /// <summary>
        /// mapping version change event
        /// </summary>
        event EventHandler MappingVersionChanged;
        /// <summary>
        /// <para>nodeID</para>
        /// </summary>
        long NodeID { get; set; }
        /// <summary>
        /// nodeID change event
        /// </summary>
        event EventHandler NodeIDChanged;
        /// <summary>
        /// <para>the receive process data object number</para>
        /// </summary>
        int PDOno { get; }
        /// <summary>
        /// <para>resets the data object to the hardware default</para>
        /// </summary>
        void Reset();
        /// <summary>
        /// <para>resets the mapping to the default</para>
        /// </summary>
        void ResetMapping();
        /// <summary>
        /// <para>receive process data object type</para>
        /// <para>defines the interrupt level of the module. the lowest value has the highest priority</para>
        /// </summary>
        int RxMessageType { get; set; }
        /// <summary>
        /// receive process data object type change event
        /// </summary>
        event EventHandler RxMessageTypeChanged;
        /// <summary>
        /// <para>sets the static mapping</para>
        /// </summary>
        void SetMapping(IMappedObjectPowerlink[] mapping);
        /// <summary>
        /// <para>gets the static mapping</para>
        /// </summary>
        void GetMapping(out IMappedObjectPowerlink[] mapping);
        /// <summary>
        /// the mapping change event
        /// </summary>
        event EventHandler MappingChanged;
    }
}
