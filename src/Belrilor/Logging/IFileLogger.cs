/*
 * Combines ILogger with IDisposable and adds a Flush method for pushing out pending output.
 */
namespace Belrilor.Logging
{
    using System;

    public interface IFileLogger : ILogger, IDisposable
    {
        void Flush();
    }
}
