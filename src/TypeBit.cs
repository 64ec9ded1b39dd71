using System.Windows.Forms;

namespace DataLink
{
    /// <summary>The check box of one bit in a TypeColor editor.</summary>
    public class TypeBit : CheckBox
    {
    }
}
