using System;
using System.Collections;

using Belrilor.ProtocolEngines.CanOpen.NetworkServices;

namespace EmergencyMessageEnumerators
{

  /// <summary>
  /// Enumerates the entries of an EmergencyMessageCollection.
  /// </summary>
  internal class EmergencyMessageEnumerator : IEnumerator
  {
    #region Members
    private EmergencyMessageCollection collection;	// the enumerated collection
    private int index;				// position of the current entry
    #endregion // Members

    /// <summary>
    /// Creates an enumerator for the given collection.
    /// </summary>
    /// <param name="collection">The collection to enumerate.</param>
    /// <exception cref="ArgumentNullException">If collection is null.</exception>
    internal EmergencyMessageEnumerator(EmergencyMessageCollection collection)
    {
      // The enumerator starts before the first entry, so the first MoveNext moves to index 0.
      index = -1;
      if(collection == null)
      {
        throw new ArgumentNullException("collection");
      }
      this.collection = collection;
    }

    /// <summary>
    /// Gets the current entry of the collection.
    /// </summary>
    public object Current
    {
      get
      {
        // The index is passed to the collection indexer unchecked, including -1 before the first
        // MoveNext or after Reset.
        return collection[index];
      }
    }

    /// <summary>
    /// Advances to the next entry of the collection.
    /// </summary>
    /// <returns>true if a further entry exists; otherwise false.</returns>
    public bool MoveNext()
    {
      // The enumerator advances only while an entry follows the current one. With Count 3 it
      // visits indices 0, 1 and 2, then returns false. With an empty collection, -1 > -1 is false,
      // so it returns false at once.
      if(collection.Count - 1 > index)
      {
        index++;
        return true;
      }
      return false;
    }

    /// <summary>
    /// Sets the enumerator before the first entry of the collection.
    /// </summary>
    public void Reset()
    {
      // This returns to the same start state the constructor sets.
      index = -1;
    }
  }

}
