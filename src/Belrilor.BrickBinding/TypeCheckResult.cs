namespace Belrilor.BrickBinding
{
    /// <summary>
    /// <para>gives the type check result</para>
    /// </summary>
    public enum TypeCheckResult
    {
        /// <summary>
        /// the device could not be found.
        /// </summary>
        NotExisiting,
        /// <summary>
        /// device can be opened, but might be restricted by device resources, etc.
        /// </summary>
        Incompatible,
        /// <summary>
        /// can be opened.
        /// </summary>
        CanOpen,
        /// <summary>
        /// can be opened (Powerlink).
        /// </summary>
        Powerlink
    }
}
