/*
 * Read-only log entry carrying a MessageType, a source string and message text.
 */
namespace Belrilor.Logging
{
    using System;

    public interface ILogMessage
    {
        MessageType Type { get; }
        string Source { get; }
        string Message { get; }
    }
}
