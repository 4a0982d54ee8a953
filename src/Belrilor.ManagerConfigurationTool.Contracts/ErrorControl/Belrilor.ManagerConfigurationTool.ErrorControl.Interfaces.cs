using System.Collections.Generic;
using Belrilor.BrickBinding;
using Belrilor.Windows.Forms;

namespace Belrilor.ManagerConfigurationTool.ErrorControl
{
    /// <summary>
    /// Describes the error control defaults dialog.
    /// </summary>
    public interface IErrorControlDefaults
    {
        /// <summary>
        /// The default error control timeout.
        /// </summary>
        long ErrorControlTimeout { get; set; }

        /// <summary>
        /// The default retry factor.
        /// </summary>
        long RetyFactor { get; set; }

        /// <summary>
        /// The default consumer producer ratio.
        /// </summary>
        double ConsumerProducerRatio { get; set; }

        /// <summary>
        /// Loads the defaults from the given project.
        /// </summary>
        /// <param name="project">The project to load from.</param>
        void LoadDefaults(IProject project);

        /// <summary>
        /// Saves the defaults to the given project.
        /// </summary>
        /// <param name="project">The project to save to.</param>
        void SaveDefaults(IProject project);
    }

    /// <summary>
    /// Describes the heartbeat consumer list drop down control
    /// </summary>
    public interface IHeartbeatConsumerListDropDown : IDropDownArea
    {
        /// <summary>
        /// Sets the defaults.
        /// </summary>
        /// <param name="heartbeatSource">The heartbeat source. A connection which provides the consumer heartbeat list.</param>
        /// <param name="heartbeatProducers">The heartbeat producers. A connection which serves the information about the producer parameters.</param>
        /// <param name="defaults">The defaults.</param>
        void SetDefaults(
            IHeartbeatConsumerSource heartbeatSource, 
            IHeartbeatProducerSource[] heartbeatProducers,
            IErrorControlDefaults defaults);
    }

    /// <summary>
    /// Describes an entry in the list of heartbeat consumer list.
    /// </summary>
    public interface IHeartbeatConsumerListEnty
    {
        /// <summary>
        /// The node id.
        /// </summary>
        byte NodeID { get; set; }

        /// <summary>
        /// The consumer time.
        /// </summary>
        long ConsumerTime { get; set; }
    }

    /// <summary>
    /// Describes a consumer heartbeat parameter configuration
    /// </summary>
    public interface IHeartbeatConsumerSource
    {
        /// <summary>
        /// Deactivates the node guarding.
        /// </summary>
        /// <remarks>
        /// It sets all consumer heartbeat entries to 0. 
        /// The consumer heartbeat parameters (0x1016) are also set in the project memory.
        /// </remarks>
        /// <param name="askUser">Displays a confirmation box, if true.</param>
        /// <param name="producerDefault">
        /// If unequal <c>null</c> a producer with <c>NodeID = 1</c> is created 
        /// with given default value if not already exists.
        /// </param>
        /// <returns> 
        /// <c>True</c>, if the consumer heartbeat parameters (0x1016) are changed, <c>False</c> otherwise.
        /// </returns>
        bool DeactivateNodeGuarding(bool askUser, long? producerDefault);

        /// <summary>
        /// Gets the parent node.
        /// </summary>
        INode Node { get; }

        /// <summary>
        /// Gets the consumer heartbeat list. If the parameter is not available, an empty
        /// list is returned.
        /// </summary>
        /// <returns>The consumer heartbeat list.</returns>
        IList<IHeartbeatConsumerListEnty> Read();

        /// <summary>
        /// Responsible to write the given list to the device.
        /// </summary>
        /// <param name="list">The list consumer heartbeat parameters.</param>
        void Write(IList<IHeartbeatConsumerListEnty> list);
    }

    /// <summary>
    /// Describes a heartbeat producer parameter configuration.
    /// </summary>
    public interface IHeartbeatProducerSource
    {
        /// <summary>
        /// The parent node.
        /// </summary>
        INode Node { get; }
    
        /// <summary>
        /// The producer heartbeat parameter (0x1017).
        /// </summary>
        long? ProducerTime { get; }

        /// <summary>
        /// Deactivates the node guarding.
        /// </summary>
        /// <remarks>
        /// It sets producer heartbeat parameter (0x1017) to zero. 
        /// </remarks>
        /// <param name="askUser">Displays a confirmation box. If true.</param>
        /// <param name="producerDefault">
        /// If unequal <c>null</c>, this value will be used instead of <c>0x0000</c>. 
        /// </param>
        /// <returns>True, if the producer time (0x1017) is changed, <c>False</c> otherwise</returns>
        bool DeactivateNodeGuarding(bool askUser, long? producerDefault);
    }
}
