/*
 * A read-only PropertyDescriptor that holds one entry object and answers it from GetValue, so a
 * change notification can hand the entry itself to its listeners. ComponentType and PropertyType
 * both answer the type given at construction, and resetting or setting a value throws
 * NotSupportedException.
 */
using System;
using System.ComponentModel;

namespace Belrilor.ProtocolEngines.CanOpen.NmtErrorControlServices
{
    /// <summary>
    /// Describes a changed entry in a list change notification; GetValue answers the entry.
    /// </summary>
    internal class EntryDescriptor : PropertyDescriptor
    {
        private Type componentType;
        private object entry;

        /// <summary>
        /// No attributes are passed to the base (null), and name becomes the descriptor's Name.
        /// </summary>
        internal EntryDescriptor(string name, Type componentType, object entry)
            : base(name, null)
        {
            this.componentType = componentType;
            this.entry = entry;
        }

        public override Type ComponentType
        {
            get { return componentType; }
        }

        public override bool IsReadOnly
        {
            get { return true; }
        }

        public override Type PropertyType
        {
            get { return componentType; }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        /// <summary>
        /// The component argument is ignored, so the same stored entry comes back for any
        /// component, null included.
        /// </summary>
        public override object GetValue(object component)
        {
            return entry;
        }

        public override void ResetValue(object component)
        {
            throw new NotSupportedException();
        }

        public override void SetValue(object component, object value)
        {
            throw new NotSupportedException();
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }
}
