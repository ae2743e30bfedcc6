using System.Collections.Generic;

/// <summary>
/// What the revive screen shows: whether the map allows reviving and its options (set on entering
/// a map), who killed the role (set on its death), and the relive count the server returns after a
/// revive (C2001 tokenItem).
/// </summary>
public class ReLiveData
{
    private static ReLiveData mInstance;

    public bool canRelive;
    public List<ReliveItemData> itemList = new List<ReliveItemData>();
    public string killerInfo;
    public int killerLevel;
    public string killerName;

    public int LocalReliveNum { get; private set; }

    public static ReLiveData GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new ReLiveData();
        }
        return mInstance;
    }

    public void SetLocalReliveNum(int num)
    {
        LocalReliveNum = num;
    }
}
