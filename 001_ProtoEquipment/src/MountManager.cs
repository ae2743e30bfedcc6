/*
 * Keeps the role's mount shapes in a lazily created singleton. SetList replaces the data and
 * builds a sub-list of trainable shapes sorted by activateLevel. A red point flag tells whether
 * any locked shape can be activated with goods the role holds. Activation, train info changes and
 * goods changes all recompute that flag through OnPointRefresh. Compare uses IsCanActivate to put
 * activatable shapes first, then activated ones.
 */
using ProtoCommon;
using ProtoMount;
using UnityEngine;
using System.Collections.Generic;
using ProtoGoodsCommon;

/// <summary>
/// 坐骑类
/// </summary>
public class MountManager {
	private static MountManager mInstance;

	public int mCurID;

	public int mTrainLevel;
    private int mTrainGoodsId;
    private int mTrainGoodsCount;
    private int mTrainRoleLevel;

    private List<MountShapeItem> mList = new List<MountShapeItem>();

    private List<MountShapeItem> mTrainList = new List<MountShapeItem>();

	/// <summary>
	/// The first call creates the instance and subscribes it to goods changes.
	/// </summary>
	public static MountManager GetInst() {
        if (mInstance == null) {
			mInstance = new MountManager();
            RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += mInstance.OnGoodsAndTockenUpdateInvoke;
		}
		return mInstance;
	}

	/// <summary>
	/// ClearData empties the previous list before the new one is stored. Shape id 1 is always
	/// trainable; other shapes are trainable only when activateLevel &gt; 0. Timed shapes record
	/// the current realtime second in expiredTimeClientTick.
	/// </summary>
	public void SetList(List<MountShapeItem> list, int curID) {
		ClearData();
        mList = list;
		mCurID = curID;
		for (int i = 0; i < mList.Count; i ++) {
			if (mList[i].id == 1) {
                mTrainList.Add(mList[i]);
			} else {
				if (mList[i].activateLevel > 0) {
                    mTrainList.Add(mList[i]);
				}
			}
			//0 表示永久
            if (mList[i].expiredTime > 0)
            {
                mList[i].expiredTimeClientTick = Mathf.RoundToInt(Time.realtimeSinceStartup);
            }
		}
		// Sorted ascending by activateLevel so GetTrainShape can stop at the first higher level.
		mTrainList.Sort(CompareLevel);
        OnPointRefresh();
	}

	public int CompareLevel(MountShapeItem a, MountShapeItem b) {
        if (a.activateLevel > b.activateLevel) {
            return 1;
        } else if (a.activateLevel < b.activateLevel) {
			return -1;
		}
		return 0;
	}

	public void SetCurID(int id) {
		mCurID = id;
	}

	public void ClearData() {
		mCurID = 0;
		mTrainLevel = 0;
        mList.Clear();
        mTrainList.Clear();
	}

	public List<MountShapeItem> GetList() {
        return mList;
    }

    public List<MountShapeItem> GetTrainList() {
        return mTrainList;
    }

	public MountShapeItem GetShape(int id) {
        for (int i = 0; i < mList.Count; i++) {
            if (mList[i].id == id) {
                return mList[i];
            }
        }
		return null;
	}

    /// <summary>
    /// Returns the last train shape whose activateLevel is at most level. Example: levels [0, 10,
    /// 20]: level 15 stops at 20 and gives index 1; level 25 gives the last; level -1 gives -1,
    /// clamped to 0. The train list must be non-empty.
    /// </summary>
    public MountShapeItem GetTrainShape(int level) {
        int index = mTrainList.Count - 1;
        for (int i = 0; i < mTrainList.Count; i++) {
            if (mTrainList[i].activateLevel > level) {
                index = i - 1;
                break;
            }
        }
        if (index < 0) {
            index = 0;
        }
        return mTrainList[index];
    }

    /// <summary>
    /// Unknown ids do nothing. The first mount activated while none is current becomes the current
    /// one.
    /// </summary>
    public void SetActive(int id, int expiredTime = 0)
    {
		MountShapeItem shape = GetShape(id);
		if (shape == null) {
			return;
		}
		shape.activate = true;
		shape.expiredTime = expiredTime;
        //0 表示永久
        if (shape.expiredTime > 0)
        {
            shape.expiredTimeClientTick = Mathf.RoundToInt(Time.realtimeSinceStartup);
        }
        if (mCurID <= 0) {
			mCurID = id;
		}
        OnPointRefresh();
    }

	public void SetTrainLevel(int level) {
		mTrainLevel = level;
	}

    /// <summary>
    /// The red point is recomputed only when one of the three values changes.
    /// </summary>
    public void SetTrainInfo(int goodsId, int goodsNum, int roleLevel) {
        if (mTrainGoodsId != goodsId || mTrainGoodsCount != goodsNum || mTrainRoleLevel != roleLevel) {
            mTrainGoodsId = goodsId;
            mTrainGoodsCount = goodsNum;
            mTrainRoleLevel = roleLevel;
            OnPointRefresh();
        }
    }

    private void OnGoodsAndTockenUpdateInvoke() {
        OnPointRefresh();
    }

    /// <summary>
    /// The flag is set when some shape that is neither activated nor trainable has all its
    /// dependencies activated and has a goodsItem. That shape must also be payable with either
    /// goodsItem or any single tryGoodsItem in the required number. The result goes to red point
    /// 12.
    /// </summary>
    public void OnPointRefresh() {
        bool flag = false;
        if (mList != null) {
            for (int i = 0; i < mList.Count; i++) {
                MountShapeItem shape = mList[i];
                if (shape.activate || shape.activateLevel > 0) {
                    continue;
                }
                bool flag0 = true;
                if (shape.dependIds.Count > 0) {
                    for (int j = 0; j < shape.dependIds.Count; j++) {
                        // Every dependency id must be present in mList, since the shape found here
                        // is read directly.
                        MountShapeItem shape0 = MountManager.GetInst().GetShape(shape.dependIds[j]);
                        if (!shape0.activate) {
                            flag0 = false;
                            break;
                        }
                    }
                }
                if (!flag0 || shape.goodsItem == null) {
                    continue;
                }
                if (RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(shape.goodsItem.goodsId) >= shape.goodsItem.number) {
                    flag = true;
                    break;
                } else if (!flag) {
                    if (shape.tryGoodsItem != null && shape.tryGoodsItem.Count > 0) {
                        for (int j = 0; j < shape.tryGoodsItem.Count; j++) {
                            if (RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(shape.tryGoodsItem[j].goodsId) >= shape.tryGoodsItem[j].number) {
                                flag = true;
                                break;
                            }
                        }
                        if (flag) {
                            break;
                        }
                    }
                }
            }
        }
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(12, flag);
    }

	/// <summary>
	/// Activatable shapes sort first, then activated ones; all other pairs compare equal.
	/// </summary>
	public int Compare(MountShapeItem a, MountShapeItem b) {
		bool canA = IsCanActivate(a);
		bool canB = IsCanActivate(b);
		if (canA && !canB) {
			return -1;
		} else if (!canA && canB) {
			return 1;
		}
		if (a.activate && !b.activate) {
			return -1;
		} else if (!a.activate && b.activate) {
			return 1;
		}
		return 0;
	}

    /// <summary>
    /// Applies the same per-shape test as OnPointRefresh to one shape.
    /// </summary>
    public bool IsCanActivate(MountShapeItem shape) {
        if (shape.activate || shape.activateLevel > 0) {
            return false;
        }
        if (shape.dependIds.Count > 0) {
            for (int i = 0; i < shape.dependIds.Count; i++) {
                MountShapeItem shape0 = GetShape(shape.dependIds[i]);
                if (!shape0.activate) {
                    return false;
                }
            }
        }
        if (RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(shape.goodsItem.goodsId) >= shape.goodsItem.number) {
            return true;
        } else {
            if (shape.tryGoodsItem != null && shape.tryGoodsItem.Count > 0) {
                for (int i = 0; i < shape.tryGoodsItem.Count; i++) {
                    if (RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType( shape.tryGoodsItem[i].goodsId) >= shape.tryGoodsItem[i].number) {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Builds a new list each call, holding the activated shapes in mList order.
    /// </summary>
    public List<MountShapeItem> GetActiveList() {
        List<MountShapeItem> list = new List<MountShapeItem>();
        int count = mList.Count;
        for (int i = 0; i < count; i++) {
            if (mList[i].activate) {
                list.Add(mList[i]);
            }
        }
        return list;
    }
}
