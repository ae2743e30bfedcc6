/*
 * Holds the client's wardrobe state as one lazily created instance that keeps the latest C1420
 * notify message, and updates it from upgrade and slot-change responses. Each slot is a
 * WardrobeInfoItem whose instanceId stays empty until UpdateUpgrade or Unlock sets it to "-1",
 * meaning unlocked but empty. Otherwise instanceId holds the id of a fashion (type 1), wing (type
 * 2) or mount (type 3). After changes, listeners get OnChangeInvoke with the slot's indexId or
 * OnScoreInvoke, and red points 59 and 89 are recomputed. Init must run first; the refresh and
 * lookup methods return early while mMsg is null.
 */
using ProtoCommon;
using ProtoFashion;
using ProtoMount;
using ProtoWardrobe;
using System.Collections.Generic;

public class WardrobeManager 
{
	private static WardrobeManager mInstance;
    public C1420_WardrobeNotifyMessage mMsg;
    public string mHelpText;

	public static WardrobeManager GetInst()
	{
		if (mInstance == null) 
		{
			mInstance = new WardrobeManager ();
		}
		return mInstance;
	}

    /// <summary>
    /// Replaces the whole stored message, then recomputes both red points from it.
    /// </summary>
    public void Init(C1420_WardrobeNotifyMessage msg)
    {
        this.mMsg = msg;
       
        this.OnPointRefresh();
        this.OnFreePointRefresh();
    }

    /// <summary>
    /// Copies the new upgrade state and total score, then unlocks at most one slot. It picks the
    /// first slot in list order that still has an empty instanceId, a level no higher than the new
    /// upgrade level, and no positive token cost. Example: after upgrading to level 4, a locked
    /// free slot of level 3 becomes "-1" and listeners get its indexId.
    /// </summary>
    public void UpdateUpgrade(C1421_WardrobeUpgradeRespMessage msg)
    {
        this.mMsg.upgradeItem = msg.upgradeItem;
        this.mMsg.sumBattleScore = msg.sumBattleScore;
        OnPointRefresh();

        if (null != this.OnScoreInvoke)
        {
            this.OnScoreInvoke.Invoke();
        }

        if (this.mMsg.wardrobeItems == null || this.mMsg.wardrobeItems.Count <= 0)
            return;
        for (int i = this.mMsg.wardrobeItems.Count, j = 0; j < i; j++)
        {
            WardrobeInfoItem item = this.mMsg.wardrobeItems[j];
            if (( string.IsNullOrEmpty(item.instanceId)) && item.level <= this.mMsg.upgradeItem.level)
            {
                if (!(item.tokenTypeItem != null && item.tokenTypeItem.num > 0))
                {
                    item.instanceId = "-1";
                    if (this.OnChangeInvoke != null)
                        this.OnChangeInvoke(item.indexId);

                    OnFreePointRefresh();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Lights red point 59 only when the player level and the upgrade level are both below
    /// upgradeMaxLevel, and the player holds at least upgradeItem.tokenItem.num of that token.
    /// Example: max 10, upgrade level 3, 5 needed and 7 held gives on; 4 held gives off.
    /// </summary>
    public void OnPointRefresh()
    {
        if (this.mMsg == null || this.mMsg.upgradeItem == null)
            return;
        TokenTypeValueItem item = this.mMsg.upgradeItem.tokenItem;
        int maxLevel = this.mMsg.upgradeMaxLevel;
        if (RoleCharacter.GetInstance().PlayerModel.Level < maxLevel
            && this.mMsg.upgradeItem.level < maxLevel
            && RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(item.type) >= item.num)
        {
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(59, true, null);

        }
        else
        {
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(59, false, null);

        }
    }

    /// <summary>
    /// Raised with a slot's indexId when that slot is unlocked or its contents change.
    /// </summary>
    public event SteinIntDele OnChangeInvoke;
    public event SteinSimpleDele OnScoreInvoke;

    /// <summary>
    /// Applies a change response to the slot with a matching indexId. Reset runs before the new
    /// instance is written, so any slot already holding the same funcType and instance is emptied
    /// first. Run afterwards, Reset could find and clear the slot just filled, whenever that slot
    /// comes earlier in the list.
    /// </summary>
    public void Update(C1422_WardrobeChangeRespMessage msg)
    {
        if (msg == null)
            return;
        if (this.mMsg == null || this.mMsg.wardrobeItems == null || this.mMsg.wardrobeItems.Count <= 0)
            return;
        for (int i = this.mMsg.wardrobeItems.Count, j = 0; j < i; j++)
        {
            WardrobeInfoItem item = this.mMsg.wardrobeItems[j];
            if (item.indexId == msg.indexId)
            {
                this.Reset(msg.funcType, msg.instanceId);
                item.instanceId = msg.instanceId;
                item.funcType = msg.funcType;

                this.mMsg.sumBattleScore = msg.sumBattleScore;
                if (this.OnChangeInvoke != null)
                    this.OnChangeInvoke(msg.indexId);
                if (null != this.OnScoreInvoke)
                {
                    this.OnScoreInvoke.Invoke();
                }

                OnFreePointRefresh();
                break;
            }
        }
    }

    /// <summary>
    /// Sets the first matching slot (same funcType and instanceId) to "-1" and returns its indexId.
    /// It returns -1 if nothing matches, or if the scan reaches a slot above the upgrade level,
    /// where it stops.
    /// </summary>
    private int Reset(int type, string instanceID)
    {
        if (this.mMsg == null || this.mMsg.wardrobeItems == null || this.mMsg.wardrobeItems.Count <= 0)
            return -1;
        for (int i = 0; i < this.mMsg.wardrobeItems.Count; i++)
        {
            WardrobeInfoItem item = this.mMsg.wardrobeItems[i];
            if (item.level > this.mMsg.upgradeItem.level)
                return -1;
            if (item.funcType == type && item.instanceId.Equals(instanceID))
            {
                item.instanceId = "-1";
                return item.indexId;
            }
        }

        return -1;
    }

    /// <summary>
    /// Marks the slot with this indexId as unlocked and empty, whatever it held before, then
    /// notifies listeners and recomputes red point 89.
    /// </summary>
    public void Unlock(int index)
    {
        if (this.mMsg == null || this.mMsg.wardrobeItems == null || this.mMsg.wardrobeItems.Count <= 0)
            return;
        for (int i = 0; i < this.mMsg.wardrobeItems.Count; i++)
        {
            WardrobeInfoItem item = this.mMsg.wardrobeItems[i];
            if (item.indexId == index)
            {
                item.instanceId = "-1";

                if (this.OnChangeInvoke != null)
                    this.OnChangeInvoke(index);
                OnFreePointRefresh();
                break;
            }
        }
    }

    /// <summary>
    /// Compares instanceId with id.ToString() (id 12 matches "12"). The scan stops at the first
    /// slot whose level exceeds the upgrade level, so later slots are never checked.
    /// </summary>
    public bool IsIn(int type, int id)
    {
        if (this.mMsg == null || this.mMsg.wardrobeItems == null || this.mMsg.wardrobeItems.Count <= 0)
            return false;
        for (int i = this.mMsg.wardrobeItems.Count, j = 0; j < i; j++)
        {
            WardrobeInfoItem item = this.mMsg.wardrobeItems[j];
            if (item.level > this.mMsg.upgradeItem.level)
                return false;
            if (item.funcType == type && item.instanceId.Equals(id.ToString()))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Builds a sprite name from the type; for example, type 2 gives "w2".
    /// </summary>
    public string GetTypeIcon(int type)
    {
        return "w" + type;
    }

    /// <summary>
    /// Only "-1" counts as empty; a locked slot's empty instanceId does not.
    /// </summary>
    public bool IsEmpty(string instanceID)
    {
        return instanceID.Equals("-1");
    }

    /// <summary>
    /// short.Parse throws unless instanceID is numeric and within -32768 to 32767. An unknown type,
    /// or an id missing from its table, returns null.
    /// </summary>
    public WardrobeData GetData(int type, string instanceID)
    {
        int id = short.Parse(instanceID);
        switch (type)
        {
            case 1:
                FashionDataItem fashion = FashionDataManager.GetInstance().GetFashion(id);
                if (fashion != null)
                {
                    return new WardrobeData()
                    {
                        mID = instanceID,
                        mIcon = fashion.iconId,
                        mQuality = fashion.quality,
                        mName = fashion.name,
                        mScore = fashion.battleScore
                    };
                }
                break;
            case 2:
                MountShapeItem wing = WingManager.GetInst().GetShape(id);
                if (wing != null)
                {
                    return new WardrobeData()
                    {
                        mID = instanceID,
                        mIcon = wing.iconId,
                        mQuality = wing.quality,
                        mName = wing.name,
                        mScore = wing.battleScore
                    };
                }
                break;
            case 3:
                MountShapeItem mount = MountManager.GetInst().GetShape(id);
                if (mount != null)
                {
                    return new WardrobeData()
                    {
                        mID = instanceID,
                        mIcon = mount.iconId,
                        mQuality = mount.quality,
                        mName = mount.name,
                        mScore = mount.battleScore
                    };
                }
                break;
        }
        return null;
    }

    /// <summary>
    /// Types 1 to 3 check one category. Any other type counts as free when any category has an
    /// active item not placed in a slot.
    /// </summary>
    public bool IsFree(int type)
    {
        switch (type)
        {
            case 1:
                return this.IsFreeFashion();
            case 2:
                return this.IsFreeWing();
            case 3:
                return this.IsFreeMount();
        }
        return this.IsFreeFashion() || this.IsFreeWing() || this.IsFreeMount() ;
    }

    /// <summary>
    /// Returns true at the first active fashion not placed in a type 1 slot. A null or empty active
    /// list gives false; the wing and mount versions below follow the same rule.
    /// </summary>
    private bool IsFreeFashion()
    {
        List<FashionDataItem> list = FashionDataManager.GetInstance().GetActiveList();
        if (list == null || list.Count <= 0)
        {
            return false;
        }
        for (int i = 0; i < list.Count; ++i)
        {
            FashionDataItem item = list[i];
            if (!this.IsIn(1, item.id))
            {
                return true;
            }
        }

        return false;
    }
    private bool IsFreeWing()
    {
        List<MountShapeItem> list = WingManager.GetInst().GetActiveList();
        if (list == null || list.Count <= 0)
        {
            return false;
        }
        for (int i = 0; i < list.Count; ++i)
        {
            MountShapeItem item = list[i];
            if (!this.IsIn(2, item.id))
            {
                return true;
            }
        }

        return false;
    }
    private bool IsFreeMount()
    {
        List<MountShapeItem> list = MountManager.GetInst().GetActiveList();
        if (list == null || list.Count <= 0)
        {
            return false;
        }
        for (int i = 0; i < list.Count; ++i)
        {
            MountShapeItem item = list[i];
            if (!this.IsIn(3, item.id))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Clears red point 89, then lights it at the first unlocked empty slot whose type still has an
    /// unplaced active item. The scan ends without lighting it at the first slot with an empty
    /// instanceId, so slots after a locked one are skipped.
    /// </summary>
    public void OnFreePointRefresh()
    {
        if (this.mMsg == null || this.mMsg.wardrobeItems == null)
        {
            return;
        }

        RedPointSystem.GetInstance().OnRedPointNomrmalChange(89, false);
        for (int i = 0; i < this.mMsg.wardrobeItems.Count; ++i )
        {
            WardrobeInfoItem item = this.mMsg.wardrobeItems[i];
            if(string.IsNullOrEmpty(item.instanceId))
            {
                return;
            }
            if (this.IsEmpty(item.instanceId) && this.IsFree(item.type))
            {
                RedPointSystem.GetInstance().OnRedPointNomrmalChange(89, true);
                return;
            }
        }
    }
}

/// <summary>
/// Display data for one slot's occupant, filled by GetData from the fashion, wing or mount tables.
/// </summary>
public class WardrobeData
{
    public string mID;
    public int mIcon;
    public int mQuality;
    public string mName;
    public int mScore;
}
