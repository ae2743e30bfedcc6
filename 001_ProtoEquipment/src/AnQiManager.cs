/*
 * Holds the client state for the AnQi feature in one lazily created singleton. Server responses
 * are passed to the Refresh methods, which either store the message or patch cached items, then
 * raise the matching event for any subscriber. Items live in mAnQiList and are mirrored in
 * anqilist, keyed by anqiId; per-item notify data is indexed in uplist, castlist and booklist. The
 * red-point routines read hoodbookdate and anqidata, so both messages must be stored before those
 * checks run. Goods and token changes on the role re-run the checks while function 12 is open.
 */
using Albenor.Commons.Network;
using System;
using System.Collections.Generic;
using UnityEngine;

public class AnQiManager
{
	/// <summary>
	/// Shop id copied from the last full list response.
	/// </summary>
	public int mAnqiShopId;

	/// <summary>
	/// Set and read only through SetCurAnQi and GetCurAnQi; no Refresh method here changes it.
	/// </summary>
	private ProtoAnqi.AnqiDataItem mCurAnQi;

	private ProtoAnqi.C0820_AnqiDataRespMessage anqidata;

	private ProtoAnqi.C0823_AnqiDataNotifyMessage hoodbookdate;

	private ProtoAnqi.C0824_AnqiMenuRespMessage bookMenu;

	private ProtoAnqi.C0825_AnqiMenuMakePanelRespMessage MenuMake;

	private ProtoAnqi.C0828_AnqiWearPanelRespMessage wearanel;

	private ProtoAnqi.C0830_AnqiMenuTypeRespMessage menuType;

	/// <summary>
	/// RefreshAnQiList replaces this with the response's own list, so later Adds in RefAnqiMakeWin
	/// go into that same list object, which is also held by anqidata.
	/// </summary>
	public List<ProtoAnqi.AnqiDataItem> mAnQiList = new List<ProtoAnqi.AnqiDataItem>();

	/// <summary>
	/// Keyed by anqiId and filled with Dictionary.Add, which throws on a repeated id, so each id
	/// may appear only once.
	/// </summary>
	private Dictionary<int, ProtoAnqi.AnqiDataItem> anqilist = new Dictionary<int, ProtoAnqi.AnqiDataItem>();

	private Dictionary<int, ProtoAnqi.AnqiUpgradeNotifyDataItem> uplist = new Dictionary<int, ProtoAnqi.AnqiUpgradeNotifyDataItem>();

	private Dictionary<int, ProtoAnqi.AnqiCastNotifyDataItem> castlist = new Dictionary<int, ProtoAnqi.AnqiCastNotifyDataItem>();

	private Dictionary<int, ProtoAnqi.AnqiMenuNotifyDataItem> booklist = new Dictionary<int, ProtoAnqi.AnqiMenuNotifyDataItem>();

	public int mBestQuality;

	/// <summary>
	/// Sum of dataItem.level over all items, rebuilt on each full list and raised by one on each
	/// upgrade response for a known item.
	/// </summary>
	public int anqisumlevel;

	private static AnQiManager s_AnQiManager;

	public Dictionary<int, ProtoAnqi.AnqiDataItem> Anqilist
	{
		get
		{
			return this.anqilist;
		}
		set
		{
			this.anqilist = value;
		}
	}

	public ProtoAnqi.C0823_AnqiDataNotifyMessage Hoodbookdate
	{
		get
		{
			return this.hoodbookdate;
		}
		set
		{
			this.hoodbookdate = value;
		}
	}

	public ProtoAnqi.C0824_AnqiMenuRespMessage BookMenu
	{
		get
		{
			return this.bookMenu;
		}
		set
		{
			this.bookMenu = value;
		}
	}

	public ProtoAnqi.C0825_AnqiMenuMakePanelRespMessage MenuMake1
	{
		get
		{
			return this.MenuMake;
		}
		set
		{
			this.MenuMake = value;
		}
	}

	public ProtoAnqi.C0828_AnqiWearPanelRespMessage Wearanel
	{
		get
		{
			return this.wearanel;
		}
		set
		{
			this.wearanel = value;
		}
	}

	public ProtoAnqi.C0830_AnqiMenuTypeRespMessage MenuType
	{
		get
		{
			return this.menuType;
		}
		set
		{
			this.menuType = value;
		}
	}

	public Dictionary<int, ProtoAnqi.AnqiUpgradeNotifyDataItem> Uplist
	{
		get
		{
			return this.uplist;
		}
		set
		{
			this.uplist = value;
		}
	}

	public Dictionary<int, ProtoAnqi.AnqiCastNotifyDataItem> Castlist
	{
		get
		{
			return this.castlist;
		}
		set
		{
			this.castlist = value;
		}
	}

	public Dictionary<int, ProtoAnqi.AnqiMenuNotifyDataItem> Booklist
	{
		get
		{
			return this.booklist;
		}
		set
		{
			this.booklist = value;
		}
	}

	public ProtoAnqi.C0820_AnqiDataRespMessage Anqidata
	{
		get
		{
			return this.anqidata;
		}
		set
		{
			this.anqidata = value;
		}
	}

	/// <summary>
	/// Raised at the end of RefreshAnQiList, after the list, lookup table and red points have been
	/// rebuilt.
	/// </summary>
	public event SteinSimpleDele OnActiveAnQiListeInvoke;

	public event SteinSimpleDele OnActiveAdornInvoke;

	public event SteinSimpleDele OnActiveChangeInvoke;

	public event SteinIntDele OnAnQiItemChangeInvoke;

	public event SteinSimpleDele OnMosaicChangeInvoke;

	public event SteinSimpleDele OnAnqiUpgrade;

	public event SteinSimpleDele OnAnqiBreak;

	public event SteinSimpleDele OnAnqiAnqiDataNotify;

	public event SteinSimpleDele OnAnqiBookMenu;

	public event SteinSimpleDele OnAnqiMenuMakev;

	public event SteinSimpleDele OnAnqiMakeWin;

	public event SteinSimpleDele OnAnqiCastReq;

	public event SteinSimpleDele OnAnqiwearanel;

	public event SteinSimpleDele OnAnqiMenuType;

	/// <summary>
	/// The first call creates the instance and subscribes it to the role's goods and token change
	/// event. The field is never reset here, so the handler is attached once.
	/// </summary>
	public static AnQiManager GetInst()
	{
		if (AnQiManager.s_AnQiManager == null)
		{
			AnQiManager.s_AnQiManager = new AnQiManager();
			RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += new SteinSimpleDele(AnQiManager.s_AnQiManager.OnGoodsAndTockenUpdateInvoke);
		}
		return AnQiManager.s_AnQiManager;
	}

	public ProtoAnqi.AnqiDataItem GetCurAnQi()
	{
		return this.mCurAnQi;
	}

	public void SetCurAnQi(ProtoAnqi.AnqiDataItem pItem)
	{
		this.mCurAnQi = pItem;
	}

	/// <summary>
	/// Replaces all item state from a full data response, then refreshes every red point before
	/// raising the list event. It reads hoodbookdate.menuItems, so the data notify must have been
	/// stored first.
	/// </summary>
	public void RefreshAnQiList(ProtoAnqi.C0820_AnqiDataRespMessage pMsg)
	{
		// Cleared first because every id is re-added with Add below.
		this.anqilist.Clear();
		this.mAnQiList = pMsg.anqiDataItems;
		this.anqidata = pMsg;
		this.anqisumlevel = 0;
		for (int i = 0; i < this.mAnQiList.Count; i++)
		{
			// For items at levels 3 and 5, the sum becomes 8.
			this.anqisumlevel += this.mAnQiList[i].dataItem.level;
			// Owned items are removed from the handbook menu entries, so OnMainHandBook only looks
			// at entries for items not yet owned.
			for (int j = 0; j < this.hoodbookdate.menuItems.Count; j++)
			{
				if (this.mAnQiList[i].anqiId == this.hoodbookdate.menuItems[j].anqiId)
				{
					this.hoodbookdate.menuItems.Remove(this.hoodbookdate.menuItems[j]);
				}
			}
		}
		this.mAnqiShopId = pMsg.shopId;
		for (int k = 0; k < pMsg.anqiDataItems.Count; k++)
		{
			this.anqilist.Add(pMsg.anqiDataItems[k].anqiId, pMsg.anqiDataItems[k]);
		}
		this.OnActivePointRefresh();
		this.OnInsertPointRefresh();
		this.OnMainCast();
		this.OnMainRed();
		this.OnMainHandBook();
		if (this.OnActiveAnQiListeInvoke != null)
		{
			this.OnActiveAnQiListeInvoke();
		}
	}

	/// <summary>
	/// Linear search by anqiId; returns the first match, or null when none matches.
	/// </summary>
	public ProtoAnqi.AnqiDataItem GetAnQi(int id)
	{
		for (int i = 0; i < this.mAnQiList.Count; i++)
		{
			if (this.mAnQiList[i].anqiId == id)
			{
				return this.mAnQiList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Worn items sort first. Between two worn items, initiative ones come first, then the higher
	/// battleScore. Every remaining tie, and every pair of unworn items, falls back to ascending
	/// anqiId. Example: worn A (initiative, score 100) against worn B (no initiative, score 500)
	/// returns -1, so A is placed before B despite its lower score.
	/// </summary>
	private int compareAnQi(ProtoAnqi.AnqiDataItem pItem, ProtoAnqi.AnqiDataItem pItem1)
	{
		if (pItem.wear && pItem1.wear)
		{
			if (pItem.initiative && !pItem1.initiative)
			{
				return -1;
			}
			if (!pItem.initiative && pItem1.initiative)
			{
				return 1;
			}
			if (pItem.battleScore > pItem1.battleScore)
			{
				return -1;
			}
			if (pItem.battleScore < pItem1.battleScore)
			{
				return 1;
			}
		}
		if (pItem.wear && !pItem1.wear)
		{
			return -1;
		}
		if (!pItem.wear && pItem1.wear)
		{
			return 1;
		}
		if (pItem.anqiId < pItem1.anqiId)
		{
			return -1;
		}
		if (pItem.anqiId > pItem1.anqiId)
		{
			return 1;
		}
		return 0;
	}

	public List<ProtoAnqi.AnqiDataItem> GetOrderAnQiList()
	{
		// Sorts a copy, so mAnQiList keeps the order the server sent.
		List<ProtoAnqi.AnqiDataItem> list = new List<ProtoAnqi.AnqiDataItem>();
		list.Clear();
		list.AddRange(this.mAnQiList);
		list.Sort(new Comparison<ProtoAnqi.AnqiDataItem>(this.compareAnQi));
		return list;
	}

	/// <summary>
	/// Copies only the wear flag onto the cached item with the same id, then raises
	/// OnActiveAdornInvoke.
	/// </summary>
	public void RefreshAnqiUpgrade(ProtoAnqi.AnqiDataItem pMsg)
	{
		this.GetAnQi(pMsg.anqiId).wear = pMsg.wear;
		if (this.OnActiveAdornInvoke != null)
		{
			this.OnActiveAdornInvoke();
		}
	}

	/// <summary>
	/// The response either carries a new data item, which replaces dataItem and battleScore, or
	/// carries only new exp, which is written into the existing dataItem. An unknown id changes
	/// nothing and raises no event.
	/// </summary>
	public void RefreshAnqiUpgrade(ProtoAnqi.C0821_AnqiUpgradeRespMessage pMsg)
	{
		ProtoAnqi.AnqiDataItem anQi = this.GetAnQi(pMsg.anqiId);
		if (anQi == null)
		{
			return;
		}
		this.anqisumlevel++;
		if (pMsg.newDataItem != null)
		{
			anQi.dataItem = pMsg.newDataItem;
			anQi.battleScore = pMsg.battleScore;
		}
		else
		{
			anQi.dataItem.curExp = pMsg.newCurExp;
		}
		if (this.OnAnqiUpgrade != null)
		{
			// Each handler is called on its own and its exception is logged, so one failing
			// subscriber does not stop the ones after it.
			Delegate[] invocationList = this.OnAnqiUpgrade.GetInvocationList();
			for (int i = 0; i < invocationList.Length; i++)
			{
				try
				{
					((SteinSimpleDele)invocationList[i])();
				}
				catch (Exception ex)
				{
					Debug.LogError(ex.ToString());
				}
			}
		}
	}

	/// <summary>
	/// Replaces the item's data and score; an unknown id is ignored and no event fires.
	/// </summary>
	public void RefreshAnqiBreak(ProtoAnqi.C0822_AnqiBreakRespMessage pMsg)
	{
		ProtoAnqi.AnqiDataItem anQi = this.GetAnQi(pMsg.anqiId);
		if (anQi == null)
		{
			return;
		}
		anQi.dataItem = pMsg.newDataItem;
		anQi.battleScore = pMsg.battleScore;
		if (this.OnAnqiBreak != null)
		{
			this.OnAnqiBreak();
		}
	}

	/// <summary>
	/// Rebuilds the three per-item lookup tables from the notify message and keeps the message for
	/// the red-point checks. It then re-runs the red points by the same path as a goods change, and
	/// finally raises OnAnqiAnqiDataNotify.
	/// </summary>
	public void RefreshAnqiDataNotify(ProtoAnqi.C0823_AnqiDataNotifyMessage pMsg)
	{
		this.uplist.Clear();
		this.castlist.Clear();
		this.booklist.Clear();
		this.hoodbookdate = pMsg;
		for (int i = 0; i < pMsg.upgradeItems.Count; i++)
		{
			this.uplist.Add(pMsg.upgradeItems[i].anqiId, pMsg.upgradeItems[i]);
		}
		for (int j = 0; j < pMsg.castItems.Count; j++)
		{
			this.castlist.Add(pMsg.castItems[j].anqiId, pMsg.castItems[j]);
		}
		for (int k = 0; k < pMsg.menuItems.Count; k++)
		{
			this.booklist.Add(pMsg.menuItems[k].anqiId, pMsg.menuItems[k]);
		}
		// Goes through the function-12 gate, so the red points are only recomputed while that
		// function is open.
		this.OnGoodsAndTockenUpdateInvoke();
		if (this.OnAnqiAnqiDataNotify != null)
		{
			this.OnAnqiAnqiDataNotify();
		}
	}

	public void RefreshBookMenu(ProtoAnqi.C0824_AnqiMenuRespMessage pMsg)
	{
		this.bookMenu = pMsg;
		if (this.OnAnqiBookMenu != null)
		{
			this.OnAnqiBookMenu();
		}
	}

	public void RefreshMenuMake(ProtoAnqi.C0825_AnqiMenuMakePanelRespMessage pMsg)
	{
		this.MenuMake = pMsg;
		if (this.OnAnqiMenuMakev != null)
		{
			this.OnAnqiMenuMakev();
		}
	}

	/// <summary>
	/// A made item is appended to both item collections. Matching menuType entries are marked
	/// activated and given its score. The handbook collect list is replaced only when the response
	/// has entries. UI 4 of this module is then closed and, when show is set, the unlock UI opens
	/// with the item. The event fires even without an item.
	/// </summary>
	public void RefAnqiMakeWin(ProtoAnqi.C0826_AnqiMakeRespMessage pMsg)
	{
		if (pMsg.item != null)
		{
			this.mAnQiList.Add(pMsg.item);
			// Add throws if the id is already cached.
			this.anqilist.Add(pMsg.item.anqiId, pMsg.item);
			// Reads menuType, so RefreshWear must have stored it earlier.
			for (int i = 0; i < this.menuType.items.Count; i++)
			{
				if (pMsg.anqiId == this.menuType.items[i].anqiId)
				{
					this.menuType.items[i].activate = true;
					this.menuType.items[i].battleScore = pMsg.item.battleScore;
				}
			}
			if (pMsg.collectItems.Count != 0)
			{
				// Reads BookMenu, so RefreshBookMenu must have stored it earlier.
				this.BookMenu.collectItems.Clear();
				this.BookMenu.collectItems.AddRange(pMsg.collectItems);
			}
			this.OnMainHandBook();
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnQi.MODULE_ID, 4, null);
			if (pMsg.show)
			{
				SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGamePlayUnLock.MODULE_ID, 3, pMsg.item);
			}
		}
		if (this.OnAnqiMakeWin != null)
		{
			this.OnAnqiMakeWin();
		}
	}

	/// <summary>
	/// Cast data is always replaced. The two scores change only when battleScore is above 0, so a 0
	/// score keeps the previous values.
	/// </summary>
	public void RefreshCastReq(ProtoAnqi.C0827_AnqiCastRespMessage pMsg)
	{
		this.GetAnQi(pMsg.anqiId).castDataItem = pMsg.castDataItem;
		if (pMsg.battleScore > 0)
		{
			this.GetAnQi(pMsg.anqiId).battleScore = pMsg.battleScore;
			this.GetAnQi(pMsg.anqiId).skillBattleScore = pMsg.skillBattleScore;
		}
		if (this.OnAnqiCastReq != null)
		{
			this.OnAnqiCastReq();
		}
	}

	public void RefreshWearanel(ProtoAnqi.C0828_AnqiWearPanelRespMessage pMsg)
	{
		this.wearanel = pMsg;
		if (this.OnAnqiwearanel != null)
		{
			this.OnAnqiwearanel();
		}
	}

	/// <summary>
	/// Stores the message that RefAnqiMakeWin later patches when an item is made.
	/// </summary>
	public void RefreshWear(ProtoAnqi.C0830_AnqiMenuTypeRespMessage pMsg)
	{
		this.menuType = pMsg;
		if (this.OnAnqiMenuType != null)
		{
			this.OnAnqiMenuType();
		}
	}

	/// <summary>
	/// A slot with the same indexId is replaced at its old position; when no slot matches, the new
	/// slot is appended. Afterwards the mosaic event fires and red point 29 is recomputed.
	/// </summary>
	public void RefreshAnQiMosaic(ProtoAnqi.C0831_AnqiMosaicAccRespMessage pMsg)
	{
		ProtoAnqi.AnqiDataItem anQi = this.GetAnQi(pMsg.anqiId);
		if (anQi == null)
		{
			return;
		}
		anQi.battleScore = pMsg.battleSocre;
		anQi.skillBattleScore = pMsg.skillBattleScore;
		bool flag = true;
		for (int i = 0; i < anQi.anqiGoodsAccItem.Count; i++)
		{
			ProtoAnqi.AnqiGoodsAccItem anqiGoodsAccItem = anQi.anqiGoodsAccItem[i];
			if (anqiGoodsAccItem.indexId == pMsg.anqiGoodsAccItem.indexId)
			{
				flag = false;
				anQi.anqiGoodsAccItem.Remove(anqiGoodsAccItem);
				anQi.anqiGoodsAccItem.Insert(i, pMsg.anqiGoodsAccItem);
				break;
			}
		}
		if (flag)
		{
			anQi.anqiGoodsAccItem.Add(pMsg.anqiGoodsAccItem);
		}
		if (this.OnMosaicChangeInvoke != null)
		{
			this.OnMosaicChangeInvoke();
		}
		this.OnInsertPointRefresh();
	}

	/// <summary>
	/// Clears only a slot with a matching indexId that currently holds goods. If none qualifies,
	/// scores, events and red points all stay unchanged.
	/// </summary>
	public void RefreshAnQiExcise(ProtoAnqi.C0832_AnqiExciseAccRespMessage pMsg)
	{
		ProtoAnqi.AnqiDataItem anQi = this.GetAnQi(pMsg.anqiId);
		if (anQi != null)
		{
			for (int i = 0; i < anQi.anqiGoodsAccItem.Count; i++)
			{
				if (anQi.anqiGoodsAccItem[i].indexId == pMsg.indexId && anQi.anqiGoodsAccItem[i].goodsBaseItem != null)
				{
					anQi.battleScore = pMsg.battleSocre;
					anQi.skillBattleScore = pMsg.skillBattleScore;
					anQi.anqiGoodsAccItem[i].goodsBaseItem = null;
					if (this.OnMosaicChangeInvoke != null)
					{
						this.OnMosaicChangeInvoke();
					}
					this.OnInsertPointRefresh();
					break;
				}
			}
		}
	}

	private void OnGoodsAndTockenUpdateInvoke()
	{
		if (FunctionDataManager.GetInstance().GetFunState(12) == EnumFunctionState.Open)
		{
			this.OnPointRefresh();
		}
	}

	/// <summary>
	/// The base checks always run, while the cast and insert checks each need their own function to
	/// be Open.
	/// </summary>
	public void OnPointRefresh()
	{
		this.OnActivePointRefresh();
		this.OnMainHandBook();
		this.OnMainRed();
		if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.FAQI_CAST) == EnumFunctionState.Open)
		{
			this.OnMainCast();
		}
		if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.FAQI_LINGSHI) == EnumFunctionState.Open)
		{
			this.OnInsertPointRefresh();
		}
	}

	/// <summary>
	/// Always writes false to red point 28.
	/// </summary>
	public void OnActivePointRefresh()
	{
		bool pRedPointState = false;
		RedPointSystem.GetInstance().OnRedPointNomrmalChange(28, pRedPointState, null);
	}

	/// <summary>
	/// Red point 29 turns on for the first worn item at or above anqidata.accOpenLevel that has at
	/// least one unlocked slot and fewer filled unlocked slots than coreSlot + normalSlot. For
	/// example, with coreSlot 1, normalSlot 2 and one filled slot, 1 &lt; 3 passes. Such an item
	/// then qualifies through its core slots or its normal slots.
	/// </summary>
	public void OnInsertPointRefresh()
	{
		bool flag = false;
		List<ItemCell> itemListByGoodsType = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.AccCoreItem);
		List<ItemCell> itemListByGoodsType2 = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.AccItem);
		for (int i = 0; i < this.mAnQiList.Count; i++)
		{
			int num = 0;
			ProtoAnqi.AnqiDataItem pAnQi = this.mAnQiList[i];
			for (int j = 0; j < pAnQi.anqiGoodsAccItem.Count; j++)
			{
				if (pAnQi.anqiGoodsAccItem[j].unlock)
				{
					num++;
				}
			}
			if (pAnQi.wear && pAnQi.dataItem.level >= this.anqidata.accOpenLevel && num > 0 && !flag)
			{
				int num2 = 0;
				for (int k = 0; k < pAnQi.anqiGoodsAccItem.Count; k++)
				{
					if (pAnQi.anqiGoodsAccItem[k].goodsBaseItem != null && pAnQi.anqiGoodsAccItem[k].unlock)
					{
						num2++;
					}
				}
				if (num2 < pAnQi.coreSlot + pAnQi.normalSlot && pAnQi.anqiGoodsAccItem.Count > 0)
				{
					if (pAnQi.coreSlot > 0 && itemListByGoodsType.Count > 0)
					{
						ProtoAnqi.AnqiGoodsAccItem anqiGoodsAccItem = null;
						for (int l = 0; l < pAnQi.anqiGoodsAccItem.Count; l++)
						{
							if (pAnQi.anqiGoodsAccItem[l].goodsBaseItem != null && pAnQi.anqiGoodsAccItem[l].goodsBaseItem.commonItem.type == 13)
							{
								anqiGoodsAccItem = pAnQi.anqiGoodsAccItem[l];
								break;
							}
						}
						// No slot holds goods of commonItem.type 13 while the bag has AccCoreItem
						// goods, so the item loop is left with flag true and the point is set on
						// below.
						if (anqiGoodsAccItem == null && itemListByGoodsType.Count > 0)
						{
							flag = true;
							break;
						}
					}
					if (pAnQi.normalSlot > 0)
					{
						flag = false;
						for (int m = 0; m < pAnQi.anqiGoodsAccItem.Count; m++)
						{
							// Qualifies when an empty unlocked slot exists and the bag holds an
							// AccItem whose secondType equals the item's anqiType.
							if (pAnQi.anqiGoodsAccItem[m].goodsBaseItem == null && pAnQi.anqiGoodsAccItem[m].unlock && itemListByGoodsType2.Count > 0 && itemListByGoodsType2.Find((ItemCell o) => o.data.secondType == pAnQi.anqiType) != null)
							{
								flag = true;
								RedPointSystem.GetInstance().OnRedPointNomrmalChange(29, flag, null);
								return;
							}
						}
					}
				}
			}
		}
		RedPointSystem.GetInstance().OnRedPointNomrmalChange(29, flag, null);
	}

	/// <summary>
	/// Red point 63 turns on when an item's upgrade entry needs goods the bag holds in enough
	/// number. For items with needBreak set, the break item is checked; otherwise the upgrade item
	/// is checked. Each item's entry is found in hoodbookdate.upgradeItems by anqiId, and the scan
	/// stops at the first item whose level is 0 or less.
	/// </summary>
	public void OnMainRed()
	{
		RedPointSystem.GetInstance().OnRedPointNomrmalChange(63, false, null);
		for (int i = 0; i < this.mAnQiList.Count; i++)
		{
			ProtoAnqi.AnqiUpgradeNotifyDataItem item = this.hoodbookdate.upgradeItems.Find((ProtoAnqi.AnqiUpgradeNotifyDataItem o) => o.anqiId == this.mAnQiList[i].anqiId);
			if (this.mAnQiList[i].dataItem.level <= 0)
			{
				return;
			}
			for (int j = 0; j < item.items.Count; j++)
			{
				ProtoAnqi.AnqiUpgradeLevelDataItem anqiUpgradeLevelDataItem = item.items[j];
				// An item without changeAttrItems skips all of its level entries.
				if (this.anqilist[item.anqiId].dataItem.changeAttrItems.Count == 0)
				{
					break;
				}
				int num = 0;
				// Needed counts default to 1 and held counts to 0, so a level entry with no break
				// or upgrade item never passes, since 0 >= 1 is false.
				int num2 = 1;
				int num3 = 0;
				int num4 = 1;
				if (this.mAnQiList[i].dataItem.needBreak)
				{
					if (anqiUpgradeLevelDataItem.breakItem != null)
					{
						num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(anqiUpgradeLevelDataItem.breakItem.goodsId, false, false);
						num2 = anqiUpgradeLevelDataItem.breakItem.number;
					}
				}
				else if (anqiUpgradeLevelDataItem.upgradeItem != null)
				{
					num3 = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(anqiUpgradeLevelDataItem.upgradeItem.goodsId, false, false);
					num4 = anqiUpgradeLevelDataItem.upgradeItem.number;
				}
				if (num >= num2 || num3 >= num4)
				{
					RedPointSystem.GetInstance().OnRedPointNomrmalChange(63, true, null);
					return;
				}
			}
			RedPointSystem.GetInstance().OnRedPointNomrmalChange(63, false, null);
		}
	}

	/// <summary>
	/// Red point 64 turns on at the first menu entry for an unowned item whose goods requirements
	/// are all covered by the bag. num counts the requirements met and is reset for each entry. An
	/// entry needing 2 goods, both held in enough number, gives 2 &gt;= 2.
	/// </summary>
	public void OnMainHandBook()
	{
		int num = 0;
		RedPointSystem.GetInstance().OnRedPointNomrmalChange(64, false, null);
		if (this.hoodbookdate.menuItems.Count > 0)
		{
			for (int i = 0; i < this.hoodbookdate.menuItems.Count; i++)
			{
				ProtoAnqi.AnqiMenuNotifyDataItem item = this.hoodbookdate.menuItems[i];
				ProtoAnqi.AnqiDataItem anqi = AnQiManager.GetInst().mAnQiList.Find((ProtoAnqi.AnqiDataItem o) => o.anqiId == item.anqiId);
				if (anqi == null)
				{
					for (int j = 0; j < item.goodsItems.Count; j++)
					{
						ProtoGoodsCommon.GoodsLiteItem goodsLiteItem = item.goodsItems[j];
						int itemNumByGoodsIdAndType = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(goodsLiteItem.goodsId, false, false);
						int number = goodsLiteItem.number;
						if (itemNumByGoodsIdAndType < number)
						{
							RedPointSystem.GetInstance().OnRedPointNomrmalChange(64, false, null);
						}
						else
						{
							num++;
						}
					}
					// An unowned entry with no goods items also turns the point on, since 0 >= 0.
					if (num >= item.goodsItems.Count)
					{
						RedPointSystem.GetInstance().OnRedPointNomrmalChange(64, true, null);
						return;
					}
					num = 0;
				}
			}
		}
	}

	/// <summary>
	/// Checks items with castLevel from 1 up to one less than the number of cast notify levels, a
	/// cast goods item, and a level of at least anqidata.castOpenLevel. For castLevel 2 with 5
	/// notify levels, items[1] is used. Red point 66 turns on when every goods needed at that level
	/// is held in enough number.
	/// </summary>
	public void OnMainCast()
	{
		RedPointSystem.GetInstance().OnRedPointNomrmalChange(66, false, null);
		bool flag = false;
		bool flag2 = false;
		for (int i = 0; i < this.mAnQiList.Count; i++)
		{
			ProtoAnqi.AnqiCastNotifyDataItem castItem = this.hoodbookdate.castItems.Find((ProtoAnqi.AnqiCastNotifyDataItem o) => o.anqiId == this.mAnQiList[i].anqiId);
			if (this.mAnQiList[i].castDataItem.castLevel > 0 && this.mAnQiList[i].castDataItem.castLevel < castItem.items.Count && this.mAnQiList[i].castDataItem.castGoodsItem != null && this.mAnQiList[i].dataItem.level >= this.anqidata.castOpenLevel)
			{
				if (this.mAnQiList[i].castDataItem.castLevel <= 0)
				{
					return;
				}
				ProtoAnqi.AnqiCastLevelDataItem anqiCastLevelDataItem = castItem.items[this.mAnQiList[i].castDataItem.castLevel - 1];
				if (anqiCastLevelDataItem.castGoodsItem.goodses.Count != 0)
				{
					flag = true;
					for (int j = 0; j < anqiCastLevelDataItem.castGoodsItem.goodses.Count; j++)
					{
						ProtoGoodsCommon.GoodsLiteItem goodsLiteItem = anqiCastLevelDataItem.castGoodsItem.goodses[j];
						int itemNumByGoodsIdAndType = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(goodsLiteItem.goodsId, false, false);
						int number = goodsLiteItem.number;
						if (itemNumByGoodsIdAndType < number)
						{
							flag = false;
							break;
						}
					}
				}
				// Runs only when the level lists no goods; the point then needs every token amount
				// to be covered by the money held.
				for (int k = 0; anqiCastLevelDataItem.castGoodsItem.goodses.Count == 0 && k < anqiCastLevelDataItem.castGoodsItem.tokens.Count; k++)
				{
					ProtoCommon.TokenTypeValueItem tokenTypeValueItem = anqiCastLevelDataItem.castGoodsItem.tokens[k];
					int moneyValueByType = MoneyManager.getInstance().GetMoneyValueByType(tokenTypeValueItem.type);
					int num = tokenTypeValueItem.num;
					if (moneyValueByType < num)
					{
						flag2 = false;
						break;
					}
					flag2 = true;
				}
				if (flag || flag2)
				{
					RedPointSystem.GetInstance().OnRedPointNomrmalChange(66, true, null);
					return;
				}
				RedPointSystem.GetInstance().OnRedPointNomrmalChange(66, false, null);
			}
		}
	}
}
