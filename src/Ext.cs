/*
 * Converts any object to an int through Convert.ToInt32.
 */
using System;

namespace DataLink
{
    public static class Ext
    {
        public static int ToInt(object value)
        {
            return Convert.ToInt32(value);
        }
    }
}
