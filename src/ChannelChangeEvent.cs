using System;

namespace DataLink
{
    /// <summary>
    /// The present channels of a scan (Channels, Channel_num, level), or one channel ticked or
    /// unticked on a page (Channel, IsChecked).
    /// </summary>
    public class ChannelChangeEvent : EventArgs
    {
        public bool[] Channels { get; set; }
        public bool level { get; set; }
        public int[] Channel_num { get; set; }
        public int Channel { get; set; }
        public bool IsChecked { get; set; }
    }
}
