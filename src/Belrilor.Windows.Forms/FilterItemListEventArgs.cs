/*
 * Event data that carries one integer index for a filter item list event. The private setter means
 * the index can only be set once, by the constructor.
 */
using System;
using System.Runtime.CompilerServices;

namespace Belrilor.Windows.Forms
{
    public class FilterItemListEventArgs : EventArgs
    {
        private  int index;

        public  int Index
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return index;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                index = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FilterItemListEventArgs(int index)
        {
            // Any int is stored as given, with no range check, so negative values pass through
            // unchanged.
            Index = index;
        }
    }
}
