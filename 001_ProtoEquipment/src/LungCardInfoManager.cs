/*
 * Holds one lazily created, shared store of a PuzzleDataItem card list and a shop id. AddCardInfo
 * keeps the caller's list by reference and lookups scan it by groupId. Clear empties that same
 * list object, then drops it.
 */
using System.Collections.Generic;
using ProtoPuzzle;

/// <summary>
/// 用于存储7阵卡服务器信息的管理类 里面含有7阵天赋信息
/// </summary>
public class LungCardInfoManager
{
	//第七阵卡片相关
	static LungCardInfoManager mInstance;
    private List<PuzzleDataItem> CardItemList;

	//商店相关
	public int ShopId;

	public static LungCardInfoManager GetInstance ()
	{
		if (mInstance == null) {
			mInstance = new LungCardInfoManager ();
		}
		return mInstance;
	}

	public void AddCardInfo (List<PuzzleDataItem> dataItem)
	{
		CardItemList = new List<PuzzleDataItem> ();
		// The stored list is the caller's own object, so later edits by either side are shared.
		CardItemList = dataItem;
	}


    internal void Clear()
    {
        if (CardItemList != null)
        {
            CardItemList.Clear();
            CardItemList = null;
        }
    }

    /// <summary>
    /// 获得第七阵卡列表
    /// </summary>
    /// <returns>The card item list.</returns>
    public List<PuzzleDataItem> GetCardItemList()
    {
        return CardItemList;
    }

	public PuzzleDataItem GetCardItemByGroupId(int groupId)
	{
		if (CardItemList == null)
		{
			// Returns null both before any list is added and after Clear.
			return null;
		}

		for (int i = 0; i < CardItemList.Count;i++ )
		{
			if (CardItemList[i].groupId == groupId)
			{
				return CardItemList[i];
			}
		}

		return null;
	}

	//升级卡片后，强化等级改变    通过传入的groupId
	public void UpdateCardItemLevel(int groupId, int strengthenLevel)
	{
		// Every item with a matching groupId is updated, whereas GetCardItemByGroupId returns only
		// the first match.
		for (int i = 0; i < CardItemList.Count; i++)
		{
			if (CardItemList[i].groupId == groupId)
			{
				CardItemList[i].strengthenLevel = strengthenLevel;
			}
		}

	}
}
