/*
 * Three message kinds, Information, Warning and Error, that every log message carries.
 */
namespace Belrilor.Logging
{
    public enum MessageType
    {
        Information,
        Warning,
        Error
    }
}
