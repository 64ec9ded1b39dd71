using System;

namespace DataLink
{
    /// <summary>A line for an update log; Color.Empty means the default colour.</summary>
    public class UpdateMsgChangeEvent : EventArgs
    {
        public string Msg { get; set; }
        public System.Drawing.Color color { get; set; }
    }
}
