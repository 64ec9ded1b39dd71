/*
 * Delegate type for events that pass ValueChangedEventArgs with old and new values.
 */
using System;

namespace DataLink
{
    public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);
}
