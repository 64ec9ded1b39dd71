using System;

namespace DataLink
{
    /// <summary>flag true tells the firmware views to drop the shown ESC information.</summary>
    public class clearescinfoEvent : EventArgs
    {
        public bool flag { get; set; }
        public bool enter_time { get; set; }
    }
}
