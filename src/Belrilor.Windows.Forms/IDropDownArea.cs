namespace Belrilor.Windows.Forms {
    using System.Windows.Forms;
    using System.Drawing;
    
    
    /// <summary>
    /// Interface for a class that can display itself as a drop down area relativ to a control or at a
    /// given position.
    /// </summary>
    public interface IDropDownArea {
        
        /// <summary>
        /// Displays the area relative to a given control with the given offset as drop down area.
        /// </summary>
        /// <param name="parent">Parent control of the drop down area.</param>
        /// <param name="location">A Point that represents the upper-left corner of the element
        /// relative to the upper-left corner of the control.</param>
        void Show(Control parent, Point location);
        
        /// <summary>
        /// Displays the area at the given position as drop down area.
        /// </summary>
        /// <param name="location">Absolute location on screen.</param>
        void Show(Point location);
        
        /// <summary>
        /// Gets value indicating whether the drop down area is currently visible.
        /// </summary>
        bool Visible {
            // Only a getter is declared, so callers change visibility through Show and Close
            // rather than by setting this; both Show overloads are expected to make it true and
            // Close to make it false.
            get;
        }
        
        /// <summary>
        /// Closes the drop down area.
        /// </summary>
        void Close();
    }
}
