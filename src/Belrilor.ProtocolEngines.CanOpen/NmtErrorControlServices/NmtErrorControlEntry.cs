/*
 * Holds one node's error-control monitoring record: its fixed configuration (node id, monitoring
 * type, consumer and producer times, lifetime factor) alongside running state (three countdowns,
 * toggle bit, NMT state, error flag). The public constructor checks the ranges and then seeds each
 * countdown from its configured value, so a new entry starts fully wound. The countdown and time
 * setters enforce the same 0 to 65535 range that the constructor applies to the times, and NodeId
 * keeps 1 to 127. Clone builds the copy through that constructor, so the copy gets fresh
 * countdowns rather than the current ones.
 */
using System;
using System.Xml.Serialization;
using Belrilor.Vci3.Bal.Can;
using Belrilor.Vci3.Bal;
using Belrilor.Vci3;

namespace Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices
{
    /// <summary>
    /// Class representing error control entry.
    /// </summary>
    public class NmtErrorControlEntry : System.ICloneable
    {
        //--------------------------------------------------------------------
        //  member variables
        //--------------------------------------------------------------------
        int m_producerCountdown;

        /// <summary>
        /// Starts equal to m_consumerTime; the ConsumerCountdown setter keeps it within 0 to 65535.
        /// </summary>
        int m_consumerCountdown;

        /// <summary>
        /// Starts equal to m_lifetimeFactor and, being a byte, accepts any value 0 to 255 without a
        /// check.
        /// </summary>
        byte m_lifetimeCountdown;

        /// <summary>
        /// No constructor sets this, so it starts false; Clone does not carry it over either.
        /// </summary>
        bool m_toggleState;

        byte m_nodeId;

        NmtErrorControlType m_monitoringType;

        /// <summary>
        /// Always Unknown after the public constructor; Clone copies it separately because the
        /// constructor takes no state argument.
        /// </summary>
        DeviceNmtState m_nmtState;

        /// <summary>
        /// Seeded from the constructor's monitoringState argument.
        /// </summary>
        bool m_monitoringError;

        /// <summary>
        /// Kept within 0 to 65535, the UInt16 range, by both the constructor and the ConsumerTime
        /// setter.
        /// </summary>
        int m_consumerTime;

        /// <summary>
        /// Same 0 to 65535 range as m_consumerTime, enforced by the constructor and the
        /// ProducerTime setter.
        /// </summary>
        int m_producerTime;

        /// <summary>
        /// A byte with no further check, so every value 0 to 255, including 0, is accepted.
        /// </summary>
        byte m_lifetimeFactor;
        //--------------------------------------------------------------------
        //  c'tors
        //--------------------------------------------------------------------

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <remarks>
		/// Default c'tor.
		/// </remarks>
        protected NmtErrorControlEntry() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// User defined c'tor.
        /// </remarks>
        /// <exception cref="System.ArgumentOutOfRangeException">node id out of range.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">consumer time out of range.</exception> 
        /// <exception cref="System.ArgumentOutOfRangeException">consumer time overflow.</exception> 
        /// <exception cref="System.ArgumentOutOfRangeException">producer time overflow.</exception> 
        public NmtErrorControlEntry(
            byte nodeId,
            NmtErrorControlType monitoringType,
            bool monitoringState,
            int consumerTime,
            int producerTime,
            byte lifetimeFactor)
        {
            //input parameter check
            if ((nodeId < 1) || (nodeId > 127))
                throw new System.ArgumentOutOfRangeException(
                    "nodeId",
                    "Node Id must be within 1 until 127.");
            // The lower and upper bounds are checked separately but give the same message; for
            // example, -1 fails here and 70000 fails on the next check.
            if (consumerTime < 0)
                throw new System.ArgumentOutOfRangeException(
                    "consumerTime",
                    "Consumer Time must be within 0 until " + System.UInt16.MaxValue.ToString());
            if (consumerTime > System.UInt16.MaxValue)
                throw new System.ArgumentOutOfRangeException(
                    "consumerTime",
                    "Consumer Time must be within 0 until " + System.UInt16.MaxValue.ToString());
            // Producer time gets both bounds in one test; 65535 passes and 65536 throws.
            if (producerTime < 0 || producerTime > System.UInt16.MaxValue)
                throw new System.ArgumentOutOfRangeException(
                    "producerTime",
                    "Producer Time overflow. Must be in range 0 until " + System.UInt16.MaxValue.ToString());

            // Fields are assigned only after every argument has passed its check, so a throw
            // happens before any state is written.
            m_nodeId = nodeId;
            m_monitoringType = monitoringType;
            m_nmtState = DeviceNmtState.Unknown;
            m_monitoringError = monitoringState;
            m_consumerTime = consumerTime;
            m_producerTime = producerTime;
            m_lifetimeFactor = lifetimeFactor;
            // Each countdown begins at its full configured value, e.g. a producerTime of 1000
            // gives a ProducerCountdown of 1000.
            m_producerCountdown = m_producerTime;
            m_consumerCountdown = m_consumerTime;
            m_lifetimeCountdown = m_lifetimeFactor;
        }
        //--------------------------------------------------------------------
        //  member properties
        //--------------------------------------------------------------------

        /// <summary>
        /// Gets or sets the consumer countdown.
        /// </summary>
        public virtual int ConsumerCountdown
        {
            get { return m_consumerCountdown; }
            set 
            {
                // The setter accepts 0 to 65535 inclusive. A value of 65535 is stored, while -1
                // throws here and 65536 throws in the else branch.
                if (value < 0)
                    {
                        throw new System.ArgumentOutOfRangeException(
                            "ConsumerCountdown",
                            "Lifetime Factor must be within 0 until " + System.UInt16.MaxValue.ToString());
                    }

                if (value <= 65535)
                    {
                        m_consumerCountdown = value;
                    }
                else
                    {
                        throw new System.ArgumentOutOfRangeException(
                            "ConsumerCountdown",
                            "Lifetime Factor must be within 0 until " + System.UInt16.MaxValue.ToString());
                    }
            }
        }

        /// <summary>
        /// Gets or sets the lifetime countdown.
        /// </summary>
        public virtual byte LifetimeCountdown
        {
            get { return m_lifetimeCountdown; }
            // No range check; any byte value is stored as is.
            set { m_lifetimeCountdown = value; }
        }

        /// <summary>
        /// Gets or sets the producer countdown.
        /// </summary>
        public virtual int ProducerCountdown
        {
            get { return m_producerCountdown; }
            set {
                // Same 0 to 65535 rule as ConsumerCountdown: 0 is stored, -5 throws here, and
                // 70000 throws in the else branch.
                if (value < 0)
                    {
                    throw new System.ArgumentOutOfRangeException(
                        "ProducerCountdown",
                        "Lifetime Factor must be within 0 until " + System.UInt16.MaxValue.ToString());
                    }

                if (value <= 65535)
                    {
                    m_producerCountdown = value;
                    }
                else
                    {
                    throw new System.ArgumentOutOfRangeException(
                        "ProducerCountdown",
                        "Lifetime Factor must be within 0 until " + System.UInt16.MaxValue.ToString());
                    }
            }
        }

        /// <summary>
        /// Gets or sets toggle state of event trigger.
        /// </summary>
        public virtual bool ToggleState
        {
            get { return m_toggleState; }
            // Plain storage with no check; nothing in this class flips the bit by itself.
            set { m_toggleState = value; }
        }

        /// <summary>
        /// Gets or sets error indication of monitoring.
        /// </summary>
        public virtual bool MonitoringError
        {
            get { return m_monitoringError; }
            // Overwrites the value that was seeded from the constructor's monitoringState
            // argument.
            set { m_monitoringError = value; }
        }

        /// <summary>
        /// Gets or sets the lifetime factor.
        /// </summary>
        public virtual byte LifetimeFactor
        {
            get { return m_lifetimeFactor; }
            // Changing the factor leaves LifetimeCountdown as it is; the countdown takes the
            // factor's value only when the entry is constructed.
            set { m_lifetimeFactor = value; }
        }

        /// <summary>
        /// Gets or sets the monitoring type.
        /// </summary>
        public virtual NmtErrorControlType MonitoringType
        {
            get { return m_monitoringType; }
            set { m_monitoringType = value; }
        }

        /// <summary>
        /// Gets or sets the state of device handled by network management.
        /// </summary>
        public virtual DeviceNmtState NmtState
        {
            get { return m_nmtState; }
            // Not validated; any DeviceNmtState value is stored.
            set { m_nmtState = value; }
        }

        /// <summary>
        /// Gets or sets the producer time.
        /// </summary>
        public virtual int ProducerTime
        {
            get { return m_producerTime; }
            set 
            {
                // Changing ProducerTime does not reset ProducerCountdown; the two only match at
                // construction. Values outside 0 to 65535 throw.
                if (value < 0)
                    {
                        throw new System.ArgumentOutOfRangeException(
                            "ProducerTime",
                            "Consumer-Time must be within 0 until " + System.UInt16.MaxValue.ToString());
                    }

                if (value <= 65535)
                    {
                        m_producerTime = value;
                    }
                else
                    {
                        throw new System.ArgumentOutOfRangeException(
                            "ProducerTime",
                            "Consumer-Time must be within 0 until " + System.UInt16.MaxValue.ToString());
                    }
            }
        }

        /// <summary>
        /// Gets or sets the consumer time.
        /// </summary>
        public virtual int ConsumerTime
        {
            get { return m_consumerTime; }
            set
            {
                // Values outside 0 to 65535 throw, and ConsumerCountdown keeps its current value
                // when the time changes.
                if (value < 0)
                    {
                        throw new System.ArgumentOutOfRangeException(
                            "ConsumerTime",
                            "Consumer-Time must be within 0 until " + System.UInt16.MaxValue.ToString());
                    }

                if (value <= 65535)
                    {
                        m_consumerTime = value;
                    }
                else
                    {
                        throw new System.ArgumentOutOfRangeException(
                            "ConsumerTime",
                            "Consumer-Time must be within 0 until " + System.UInt16.MaxValue.ToString());
                    }
            }
        }

        /// <summary>
        /// Gets or sets the node id.
        /// </summary>
        public virtual byte NodeId
        {
            get { return m_nodeId; }
            set 
            {
                // A byte cannot be negative, so only 0 fails this test; 128 to 255 fail in the
                // else branch.
                if (value < 1)
                    {
                        throw new System.ArgumentOutOfRangeException(
                            "NodeId",
                            "Node Id must be within 1 until 127.");
                    }

                if (value <= 127)
                    {
                        m_nodeId = value;
                    }
                else
                    {
                        throw new System.ArgumentOutOfRangeException(
                            "NodeId",
                            "Node Id must be within 1 until 127.");
                    }
            }
        }
        //--------------------------------------------------------------------
        //  ICloneable implementation
        //--------------------------------------------------------------------

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        public virtual object Clone()
        {
            // Going through the public constructor re-validates the configuration and resets every
            // countdown to its configured value, so the copy's countdowns may differ from this
            // entry's. ToggleState is not passed, so it is false in the copy.
            NmtErrorControlEntry entry = new NmtErrorControlEntry(
                m_nodeId, m_monitoringType, m_monitoringError,
                m_consumerTime, m_producerTime, m_lifetimeFactor);
            // NmtState is not a constructor argument, so it is copied after construction; without
            // this line the copy would report Unknown.
            entry.NmtState = m_nmtState;
            return entry;
        }
    }
}
