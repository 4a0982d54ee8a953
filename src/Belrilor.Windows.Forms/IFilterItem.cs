namespace Belrilor.Windows.Forms {
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Contract for an item.
    /// </summary>
    public interface IFilterItem {
        
        /// <summary>
        /// Gets the name displayed to the user in the quick start item.
        /// </summary>
        string Name {
            get;
        }
        
        /// <summary>
        /// Gets or sets the current state displayed to the user in the quick start item.
        /// </summary>
        string CurrentState {
            // The setter is what lets a list raise CurrentStateChanged after an item's state
            // moves, so changes made here should reach subscribers of that event.
            get;
            set;
        }
        
        /// <summary>
        /// Gets the states displayed to the user in the quick start item.
        /// </summary>
        IList<string> States {
            // States is read-only as a property, but the list itself may still be modifiable by
            // callers.
            get;
        }
        
        /// <summary>
        /// Gets the ToolTip displayed to the user for the quick start item.
        /// </summary>
        string ToolTip {
            get;
        }
    }
}
