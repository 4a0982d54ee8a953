using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices
{
    /// <summary>
    /// Represents a collection of CANopen NMT Error Control entries. This collection implements
    /// the <see cref="IBindingList" /> interface.
    /// </summary>
    public class NmtErrorControlCollection : IList, IBindingList, IEnumerable, ICollection
    {

        // the lock object.
        private object @lock;

        // the object data.
        private SortedList<CanId, NmtErrorControlEntry> data;

        // the synchronization control.
        private Control control;

        // a value indicating whether the object has been disposed.
        private bool isDisposed;


        /// <summary>
        /// Initializes a new instance of the <see cref="NmtErrorControlCollection" /> class.
        /// </summary>
        protected NmtErrorControlCollection()
        {
            // This constructor leaves data and control null, so every member that reads data fails
            // until a derived class supplies it.
            @lock = new object();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NmtErrorControlCollection" /> class
        /// with specific data and synchronization control.
        /// </summary>
        /// <param name="data">The object data.</param>
        /// <param name="control">The synchronization control.</param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if <paramref name="data" /> is <b>null</b>.
        /// </exception>
        internal NmtErrorControlCollection(SortedList<CanId, NmtErrorControlEntry> data, Control control)
        {
            @lock = new object();
            // A null control is allowed and makes change notifications run on the calling thread.
            if (data == null)
            {
                throw new ArgumentNullException("data", "data must not be null");
            }
            this.data = data;
            this.control = control;
        }

        /// <summary>
        /// Disposes this object, marking it as disposed.
        /// </summary>
        internal void Dispose()
        {
            // Only the first call has an effect; later calls find the flag set and return without
            // error.
            lock (@lock)
            {
                if (!isDisposed)
                {
                    isDisposed = true;
                    // Dropping the references releases the shared sorted list and the control;
                    // every member checks the flag first so the null fields are not reached by
                    // later calls.
                    this.data = null;
                    this.control = null;
                    GC.SuppressFinalize(this);
                }
            }
        }

        /// <summary>
        /// Determines whether an element is in the collection.
        /// </summary>
        /// <param name="value">The object to locate in the <see cref="NmtErrorControlCollection"/>.</param>
        /// <returns><b>true</b> if value is found in the collection; otherwise, <b>false</b>.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown if <paramref name="value" /> is not of type <see cref="NmtErrorControlEntry"/>.
        /// </exception>
        public virtual bool Contains(object value)
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
            }
            // A null value fails this type test as well, so Contains(null) throws instead of
            // returning false.
            if (!(value is NmtErrorControlEntry))
            {
                throw new System.ArgumentException("Value must be of type NmtErrorControlEntry and exists in the collection.", "value");
            }
            // ContainsValue compares with the default equality of NmtErrorControlEntry and scans
            // every value, so the cost grows with the number of nodes.
            lock (data)
            {
                return data.ContainsValue((NmtErrorControlEntry)value);
            }
        }

        /// <summary>
        /// Determines the index of a specific item in the collection.
        /// </summary>
        /// <param name="value">The object to locate in the <see cref="NmtErrorControlCollection"/>.</param>
        /// <returns>The index of <paramref name="value" />.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown if <paramref name="value" /> is not of type <see cref="NmtErrorControlEntry"/>.
        /// </exception>
        public virtual int IndexOf(object value)
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
            }
            // A null value fails this type test and throws, as in Contains.
            if (!(value is NmtErrorControlEntry))
            {
                throw new System.ArgumentException("Value must be of type MessageId.", "value");
            }
            // Returns -1 when the entry is not present; the search is a linear scan over the
            // values using default equality.
            lock (data)
            {
                return data.IndexOfValue((NmtErrorControlEntry)value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection has a fixed size.
        /// </summary>
        public virtual bool IsFixedSize
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    // Reports a variable size because entries are added to and removed from the
                    // shared sorted list elsewhere, even though this wrapper refuses edits.
                    return false;
                }
            }
        }

        /// <summary>
        /// Adds an item to the collection.
        /// </summary>
        /// <param name="value">The object to add to the <see cref="NmtErrorControlCollection"/>.</param>
        /// <returns>The position into which the new element was inserted.</returns>
        /// <exception cref="NotSupportedException">
        /// Always thrown since the collection is read-only.
        /// </exception>
        public virtual int Add(object value)
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Inserts an item into the collection at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which value should be inserted.</param>
        /// <param name="value">The object to insert into the <see cref="NmtErrorControlCollection"/>.</param>
        /// <exception cref="NotSupportedException">
        /// Always thrown since the collection is read-only.
        /// </exception>
        public virtual void Insert(int index, object value)
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Removes all items from the collection.
        /// </summary>
        /// <exception cref="NotSupportedException">
        /// Always thrown since the collection is read-only.
        /// </exception>
        public virtual void Clear()
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Removes the first item from the collection.
        /// </summary>
        /// <param name="value">The object to remove from the <see cref="NmtErrorControlCollection"/>.</param>
        /// <exception cref="NotSupportedException">
        /// Always thrown since the collection is read-only.
        /// </exception>
        public virtual void Remove(object value)
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Removes the item at the specified index from the collection.
        /// </summary>
        /// <param name="index">The zero-based index of the item to remove.</param>
        /// <exception cref="NotSupportedException">
        /// Always thrown since the collection is read-only.
        /// </exception>
        public virtual void RemoveAt(int index)
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Adds the <see cref="PropertyDescriptor" /> to the indexes used for searching.
        /// </summary>
        /// <param name="property">The <see cref="PropertyDescriptor" /> to add to the indexes used for searching.</param>
        public virtual void AddIndex(PropertyDescriptor property)
        {
            // Accepted and ignored, as index requests are only hints for a binding list; only a
            // disposed collection throws.
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
            }
        }

        /// <summary>
        /// Adds a new item to the collection.
        /// </summary>
        /// <returns>The item added to the collection.</returns>
        /// <exception cref="NotSupportedException">
        /// Always thrown since the collection is read-only.
        /// </exception>
        public virtual object AddNew()
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Sorts the collection based on a <see cref="PropertyDescriptor" /> and a <see cref="ListSortDirection" />.
        /// </summary>
        /// <param name="property">The <see cref="PropertyDescriptor" /> to sort by.</param>
        /// <param name="direction">One of the <see cref="ListSortDirection" /> values.</param>
        /// <exception cref="NotSupportedException">
        /// Always thrown since sorting is not supported.
        /// </exception>
        public virtual void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns the index of the item in the collection that has a 
        /// property value matching the specified value.
        /// </summary>
        /// <param name="property">The <see cref="PropertyDescriptor" /> to search on.</param>
        /// <param name="key">The value of the property parameter to search for.</param>
        /// <returns>The zero-based index of the item that matches the property 
        /// and value, or <b>-1</b> if not found.</returns>
        /// <exception cref="NotSupportedException">
        /// Always thrown since searching is not supported.
        /// </exception>
        public virtual int Find(PropertyDescriptor property, object key)
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Removes the <see cref="PropertyDescriptor" /> from the indexes used for searching.
        /// </summary>
        /// <param name="property">The <see cref="PropertyDescriptor" /> to remove from the indexes used for searching.</param>
        public virtual void RemoveIndex(PropertyDescriptor property)
        {
            // Accepted and ignored, matching AddIndex.
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
            }
        }

        /// <summary>
        /// Removes any sort applied using <see cref="ApplySort" />.
        /// </summary>
        /// <exception cref="NotSupportedException">
        /// Always thrown since sorting is not supported.
        /// </exception>
        public virtual void RemoveSort()
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Gets the number of elements contained in the collection.
        /// </summary>
        public virtual int Count
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                }
                // The disposed check and the read happen under two separate locks; a Dispose
                // running between them sets data to null, and lock on null then throws
                // ArgumentNullException instead of ObjectDisposedException.
                lock (data)
                {
                    return data.Count;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether access to the collection is 
        /// synchronized (thread-safe).
        /// </summary>
        public virtual bool IsSynchronized
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    // True because reads of the data are done under a lock, even though the
                    // returned SyncRoot is not that lock.
                    return true;
                }
            }
        }

        /// <summary>
        /// Gets an object that can be used to synchronize access to the collection.
        /// </summary>
        public virtual object SyncRoot
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    // Callers that lock SyncRoot share the lock that guards the disposed flag, not
                    // the lock that guards the data, so holding it does not keep the contents from
                    // changing.
                    return @lock;
                }
            }
        }

        /// <summary>
        /// Copies the elements of the collection to an <see cref="array" />, starting at 
        /// a particular <see cref="array" /> index.
        /// </summary>
        /// <param name="array">The one-dimensional <see cref="array" /> that is the 
        /// destination of the elements copied from the collection. The <see cref="array" /> 
        /// must have zero-based indexing.</param>
        /// <param name="index">The zero-based index in <paramref name="array" /> at which 
        /// copying begins.</param>
        public virtual void CopyTo(Array array, int index)
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
            }
            // The destination array may be of any type that holds NmtErrorControlEntry, such as
            // object[]. Bounds and room for Count elements are checked by the copy itself.
            lock (data)
            {
                ((ICollection)data.Values).CopyTo(array, index);
            }
        }

        /// <summary>
        /// Returns an enumerator that can iterate through the collection.
        /// </summary>
        /// <returns>The object that iterates through the collection.</returns>
        public IEnumerator GetEnumerator()
        {
            lock (@lock)
            {
                if (isDisposed)
                {
                    throw new System.ObjectDisposedException(ToString());
                }
                // The enumerator works on the live values of the sorted list and holds no lock
                // once it is returned, so a change to the data while it is in use makes the next
                // MoveNext throw InvalidOperationException.
                return data.Values.GetEnumerator();
            }
        }

        /// <summary>
        /// Gets or sets the collection element at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the collection element to get or set.</param>
        /// <returns>The element at the specified index.</returns>
        /// <exception cref="NotSupportedException">
        /// Always thrown when setting since the collection is read-only.
        /// </exception>
        public virtual object this[int index]
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                }
                // The data itself is the lock object here, so the code that fills the sorted list
                // has to lock the same instance for reads and writes to stay consistent.
                lock (data)
                {
                    // The index is turned into a key first, so an index outside 0 to Count - 1
                    // fails on the key list with ArgumentOutOfRangeException before any lookup.
                    // Position order is the ascending CanId order of the sorted list.
                    return data[data.Keys[index]];
                }
            }
            set
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    throw new NotSupportedException();
                }
            }
        }

        ListChangedEventHandler listChanged;

        /// <summary>
        /// Occurs when the list changes or an item in the list changes.
        /// </summary>
        public event ListChangedEventHandler ListChanged
        {
            // Synchronized locks on this instance, so add and remove are serialized with each
            // other but not with the @lock field used elsewhere.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                listChanged = (ListChangedEventHandler)Delegate.Combine(listChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                listChanged = (ListChangedEventHandler)Delegate.Remove(listChanged, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection allows editing of its items.
        /// </summary>
        public virtual bool AllowEdit
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection allows new items to be added 
        /// using <see cref="AddNew" />.
        /// </summary>
        public virtual bool AllowNew
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection allows items to be removed.
        /// </summary>
        public virtual bool AllowRemove
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection is sorted.
        /// </summary>
        public virtual bool IsSorted
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    // Reports sorted because the sorted list always keeps entries in CanId order,
                    // while SortDirection and SortProperty still throw.
                    return true;
                }
            }
        }

        /// <summary>
        /// Gets the direction that the collection is sorted (ascending or descending).
        /// </summary>
        /// <exception cref="NotSupportedException">
        /// Always thrown since sorting is not supported.
        /// </exception>
        public virtual ListSortDirection SortDirection
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Gets the property descriptor that is used for sorting the collection.
        /// </summary>
        /// <exception cref="NotSupportedException">
        /// Always thrown since sorting is not supported.
        /// </exception>
        public virtual PropertyDescriptor SortProperty
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection supports change notification.
        /// </summary>
        public virtual bool SupportsChangeNotification
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    // True because changes made elsewhere are reported through OnListChanged.
                    return true;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection supports searching using the 
        /// <see cref="Find" /> method.
        /// </summary>
        public virtual bool SupportsSearching
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection supports sorting.
        /// </summary>
        public virtual bool SupportsSorting
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection is read-only.
        /// </summary>
        public virtual bool IsReadOnly
        {
            get
            {
                lock (@lock)
                {
                    if (isDisposed)
                    {
                        throw new System.ObjectDisposedException(ToString());
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Notifies all clients of changes to the collection.
        /// </summary>
        /// <param name="e">The list changed event arguments.</param>
        internal void OnListChanged(ListChangedEventArgs e)
        {
            // The handler field is read without the lock used by the synchronized add and remove
            // accessors; a handler list changed between the null check and the call is not seen.
            if (listChanged != null)
            {
                // Any exception raised while notifying, including one from BeginInvoke when the
                // control has no window handle yet or has been destroyed, is swallowed so that a
                // failing listener never reaches the code that changed the data.
                try
                {
                    // Without a synchronization control the handlers run at once on the calling
                    // thread; with one they are queued to the control's thread, so this method
                    // returns before any handler has run.
                    if (control == null)
                    {
                        listChanged(this, e);
                        return;
                    }
                    // The current handler list and the event arguments are passed by reference, so
                    // handlers see the entry state at the time they run on the user interface
                    // thread, not at the time of the call.
                    control.BeginInvoke(listChanged, new object[] { this, e });
                }
                catch
                {
                }
            }
        }



    }

}
