using System;

namespace DataLink
{
    /// <summary>The names of loaded files, or clear to empty the file box.</summary>
    public class filenameevent : EventArgs
    {
        public string[] filenames { get; set; }
        public bool clear { get; set; }
    }
}
