/// <summary>
/// The language of the game's text: simplified Chinese, traditional Chinese, English (prefix of the language files).
/// </summary>
public enum GameLanguage
{
    SC,
    TC,
    EN,
}
