/// <summary>
/// Holds one settable string, assigned through the constructor.
/// </summary>
internal class TextValue
{
    public string Text { get; set; }

    public TextValue(string text)
    {
        Text = text;
    }
}
