using System;

namespace DataLink
{
    /// <summary>The link mode FrmMain switched the adapter to.</summary>
    public class ModeChangeEvent : EventArgs
    {
        public int Mode { get; set; }
    }
}
