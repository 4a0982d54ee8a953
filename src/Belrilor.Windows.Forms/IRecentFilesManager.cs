namespace Belrilor.Windows.Forms {
    
    
    /// <summary>
    /// Contract for a service providing a recent files management.
    /// </summary>
    public interface IRecentFilesManager {
        
        /// <summary>
        /// Called by the application whenever a file has been saved or loaded. It is the responsibilty
        /// of the implementation to track recent files.
        /// </summary>
        void AddRecentFile(string file);
        
        /// <summary>
        /// Called by the application whenever a recent file has been removed. The removed files should
        /// not be tracked anymore.
        /// </summary>
        void RemoveRecentFile(string file);
        
        /// <summary>
        /// Event triggered whenever recent file has been clicked.
        /// </summary>
        event System.EventHandler<RecentFileEventArgs> RecentFileClick;
    }
}
