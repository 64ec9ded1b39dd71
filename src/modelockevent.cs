using System;

namespace DataLink
{
    /// <summary>order true locks the mode buttons of the firmware page, false frees them.</summary>
    public class modelockevent : EventArgs
    {
        public int now_mode { get; set; }
        public bool order { get; set; }
    }
}
