using System;

namespace Belrilor.BrickBinding.Namespace
{
    /// <summary>
    /// The configuration file generators of the configuration engine.
    /// </summary>
    public static class File
    {
        /// <summary>
        /// Generates the configuration files of a project; created by
        /// <see cref="IProject.CreateConfigurationLinkerGenerator"/>.
        /// </summary>
        public abstract class ConfigurationLinkerGenerator : IDisposable
        {
            /// <summary>
            /// Occurs when the progress of the generation changes.
            /// </summary>
            public abstract event EventHandler<ProgressEventArgs> Progress;

            /// <summary>
            /// Generates the files.
            /// </summary>
            /// <returns>The errors and warnings of the generation.</returns>
            public abstract IErrorList Generate();

            public abstract void Dispose();
        }
    }
}
