using System.Collections.Generic;

namespace DataLink
{
    /// <summary>
    /// What a scan found on the eight channels, index 0 for channel 1; "" for an empty channel.
    /// Versions lists the firmware the database offers for the scanned devices.
    /// </summary>
    public class EscInfo
    {
        public string[] Controller = { "", "", "", "", "", "", "", "" };
        public string[] Hardware = { "", "", "", "", "", "", "", "" };
        public string[] Firmware = { "", "", "", "", "", "", "", "" };
        public string[] Boot = { "", "", "", "", "", "", "", "" };
        public string[] UUID = { "", "", "", "", "", "", "", "" };
        public List<string> Versions = new List<string>();
    }
}
