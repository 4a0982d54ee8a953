/*
 * Takes log messages one at a time, with or without an exception, or as an array through
 * AddMessageBulk, and can build ILogMessage values to fill that array.
 */
namespace Belrilor.Logging
{
    using System;
    using System.Runtime.CompilerServices;

    public interface ILogger
    {
        void AddMessage(MessageType type, string source, string message);
        void AddMessageBulk(ILogMessage[] messages);
        ILogMessage CreateMessage(MessageType type, string source, string message);
        void AddMessage(MessageType type, string source, string message, Exception ex);
    }
}
