/*
 * Holds event data carrying one progress byte from 0 to 255, which the constructor stores
 * unchanged.
 */
using System;

#pragma warning disable 1591

namespace Belrilor.BrickBinding
{
    public class ProgressEventArgs : EventArgs {
        byte Fieldprogress;

        public ProgressEventArgs(byte progress) { Progress = progress; }
        public byte Progress
        {
            get { return Fieldprogress; }
            protected set { Fieldprogress = value; }
        }
    }
}
