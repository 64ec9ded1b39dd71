using System.Collections.Generic;

namespace DataLink
{
    /// <summary>
    /// The parameter set in UART_D.DAT: one entry per editor on the UART parameter page. Address
    /// is the register number (two bytes each), Bytes the value size; Type 1 entries are radio
    /// choices (Texts shown, Values sent), the others bit masks (one box per entry of Values).
    /// </summary>
    public class ParameterTwo
    {
        public List<Item> Parameter { get; set; } = new List<Item>();

        public class Item
        {
            public string Name { get; set; }
            public int Address { get; set; }
            public int Bytes { get; set; }
            public int Type { get; set; }
            public List<object> Values { get; set; } = new List<object>();
            public List<string> Texts { get; set; } = new List<string>();
        }
    }
}
