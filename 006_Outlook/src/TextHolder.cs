/// <summary>
/// Mutable holder for one string, which can be changed through Text.
/// </summary>
internal class TextHolder
{
    private string _text;

    public string Text
    { get { return _text; } set { _text = value; } }

    public TextHolder(string text)
    {
        _text = text;
    }
}
