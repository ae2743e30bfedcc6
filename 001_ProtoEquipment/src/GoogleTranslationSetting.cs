/// <summary>
/// Constants read by GoogleTranslationHelper: the request key and the cache size limit.
/// </summary>
public class GoogleTranslationSetting
{
	public const string API_KEY = "YOUR_GOOGLE_TRANSLATION_API_KEY";
	public const bool ENABLE_CACHE = true;
	public const int CACHE_MAX_LENGTH = 300;
}
