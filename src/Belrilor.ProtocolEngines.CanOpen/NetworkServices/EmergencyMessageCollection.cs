/*
 * Exposes an ArrayList supplied by other code as a read-only IBindingList that controls can bind
 * to and observe. The read members (Count, the indexer, CopyTo, Contains, IndexOf and enumeration)
 * pass through to that list while holding a lock on the list itself. The members that would add,
 * remove, replace, sort or search throw NotSupportedException. OnListChanged is internal, so
 * change notifications come from other code in the assembly, and they are passed through a
 * Control's BeginInvoke when a control was given. Every public member first checks the disposed
 * flag under syncRoot and throws ObjectDisposedException once Dispose has run.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Bootstrap;
using EmergencyMessageEnumerators;
using ResourceLoading;

namespace Belrilor.ProtocolEngines.CanOpen.NetworkServices
{
    /// <summary>
    /// The wrapper has no way to add items of its own, so the list's contents change only through
    /// whoever else holds the same ArrayList reference.
    /// </summary>
    public class EmergencyMessageCollection : IBindingList, IList, ICollection
    {
        /// <summary>
        /// Binding consumers subscribe here because SupportsChangeNotification returns true, and
        /// OnListChanged is the only place in this class that raises the event.
        /// </summary>
        public event ListChangedEventHandler ListChanged;

        /// <summary>
        /// Raises ListChanged with this collection as sender, either queued onto the control's
        /// thread or called directly on the caller's thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnListChanged(ListChangedEventArgs e)
        {
            // The argument is checked before the subscriber test, so a null argument throws even
            // when no one is listening.
            if (e == null) throw new ArgumentNullException(ResourceLoader.ReadEncodedString(6918), ResourceLoader.ReadEncodedString(6924));
            if (ListChanged != null)
            {
                // The empty catch drops any exception raised here, such as BeginInvoke failing or
                // a directly called handler throwing, and the caller simply continues. A handler
                // that was queued through BeginInvoke throws on the control's thread instead,
                // outside this try.
                try
                {
                    // When a control was supplied at construction, the event goes through it so
                    // that handlers run on the thread that owns that control.
                    if (invokeControl != null)
                    {
                        // BeginInvoke queues the delegate and returns without waiting, so the
                        // handlers run later and the caller is not blocked.
                        invokeControl.BeginInvoke(ListChanged, new object[] { this, e });
                    }
                    else
                    {
                        // With no control, the handlers run synchronously on whatever thread
                        // called OnListChanged.
                        ListChanged(this, e);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Creates the lock object and runs the shared startup step, but attaches no list and no
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected EmergencyMessageCollection()
        {
            // Both constructors run this step before setting any field.
            InitializeSubsystem();
            syncRoot = new Object();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeSubsystem()
        {
            // Each constructor calls this, so WarmUp runs once for every instance that is created.
            Bootstrap2.WarmUp();
        }

        /// <summary>
        /// Keeps the caller's ArrayList by reference rather than copying it, so later changes the
        /// owner makes to that list show up here. The control may be null, in which case events are
        /// raised directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal EmergencyMessageCollection(ArrayList data, Control control)
        {
            InitializeSubsystem();
            syncRoot = new Object();
            // A null list is rejected, and the control is stored only when the list is valid, so a
            // failed construction attaches nothing.
            if (data != null)
            {
                messages = data;
                invokeControl = control;
            }
            else
            {
                throw (new ArgumentNullException(ResourceLoader.ReadEncodedString(5990), ResourceLoader.ReadEncodedString(6002)));
            }
        }

        /// <summary>
        /// Dispose is safe to call more than once: the flag is tested and set under syncRoot, so
        /// only the first call clears the references. The ArrayList itself is not emptied, so its
        /// owner keeps the contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Dispose()
        {
            lock (syncRoot)
            {
                if (!isDisposed)
                {
                    GC.SuppressFinalize(this);
                    invokeControl = null;
                    messages = null;
                    isDisposed = true;
                }
            }
        }
        /// <summary>
        /// Returning true signals to binding code that items cannot be changed through this object,
        /// which matches the throwing Add, Insert, Remove and indexer setter.
        /// </summary>
        public virtual bool IsReadOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// The size is not fixed because the owner of the shared ArrayList can still add or remove
        /// items.
        /// </summary>
        public virtual bool IsFixedSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Two separate locks are used here: syncRoot only for the disposal check, released before
        /// the list lock is taken for the actual read.
        /// </summary>
        public virtual int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                lock (messages)
                {
                    return messages.Count;
                }
            }
        }
        /// <summary>
        /// Reports true because every read of the list takes a lock on that list.
        /// </summary>
        public virtual bool IsSynchronized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// The object returned is the private lock used for disposal checks, not the ArrayList that
        /// the read members lock. Locking it therefore does not block those reads.
        /// </summary>
        public virtual object SyncRoot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                return syncRoot;
            }
        }
        /// <summary>
        /// An index outside the list makes ArrayList throw ArgumentOutOfRangeException; for
        /// example, with 3 items, index 3 throws.
        /// </summary>
        public virtual object this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                lock (messages)
                {
                    return messages[index];
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                // Assignment is refused even for a valid index, after the disposal check has
                // passed.
                throw (new NotSupportedException(ResourceLoader.ReadEncodedString(6846)));
            }
        }
        /// <summary>
        /// The bounds are checked by ArrayList.CopyTo; for example, copying 5 items into an array
        /// of length 6 starting at index 2 throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void CopyTo(Array array, int index)
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            lock (messages)
            {
                messages.CopyTo(array, index);
            }
        }
        /// <summary>
        /// AllowEdit, AllowNew and AllowRemove all return false, which tells grids not to offer
        /// editing, new rows or deletion.
        /// </summary>
        public virtual bool AllowEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                return false;
            }
        }
        public virtual bool AllowNew
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                return false;
            }
        }
        public virtual bool AllowRemove
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                return false;
            }
        }
        public virtual bool IsSorted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                // The messages are kept in arrival order and sorting is not supported, so the list
                // is never sorted and SortProperty and SortDirection are not to be read.
                return false;
            }
        }
        /// <summary>
        /// True tells binders to listen to ListChanged for updates rather than polling the list.
        /// </summary>
        public virtual bool SupportsChangeNotification
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// False matches Find, which always throws.
        /// </summary>
        public virtual bool SupportsSearching
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                return false;
            }
        }
        public virtual bool SupportsSorting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// AddIndex and RemoveIndex do nothing beyond the disposal check, whereas the other sorting
        /// and search members throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void AddIndex(PropertyDescriptor property)
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void RemoveIndex(PropertyDescriptor property)
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
        }
        /// <summary>
        /// Sorting is refused, in line with SupportsSorting returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            throw (new NotSupportedException(ResourceLoader.ReadEncodedString(6120)));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int Find(PropertyDescriptor property, object key)
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            throw (new NotSupportedException(ResourceLoader.ReadEncodedString(6192)));
        }
        /// <summary>
        /// AllowNew is false, so binders should not call this; if they do, it throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object AddNew()
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            throw (new NotSupportedException(ResourceLoader.ReadEncodedString(6050)));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void RemoveSort()
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            throw (new NotSupportedException(ResourceLoader.ReadEncodedString(6268)));
        }
        public virtual ListSortDirection SortDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                throw (new NotSupportedException(ResourceLoader.ReadEncodedString(6340)));
            }
        }
        public virtual PropertyDescriptor SortProperty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                lock (syncRoot)
                {
                    if (isDisposed)
                    {
                        throw new ObjectDisposedException(ToString());
                    }
                }
                throw (new NotSupportedException(ResourceLoader.ReadEncodedString(6412)));
            }
        }
        /// <summary>
        /// Add, Clear, Insert, Remove and RemoveAt all refuse changes, so items only enter or leave
        /// through the shared ArrayList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int Add(object value)
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            throw (new NotSupportedException(ResourceLoader.ReadEncodedString(6484)));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Clear()
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            throw (new NotSupportedException(ResourceLoader.ReadEncodedString(6554)));
        }
        /// <summary>
        /// ArrayList.Contains compares items with Equals and also accepts null, returning true only
        /// if a null item is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Contains(object value)
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            lock (messages)
            {
                return messages.Contains(value);
            }
        }
        /// <summary>
        /// Returns the first matching position, or -1 when the value is not in the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int IndexOf(object value)
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            lock (messages)
            {
                return messages.IndexOf(value);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Insert(int index, object value)
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            throw (new NotSupportedException(ResourceLoader.ReadEncodedString(6628)));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Remove(object value)
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            throw (new NotSupportedException(ResourceLoader.ReadEncodedString(6698)));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void RemoveAt(int index)
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            throw (new NotSupportedException(ResourceLoader.ReadEncodedString(6772)));
        }
        /// <summary>
        /// The enumerator is given this wrapper rather than the ArrayList, and the disposal check
        /// here only covers the moment the enumerator is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            lock (syncRoot)
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException(ToString());
                }
            }
            return new EmergencyMessageEnumerator(this);
        }
        /// <summary>
        /// Set once by Dispose and never cleared; every member tests it under syncRoot.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// When null, OnListChanged calls handlers directly on the raising thread.
        /// </summary>
        private Control invokeControl;
        /// <summary>
        /// Guards only the disposed flag and is the object returned by SyncRoot.
        /// </summary>
        private object syncRoot;
        /// <summary>
        /// The shared list, which is also used as the lock object for every read.
        /// </summary>
        private ArrayList messages;
    }
}
