namespace BootWhats.Classes
{
    /// <summary>
    /// A combo box entry with the text shown and the value it stands for.
    /// </summary>
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
