/*
 * Builds two CANopen protocol engines, each connected to one port of the virtual CAN interface,
 * and offers helpers that poll for frames with a two-second limit. Connect locks, selects and
 * configures a controller before it switches the connection on. Listen hands back a queue filtered
 * to one identifier. Read drains that queue through WaitUntil until enough frames arrive. Dispose
 * releases both engines.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Belrilor.ProtocolEngines.CanOpen;
using Belrilor.ProtocolEngines.CanOpen.CanServices;

namespace Belrilor.Tests.ProtocolEngines
{
    /// <summary>
    /// Two engines on the two ports of the virtual CAN interface, connected at 125 kBit/s: the
    /// manager and node 5.
    /// </summary>
    public sealed class VirtualBus : IDisposable
    {
        public const byte NodeId = 5;

        public VirtualBus()
        {
            // The manager takes port 0 and the node takes port 1, so each engine sends on its own
            // line.
            Manager = Connect(0);
            Node = Connect(1);
        }

        public CanOpenProtocolEngine Manager { get; private set; }

        public CanOpenProtocolEngine Node { get; private set; }

        public static CanOpenProtocolEngine Connect(int port)
        {
            return Connect(port, CanBitrate.Cia125KBit, false);
        }

        public static CanOpenProtocolEngine Connect(int port, CanBitrate bitrate, bool use29Bit)
        {
            CanOpenProtocolEngine engine = new CanOpenProtocolEngine(use29Bit, 1);
            // The port number indexes AvailableControllers, so 0 and 1 pick the two ports in the
            // order that list gives them.
            engine.CanAccess.LockController(engine.CanAccess.AvailableControllers[port]);
            engine.CanAccess.SelectLockedController();
            engine.CanAccess.Bitrate = bitrate;
            engine.CanAccess.Connected = true;
            return engine;
        }

        /// <summary>
        /// A queue of the given engine that receives the frames with the given identifier.
        /// </summary>
        public static MessageQueue Listen(CanOpenProtocolEngine engine, int identifier, bool is29Bit = false)
        {
            MessageQueue queue = engine.CanAccess.CreateMessageQueue();
            queue.EnableCanIds(new CanId[] { new CanId(identifier, is29Bit) });
            return queue;
        }

        /// <summary>
        /// Reads the given number of frames from the queue, waiting up to two seconds.
        /// </summary>
        public static List<CanMessage> Read(MessageQueue queue, int count)
        {
            List<CanMessage> messages = new List<CanMessage>();
            WaitUntil(delegate
            {
                CanMessage message;
                // The list lives outside the delegate, so frames from earlier polls stay in it.
                // Reading stops at count, which leaves any extra frames in the queue.
                while (messages.Count < count && queue.ReadCanMessage(out message))
                {
                    messages.Add(message);
                }
                return messages.Count == count;
            });
            return messages;
        }

        public static void WaitUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition runs before any sleep, so one that is already true returns at once.
            // Otherwise it is checked about every 5 ms, and the first check after 2000 ms throws.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 2000)
                {
                    throw new TimeoutException();
                }
                Thread.Sleep(5);
            }
        }

        public void Dispose()
        {
            Node.Dispose();
            Manager.Dispose();
        }
    }
}
