namespace Belrilor.Logging
{
    /// <summary>
    /// Loggers are looked up by name; AvailableLoggers returns the names as an array.
    /// </summary>
    public interface ILogManager
    {
        ILogger GetLogger(string name);

        string[] AvailableLoggers { get; }
    }
}
