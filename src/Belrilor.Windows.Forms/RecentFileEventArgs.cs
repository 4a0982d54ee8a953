/*
 * Event data for a recent-file event. It carries the file name given at construction and a
 * RemoveFromList flag that event handlers may set.
 */
using System;
using System.Runtime.CompilerServices;

namespace Belrilor.Windows.Forms
{
    public class RecentFileEventArgs : EventArgs
    {
        private  string fileName;

        private  bool removeFromList;

        public  string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fileName;
            }
            // This setter is protected, so only this class or a derived class can change the name
            // after construction.
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                fileName = value;
            }
        }

        /// <summary>
        /// The constructor never sets this flag, so it starts false. Its public setter lets any
        /// handler change it.
        /// </summary>
        public  bool RemoveFromList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return removeFromList;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                removeFromList = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecentFileEventArgs(string fileName)
        {
            // A null or empty name is stored unchanged, since nothing checks it.
            FileName = fileName;
        }
    }
}
