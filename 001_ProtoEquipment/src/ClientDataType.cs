/// <summary>
/// Kinds of client data files; SteinClientDataManager keeps one holder type per kind.
/// </summary>
public enum ClientDataType
{
    XML_DATA = 1,
    TEXT = 3,
}
