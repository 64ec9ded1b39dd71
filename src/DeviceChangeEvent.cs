using System;

namespace DataLink
{
    /// <summary>The HID link of the adapter came or went.</summary>
    public class DeviceChangeEvent : EventArgs
    {
        public bool IsConnected { get; set; }
    }
}
