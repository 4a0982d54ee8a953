namespace Belrilor.CodeIsolators.IO
{
    /// <summary>
    /// Writes files through System.IO.File.
    /// </summary>
    public class SystemFile : IFile
    {
        public void WriteAllText(string path, string contents)
        {
            System.IO.File.WriteAllText(path, contents);
        }
    }
}
