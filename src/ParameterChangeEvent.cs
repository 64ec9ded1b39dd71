using System;

namespace DataLink
{
    /// <summary>
    /// A parameter request for a channel (Bytes, with the CRC kind in Count), or the reply handed
    /// back (Bytes, null when none came; SingleBool marks a single reply).
    /// </summary>
    public class ParameterChangeEvent : EventArgs
    {
        public byte Channel { get; set; }
        public byte[] Bytes { get; set; }
        public int Count { get; set; }
        public bool SingleBool { get; set; }
    }
}
