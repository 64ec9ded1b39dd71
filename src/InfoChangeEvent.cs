using System;

namespace DataLink
{
    /// <summary>
    /// Scanned ESC information; which_level 0 comes from FrmMain, the pages pass it on to their
    /// views with their own levels.
    /// </summary>
    public class InfoChangeEvent : EventArgs
    {
        public EscInfo Info { get; set; }
        public int which_level { get; set; }
    }
}
