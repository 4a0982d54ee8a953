namespace Belrilor.Logging
{
    /// <summary>
    /// Loggers are looked up by name; AvailableLoggers returns the names as an array.
    /// </summary>
    public interface ILogManager
    {
        ILogger GetLogger(string name);

        /// <summary>
        /// Gets the logger named after the class that calls it.
        /// </summary>
        ILogger GetCurrentClassLogger();

        string[] AvailableLoggers { get; }
    }
}
