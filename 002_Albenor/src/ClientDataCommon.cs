/*
 * Declares a plain record pairing an int id with a name, plus shared constants: language name
 * strings and a single data id of zero.
 */
using UnityEngine;

public class ClientData
{
	public int id;
	public string dataName;
}


public class ClientDataCommon 
{

	public const string LANG_NAME_CHINESE = "LangChinese";
	public const string LANG_NAME_ENGLISH = "LangEnglish";
	public const string LANG_NAME_BRAZILIAN = "LangBrazilian";
	public const string LANG_NAME_POLISH = "LangPolish";
	public const string LANG_NAME_TURLISH = "LangTurlish";

	public const int DATA_TEST = 0x0;

}
