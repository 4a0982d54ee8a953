using System;
using Belrilor.BrickBinding;

namespace Belrilor.ManagerConfigurationTool.Project.Configuration
{
    /// <summary>
    /// An error list without entries: the errors of a work that has not produced any.
    /// </summary>
    public class ErrorList : IErrorList
    {
        public int Count
        {
            get { return 0; }
        }

        public bool HasErrors
        {
            get { return false; }
        }

        public bool IsPowerlink
        {
            get { return false; }
        }

        public string ErrorToMessage(int errorCode)
        {
            return Belrilor.ConfigurationFramework.Interop.ErrorTranslator.HRESULTtoMessage(errorCode);
        }

        /// <exception cref="InvalidOperationException">Always, as the list has no entries.</exception>
        public void Next(ref int number, out int errorCode, out ErrorContext errorContext)
        {
            throw new InvalidOperationException("The error list has no entries.");
        }

        public void Reset()
        {
        }

        public void Dispose()
        {
        }
    }
}
