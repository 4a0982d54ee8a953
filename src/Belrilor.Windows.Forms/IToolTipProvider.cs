namespace Belrilor.Windows.Forms {
    
    
    /// <summary>
    /// Interface for a class that provides tooltips associated with a given control.
    /// </summary>
    public interface IToolTipProvider {
        
        /// <summary>
        /// Sets the tooltip associated with the specified control.
        /// </summary>
        /// <param name="control">Control to assocoiate tooltip with.</param>
        /// <param name="text">Tooltip.</param>
        void SetToolTip(System.Windows.Forms.Control control, string text);
    }
}
