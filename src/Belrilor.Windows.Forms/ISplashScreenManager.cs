namespace Belrilor.Windows.Forms {
    
    
    /// <summary>
    /// Interface for a system that controls the showing and hiding of a splashscreen.
    /// </summary>
    public interface ISplashScreenManager {
        
        /// <summary>
        /// Hides all splashscreens managed by this splashscreen manager.
        /// </summary>
        void HideSplashScreen();
        
        /// <summary>
        /// Shows all splashscreens managed by this splashscreen manager.
        /// </summary>
        void ShowSplashScreen();
    }
}
