using System.Text;

/// <summary>
/// Text helpers for values sent to the servers or written to the log, such as the device model.
/// </summary>
public static class StringUtil
{
    /// <summary>
    /// Replaces each space or control character with '_', so that a device model such as
    /// "SM G9300" travels as one visible token ("SM_G9300").
    /// </summary>
    public static string ReplaceNonvisibleCharacters(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        StringBuilder builder = new StringBuilder(text.Length);
        foreach (char c in text)
        {
            builder.Append(char.IsWhiteSpace(c) || char.IsControl(c) ? '_' : c);
        }
        return builder.ToString();
    }
}
