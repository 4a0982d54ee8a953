using System;
using Belrilor.ConfigurationFramework;


namespace Belrilor.ConfigurationFramework.Interop
{
    /// <summary>
    /// Event argument for progress indication.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Create an instance of <see cref="ProgressEventArgs"/>.
        /// </summary>
        /// <param name="progress">Value that indicates the progress.</param>
        public ProgressEventArgs(byte progress)
        {
            // The valid range is 0 to 100 inclusive. A byte cannot be negative, so only the upper
            // bound is checked, and 101 or more throws.
            if(progress > c_ubMaxProgressLevel)
            {
                throw new ArgumentOutOfRangeException("progress", Resources.ResourceManager.GetString("ArgumentOutOfRangeExceptionProgress"));
            }
            mProgress = progress;
        }

        /// <summary>
        /// Provide access to the progress value.
        /// </summary>
        public byte Progress
        {
            get
            {
                return mProgress;
            }
        }

        #region data
        /// <summary>
        /// Progress state variable.
        /// </summary>
        private byte mProgress;
        #endregion

        #region constants
        // constants of the class
        private const byte c_ubMaxProgressLevel = 100;
        #endregion
    }
}
