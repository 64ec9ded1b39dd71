namespace DataLink
{
    /// <summary>An entry of a ParmCombo: the text shown and the value it stands for.</summary>
    public class ComboItem
    {
        public ComboItem(string text, int value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; private set; }
        public int Value { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
