/*
 * Holds event data for a collection change. The constructor stores a ListChangedType and an
 * IIndexObject as given, without null checks, and the protected setters keep both values fixed
 * except in derived classes.
 */
using System;
using System.ComponentModel;

#pragma warning disable 1591

namespace Belrilor.BrickBinding
{
    public class NwvCollectionChangedEventArgs : EventArgs
    {
        ListChangedType FieldChangeType;
        public ListChangedType ChangeType
        {
            get { return FieldChangeType; }
            protected set { FieldChangeType = value; }
        }

        IIndexObject FieldObjectIndex;
        public IIndexObject ObjectIndex
        {
            get { return FieldObjectIndex; }
            protected set { FieldObjectIndex = value; }
        }

        public NwvCollectionChangedEventArgs(ListChangedType type, IIndexObject objectIndex)
        {
            ChangeType = type;
            ObjectIndex = objectIndex;
        }
    }
}
