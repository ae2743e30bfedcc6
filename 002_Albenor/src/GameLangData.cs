/*
 * One multilingual text row: a numeric id, that id as text used as a string key, and one value per
 * language in the column order the form reads.
 */
using System.Collections.Generic;

/// <summary>
/// 多语言数据类型
/// </summary>
public class GameLangData : IClientData
{
    public int id;
    public string langKey;
    public List<string> langValue=new List<string>();

    public GameLangData()
    {
    }

    public override string ToString()
    {
        return string.Format("[GameLangData]{0}{1}{2}",id,langKey,langValue);
    }
    public int MainKey
    {
        get
        {
            return id;
        }
    }
}
