/*
 * Carries an old value, a new value and a tag, all fixed at construction and typed object, so
 * readers cast them.
 */
using System;

namespace DataLink
{
    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(object oldValue, object newValue, object tag)
        {
            OldValue = oldValue;
            NewValue = newValue;
            Tag = tag;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
        public object Tag { get; private set; }
    }
}
