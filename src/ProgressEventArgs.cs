/*
 * Event data that carries one read-only progress position as a double, fixed when the instance is
 * constructed.
 */
using System;

namespace Avatar
    {
    public class ProgressEventArgs : EventArgs
        {
        private readonly double currentPosition;
        public double CurrentPosition
            {
            get { return this.currentPosition; }
            }

        public ProgressEventArgs(double currentPosition)
            {
            this.currentPosition = currentPosition;
            }
        }
    }
