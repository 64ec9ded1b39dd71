using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DataLink
{
    public static class ExtensionClass
    {
        /// <summary>The top-level window the control sits in.</summary>
        public static Form GetForm(this Control control)
        {
            return control.TopLevelControl as Form ?? control.FindForm();
        }

        /// <summary>The bytes read as one big-endian number: { 0x01, 0x02 } gives 258.</summary>
        public static int ToInt(this byte[] bytes)
        {
            return bytes.Aggregate(0, (value, b) => (value << 8) | b);
        }

        public static string ToHexString(this byte[] bytes, bool space)
        {
            return Converter.ToHexString(bytes, space);
        }

        /// <summary>Appends the text in the given colour and scrolls to it.</summary>
        public static void AppendTextColorful(this RichTextBox box, string text, Color color, bool newLine)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.AppendText(newLine ? text + "\n" : text);
            box.SelectionColor = box.ForeColor;
            box.ScrollToCaret();
        }
    }
}
