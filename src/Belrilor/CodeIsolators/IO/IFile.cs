namespace Belrilor.CodeIsolators.IO
{
    /// <summary>
    /// Writes files, so that callers do not reach the file system directly.
    /// </summary>
    public interface IFile
    {
        /// <summary>
        /// Creates or overwrites the file at path with the given text.
        /// </summary>
        void WriteAllText(string path, string contents);
    }
}
