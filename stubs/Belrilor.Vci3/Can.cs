// Stand-in for the CAN interface driver that part 012 calls: the CAN types, sockets and the
// in-memory bus of the virtual CAN interface.
using System;
using System.Collections.Generic;

namespace Belrilor.Vci3.Bal.Can
{
    [Flags]
    public enum CanOperatingModes
    {
        Standard = 1,
        Extended = 2,
        ErrFrame = 4
    }

    public enum CanMsgFrameType
    {
        Data = 0
    }

    /// <summary>
    /// A bit rate as the two bit timing register values of the controller.
    /// </summary>
    public struct CanBitrate
    {
        private readonly byte btr0;
        private readonly byte btr1;
        private readonly string name;

        public CanBitrate(byte btr0, byte btr1, string name)
        {
            this.btr0 = btr0;
            this.btr1 = btr1;
            this.name = name;
        }

        public byte Btr0 { get { return btr0; } }

        public byte Btr1 { get { return btr1; } }

        public string Name { get { return name; } }

        public static CanBitrate Cia125KBit
        {
            get { return new CanBitrate(0x03, 0x1C, "125 kBit/s"); }
        }

        /// <summary>
        /// Gets the CiA bit rates, slowest first.
        /// </summary>
        public static CanBitrate[] CiaBitRates
        {
            get
            {
                return new CanBitrate[]
                {
                    new CanBitrate(0x31, 0x1C, "10 kBit/s"),
                    new CanBitrate(0x18, 0x1C, "20 kBit/s"),
                    new CanBitrate(0x09, 0x1C, "50 kBit/s"),
                    Cia125KBit,
                    new CanBitrate(0x01, 0x1C, "250 kBit/s"),
                    new CanBitrate(0x00, 0x1C, "500 kBit/s"),
                    new CanBitrate(0x00, 0x16, "800 kBit/s"),
                    new CanBitrate(0x00, 0x14, "1000 kBit/s")
                };
            }
        }
    }

    /// <summary>
    /// One CAN frame; a value type, so copies are independent.
    /// </summary>
    public struct CanMessage
    {
        private ulong data;

        public uint Identifier { get; set; }

        public bool ExtendedFrameFormat { get; set; }

        public byte DataLength { get; set; }

        public CanMsgFrameType FrameType { get; set; }

        public bool RemoteTransmissionRequest { get; set; }

        public bool SelfReceptionRequest { get; set; }

        public bool PossibleOverrun { get; set; }

        public uint TimeStamp { get; set; }

        public byte this[int index]
        {
            get
            {
                CheckIndex(index);
                return (byte)(data >> (8 * index));
            }
            set
            {
                CheckIndex(index);
                data = (data & ~(0xFFUL << (8 * index))) | ((ulong)value << (8 * index));
            }
        }


        public void Clear()
        {
            this = new CanMessage();
        }

        private static void CheckIndex(int index)
        {
            if (index < 0 || index > 7)
            {
                throw new ArgumentOutOfRangeException("index");
            }
        }

        public static bool operator ==(CanMessage lhs, CanMessage rhs)
        {
            return lhs.Equals(rhs);
        }

        public static bool operator !=(CanMessage lhs, CanMessage rhs)
        {
            return !lhs.Equals(rhs);
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public struct CanLineStatus
    {
        public bool IsInInitMode { get; internal set; }

        public bool HasErrorOverrun { get; internal set; }

        public CanBitrate Bitrate { get; internal set; }

        public CanOperatingModes OperatingMode { get; internal set; }
    }

    /// <summary>
    /// A socket on a CAN port that reads the line status.
    /// </summary>
    public interface ICanSocket : IDisposable
    {
        CanLineStatus LineStatus { get; }
    }

    /// <summary>
    /// A socket on a CAN port that controls its line.
    /// </summary>
    public interface ICanControl : ICanSocket
    {
        void InitLine(CanOperatingModes operatingMode, CanBitrate bitrate);

        void StartLine();

        void ResetLine();

        /// <summary>
        /// Answers the index, in the given table, of the bit rate that traffic on the bus runs
        /// at; fails when there is none within the timeout.
        /// </summary>
        int DetectBaud(ushort timeout, CanBitrate[] bitrateTable);
    }

    /// <summary>
    /// A message channel on a CAN port: it receives the frames of the bus while active.
    /// </summary>
    public interface ICanChannel : IDisposable
    {
        void Activate();

        void Deactivate();

        ICanMessageReader GetMessageReader();

        ICanMessageWriter GetMessageWriter();
    }

    public interface ICanMessageReader : IDisposable
    {
        bool ReadMessage(out CanMessage message);
    }

    public interface ICanMessageWriter : IDisposable
    {
        bool SendMessage(CanMessage message);
    }

    /// <summary>
    /// The in-memory bus: one line for each CAN port of the virtual device.
    /// </summary>
    internal static class VirtualBus
    {
        internal static readonly VirtualLine[] Lines = { new VirtualLine(), new VirtualLine() };

        internal static readonly object SyncRoot = new object();

        private static readonly List<VirtualChannel> channels = new List<VirtualChannel>();

        internal static void Attach(VirtualChannel channel)
        {
            lock (SyncRoot)
            {
                if (!channels.Contains(channel))
                {
                    channels.Add(channel);
                }
            }
        }

        internal static void Detach(VirtualChannel channel)
        {
            lock (SyncRoot)
            {
                channels.Remove(channel);
            }
        }

        /// <summary>
        /// Hands a frame to every other active channel whose line runs, and to the sender's own
        /// channel when self reception is requested.
        /// </summary>
        internal static void Transmit(VirtualChannel sender, CanMessage message)
        {
            lock (SyncRoot)
            {
                foreach (VirtualChannel channel in channels)
                {
                    if (channel.Line.Running && (channel != sender || message.SelfReceptionRequest))
                    {
                        channel.Receive(message);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The state of one CAN line; it runs while the control that started it stays open.
    /// </summary>
    internal sealed class VirtualLine
    {
        internal VirtualControl Owner;
        internal CanBitrate Bitrate;
        internal CanOperatingModes OperatingMode;

        /// <summary>
        /// Gets whether the line runs: it does while a control that started it owns it.
        /// </summary>
        internal bool Running
        {
            get { return Owner != null; }
        }
    }

    internal sealed class VirtualControl : ICanControl
    {
        private readonly VirtualLine line;

        internal VirtualControl(VirtualLine line)
        {
            this.line = line;
        }

        public CanLineStatus LineStatus
        {
            get
            {
                lock (VirtualBus.SyncRoot)
                {
                    CanLineStatus status = new CanLineStatus();
                    status.IsInInitMode = !line.Running;
                    status.Bitrate = line.Bitrate;
                    status.OperatingMode = line.OperatingMode;
                    return status;
                }
            }
        }

        public void InitLine(CanOperatingModes operatingMode, CanBitrate bitrate)
        {
            lock (VirtualBus.SyncRoot)
            {
                line.Owner = null;
                line.OperatingMode = operatingMode;
                line.Bitrate = bitrate;
            }
        }

        public void StartLine()
        {
            lock (VirtualBus.SyncRoot)
            {
                line.Owner = this;
            }
        }

        public void ResetLine()
        {
            lock (VirtualBus.SyncRoot)
            {
                line.Owner = null;
            }
        }

        public int DetectBaud(ushort timeout, CanBitrate[] bitrateTable)
        {
            lock (VirtualBus.SyncRoot)
            {
                foreach (VirtualLine other in VirtualBus.Lines)
                {
                    if (other != line && other.Running)
                    {
                        for (int index = 0; index < bitrateTable.Length; index++)
                        {
                            if (bitrateTable[index].Btr0 == other.Bitrate.Btr0 && bitrateTable[index].Btr1 == other.Bitrate.Btr1)
                            {
                                return index;
                            }
                        }
                    }
                }
            }
            throw new VciException("No bit rate of the table was detected.");
        }

        public void Dispose()
        {
            lock (VirtualBus.SyncRoot)
            {
                if (line.Owner == this)
                {
                    line.Owner = null;
                }
            }
        }
    }

    internal sealed class VirtualChannel : ICanChannel, ICanMessageReader, ICanMessageWriter
    {
        private readonly Queue<CanMessage> received = new Queue<CanMessage>();
        private bool active;

        internal VirtualChannel(VirtualLine line)
        {
            Line = line;
        }

        internal VirtualLine Line { get; private set; }

        internal void Receive(CanMessage message)
        {
            lock (received)
            {
                received.Enqueue(message);
            }
        }

        public void Activate()
        {
            active = true;
            VirtualBus.Attach(this);
        }

        public void Deactivate()
        {
            active = false;
            VirtualBus.Detach(this);
        }

        public ICanMessageReader GetMessageReader()
        {
            return this;
        }

        public ICanMessageWriter GetMessageWriter()
        {
            return this;
        }

        public bool ReadMessage(out CanMessage message)
        {
            lock (received)
            {
                if (received.Count > 0)
                {
                    message = received.Dequeue();
                    return true;
                }
            }
            message = new CanMessage();
            return false;
        }

        public bool SendMessage(CanMessage message)
        {
            if (!active || !Line.Running)
            {
                return false;
            }
            VirtualBus.Transmit(this, message);
            return true;
        }

        public void Dispose()
        {
            Deactivate();
        }
    }
}
