/// <summary>
/// Language ids (ManualLangCommon.GetString) the role player shows; they sit in the PK block beside
/// ManualLangCommon.CUR_EVIL_VALUE.
/// </summary>
public enum LangIndexCommon
{
    MANUAL_EVIL_VALUE_CHANGE = 170010,
}
