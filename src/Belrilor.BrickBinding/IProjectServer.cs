using System;

namespace Belrilor.BrickBinding
{
    /// <summary>
    /// project management layer to support multiple project usage for one communication interface
    /// </summary>
    public interface IProjectServer : IDisposable
    {
        /// <summary>
        /// <para>occurs on batch (long running) operation steps.</para>
        /// <para>pass flag value null to cancel the operation></para>
        /// </summary>
        event EventHandler<ProgressEventArgs> CloneProjectProgress;
        /// <summary>
        /// <para>occurs on batch (long running) operation steps.</para>
        /// <para>pass flag value null to cancel the operation></para>
        /// </summary>
        event EventHandler<ProgressEventArgs> OpenProjectProgress;
        /// <summary>
        /// indicates whether this server supports powerlink projects
        /// </summary>
        /// <value>true if powerlink projects supported</value>
        bool IsPowerlink { get; }
        /// <summary>
        /// Copies the project at path to newPath and returns the opened copy. Progress is reported
        /// through CloneProjectProgress, where a null flag cancels the operation.
        /// </summary>
        void CloneProject(string path, string newPath, out IProject clone);
        /// <summary>
        /// Releases a project returned by OpenProject, CreateProject or CloneProject.
        /// </summary>
        void CloseProject(IProject project);
        /// <summary>
        /// Creates a new project at path from the given resource limits and communication
        /// parameters and returns it opened.
        /// </summary>
        void CreateProject(string path, IProjectInfoResources resources, IProjectInfoCommPar commPars, out IProject project);
        /// <summary>
        /// Deletes the project stored at path.
        /// </summary>
        void DeleteProject(string path);
        /// <summary>
        /// Opens the project at path. Progress is reported through OpenProjectProgress, where a
        /// null flag cancels the operation.
        /// </summary>
        void OpenProject(string path, out IProject project);
    }
}
