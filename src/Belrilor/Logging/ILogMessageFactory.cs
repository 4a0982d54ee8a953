/*
 * Builds ILogMessage instances from a MessageType, a source and a message string.
 */
namespace Belrilor.Logging
{
    public interface ILogMessageFactory
    {
        ILogMessage CreateMessage(MessageType type, string source, string message);
    }
}
