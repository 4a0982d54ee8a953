namespace Belrilor.Windows.Forms {
    
    
    /// <summary>
    /// Contract for item list.
    /// </summary>
    public interface IFilterItemList : System.Collections.Generic.ICollection<IFilterItem>, System.Collections.Generic.IList<IFilterItem>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<IFilterItem> {
        
        /// <summary>
        /// Event that is fired after some item as changed its <see
        /// cref="IFilterItem.CurrentState"/>-property.
        /// </summary>
        event System.EventHandler<FilterItemListEventArgs> CurrentStateChanged;
        
        /// <summary>
        /// Adds a new filter item at the end of the list.
        /// </summary>
        /// <param name="name">Name of the filter item.</param>
        /// <param name="currentState">Current State.</param>
        /// <param name="states">string-array that contains all possible states.</param>
        /// <param name="toolTip">ToolTip displayed to the user in the filter item.</param>
        void Add(string name, string currentState, string[] states, string toolTip);
        
        /// <summary>
        /// Inserts a new <see cref="IFilterItem"/> into the list.
        /// </summary>
        /// <param name="index">The index to insert at.</param>
        /// <param name="name">Name of the filter item.</param>
        /// <param name="currentState">Current State.</param>
        /// <param name="states">string-array that contains all possible states.</param>
        /// <param name="toolTip">ToolTip displayed to the user in the filter item.</param>
        void Insert(int index, string name, string currentState, string[] states, string toolTip);
    }
}
