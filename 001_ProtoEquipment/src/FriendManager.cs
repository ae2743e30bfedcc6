/*
 * Process-wide singleton for friend state shared between screens: a one-shot default tab for the
 * friend panel, gift and relation data, and the recent-contacts list. The recent list is ordered
 * newest first, and AddLast moves a role already present to the front instead of duplicating it.
 */
using System.Collections.Generic;
using ProtoFriend;

/// <summary>
/// 好友管理
/// </summary>
public class FriendManager
{
    private static FriendManager mInstance;
    public C1215_FriendGiftPanelRespMessage mMsg1215;		    //好友送礼详细信息
    public int mDefaultFocus;                                   //默认打开好友界面的模块，2：最近聊天，3：主页，其他：全部好友
    public FriendRelationTypeItem mType1;
    public FriendRelationTypeItem mType2;
    public FriendPanelItem mCurFriend;
    private List<FriendPanelItem> mLast = new List<FriendPanelItem>();
    public FriendManager() { }

    /// <summary>
    /// Created lazily on the first call.
    /// </summary>
    public static FriendManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new FriendManager();
        }
        return mInstance;
    }

    /// <summary>
    /// Returns the live list, so callers such as refreshRelation edit its entries in place.
    /// </summary>
    public List<FriendPanelItem> GetLast()
    {
        return mLast;
    }

    /// <summary>
    /// Matches by baseItem.id. For example, adding a new B to [A,B,C] gives [B,A,C], with the
    /// passed object replacing the old one and marked online. A role not yet present is inserted at
    /// the front with its online flag unchanged.
    /// </summary>
    public void AddLast(FriendPanelItem friend)
    {
        for (int i = 0; i < mLast.Count; i++)
        {
            if (mLast[i].baseItem.id == friend.baseItem.id)
            {
                mLast.RemoveAt(i);

                friend.online = true;
                mLast.Insert(0, friend);
                return;
            }
        }
        mLast.Insert(0, friend);
    }

    /// <summary>
    /// 添加最近聊天
    /// </summary>
    public void AddLast(int id, string name, int level, int career)
    {
        FriendPanelItem fitem = new FriendPanelItem();
        fitem.baseItem = new FriendBaseItem();
        fitem.baseItem.id = id;
        fitem.baseItem.name = name;
        fitem.baseItem.level = level;
        fitem.baseItem.career = career;
        fitem.relationLevel = -1;
        fitem.type = (int)EnumFriendRelationType.YourFans;
        fitem.online = true;

        AddLast(fitem);
    }
}
