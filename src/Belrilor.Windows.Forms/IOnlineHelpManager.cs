namespace Belrilor.Windows.Forms {
    
    
    /// <summary>
    /// Interface for a class that controls the online help mechanism.
    /// </summary>
    public interface IOnlineHelpManager {
        
        /// <summary>
        /// Opens the corresponding help file.
        /// </summary>
        /// <param name="parent">The parent window for the help.</param>
        void ShowHelpFile(System.Windows.Forms.Control parent);
    }
}
