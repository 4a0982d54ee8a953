/*
 * Base for configuration generators that tracks the project manager's current project and offers
 * CoreGenerate, which runs that project's configuration linker generator while driving a shared
 * progress indicator. Project is assigned only when ProjectChanged fires after construction, so
 * CoreGenerate needs at least one such event before it can run. Subclasses supply Generate and
 * FileExtensions.
 */
using System;
using Belrilor.BrickBinding;
using Belrilor.BrickBinding.Deployment;
using Belrilor.BrickBinding.Namespace;
using Belrilor.BrickBinding.Text;
using Belrilor.Logging;
using Belrilor.ManagerConfigurationTool.Mapping.Properties;
using Belrilor.ManagerConfigurationTool.Project;
using Belrilor.ManagerConfigurationTool.Project.Configuration;

namespace Belrilor.ManagerConfigurationTool.Mapping
{
    /// <summary>
    ///     Base class for creating configuration files.
    /// </summary>
    public abstract class DefaultConfigurationFileGenerator : IConfigurationFileGenerator
    {
        #region Fields

        private readonly Belrilor.Logging.ILogger logger;
        private readonly Belrilor.ManagerConfigurationTool.IProgressIndicator progressIndicator;
        private readonly Belrilor.ManagerConfigurationTool.Project.IProjectManager projectManager;

        #endregion

        #region Abstract methods

        public abstract bool Generate(IMappableObject[] links, string target, out IErrorList errors);
        public abstract string[] FileExtensions { get; }

        #endregion

        #region Functionality

        #region Project
        /// <summary>
        /// Stays null until the first ProjectChanged event, because the constructor never reads the
        /// manager's project.
        /// </summary>
        private Belrilor.BrickBinding.IProject project;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnProjectChanged(object o, System.EventArgs e)
        {
            // Takes the project from the manager itself rather than from the event arguments, so
            // the value is always the manager's current one.
            this.Project = this.projectManager.Project;
        }

        protected DefaultConfigurationFileGenerator(ILogManager logManager, IProgressIndicator progressIndicator, IProjectManager projectManager)
        {
            this.projectManager = projectManager;
            this.logger = logManager.GetCurrentClassLogger();
            this.progressIndicator = progressIndicator;
            this.projectManager.ProjectChanged += new System.EventHandler(this.OnProjectChanged);
        }

        protected IProject Project
        {
            get
            {
                return this.project;
            }
            set
            {
                this.project = value;
            }
        }

        #endregion

        #endregion

        // Generate the files
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected bool CoreGenerate(string target, out IErrorList errors)
        {
            errors = new ErrorList();
            // Called before the try block, so the finally block stops the indicator only once it
            // has actually started.
            this.progressIndicator.Start();
            File.ConfigurationLinkerGenerator configurationLinkerGenerator = null;
            // Starts false so that any exception from creating or running the generator leads the
            // finally block to call StopWithError before the exception propagates.
            bool result = false;

            try
            {
                var parameter = new CGenerationParameter
                {
                    Output = new WriterOutput()
                };


                configurationLinkerGenerator = this.Project.CreateConfigurationLinkerGenerator(parameter);
                configurationLinkerGenerator.Progress += new System.EventHandler<ProgressEventArgs>(this.OnGenerationProgress);
                // Replaces the empty list created above with the generator's own list, whose
                // HasErrors decides the result.
                errors = configurationLinkerGenerator.Generate();

                if (errors.HasErrors)
                {
                    // The finally block stops the progress indicator with the error.
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            finally
            {
                // Null when CreateConfigurationLinkerGenerator threw, so there is nothing to
                // dispose.
                if (configurationLinkerGenerator != null)
                {
                    // Disposed before the indicator stops, on both the success and failure paths.
                    configurationLinkerGenerator.Dispose();
                }
                if (result)
                {
                    this.progressIndicator.StopWithSuccess();
                }
                else
                {
                    this.progressIndicator.StopWithError();
                }
            }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGenerationProgress(object o, ProgressEventArgs e)
        {
            // Passes the generator's progress value to the indicator unchanged.
            this.progressIndicator.SetProgress(e.Progress);
        }

    }
}
