using System;

namespace DataLink
{
    /// <summary>
    /// A connect request (Port, Baud, Mode), a close (IsOpen false), or the outcome that FrmMain
    /// reports back: IsOpen true, IsOpen false, or IsOpen null with IsError and Msg.
    /// </summary>
    public class ConnectedChangeEvent : EventArgs
    {
        public bool? IsOpen { get; set; }
        public string Port { get; set; }
        public int Baud { get; set; }
        public int Mode { get; set; }
        public bool IsError { get; set; }
        public string Msg { get; set; }
    }
}
