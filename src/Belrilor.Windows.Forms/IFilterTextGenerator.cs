namespace Belrilor.Windows.Forms {
    
    
    /// <summary>
    /// Interface for a class that generates a current filter text from a given item list.
    /// </summary>
    public interface IFilterTextGenerator {
        
        /// <summary>
        /// Creates a string that represents the current filter state of all items in the specified
        /// item list.
        /// </summary>
        /// <param name="items">List of items from that the filter text is generated -
        /// can not be null.</param>
        /// <returns>The current filter text.</returns>
        string CreateFilterText(IFilterItemList items);
    }
}
