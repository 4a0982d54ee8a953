namespace Belrilor.Windows.Forms {
    
    
    /// <summary>
    /// Contract for a splash screen.
    /// </summary>
    public interface ISplashScreen {
        
        /// <summary>
        /// Gets the gui component.
        /// </summary>
        System.Windows.Forms.Form Gui {
            // Only a getter is declared, so the host receives the form from the splash screen
            // rather than assigning one.
            get;
        }
    }
}
