/*
 * Declares a disposable contract with a boolean CheckRunning query and an InstanceStarted event.
 */
namespace Belrilor.App
{
    using System;

    public interface IApplicationSingleton : IDisposable
    {
        event EventHandler InstanceStarted;

        bool CheckRunning();
    }
}
