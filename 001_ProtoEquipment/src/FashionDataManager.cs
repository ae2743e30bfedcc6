/*
 * Lazily created singleton that holds the fashion data message and decides whether red point 25 is
 * lit. The first GetInstance call hooks CheckRed to token and goods changes, so the point is
 * recomputed whenever the inventory changes. mMsg0610 must be assigned before any other member is
 * used, because every method reads its items. SetWear and SetLevel change the first item with a
 * matching id in place, and do nothing if no item matches.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoCommon;
using ProtoFashion;


public class FashionDataManager
{
	private const int FASHION_RED_POINT_ID = 25;

	//定义为static
	static private FashionDataManager mInstance = null;
	
	public C0610_FashionDataNotifyMessage mMsg0610 = null;
	
	public static FashionDataManager GetInstance()
	{
		if(mInstance == null)
		{
			mInstance = new FashionDataManager();
			// This runs only when the instance is first created, so the handler is attached once.
			RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += mInstance.OnGoodsAndTockenUpdateInvoke;
		}
		return mInstance;
	}

	public void SetWear(int id, int wearLevel)
	{
		int count =  this.mMsg0610.items.Count;
		for (int i = 0; i < count; i++)
		{
			FashionDataItem f = this.mMsg0610.items[i];
			if (f.id != id)
			{
				continue;
			}
			f.wear = wearLevel;
			break;
		}
	}

	public void SetLevel(int id, int level, int expiredTime)
	{
		int count =  this.mMsg0610.items.Count;
		for (int i = 0; i < count; i++)
		{
			FashionDataItem f = this.mMsg0610.items[i];
			if (f.id != id)
			{
				continue;
			}
			f.level = level;
			f.expiredTime = expiredTime;
			break;
		}
	}

	private void OnGoodsAndTockenUpdateInvoke()
	{
		CheckRed();
	}

	public void CheckRed()
	{
		// When there is no training consume item, the point lights if any level-0 fashion is
		// affordable with held buy goods or has a matching bag item. Otherwise the point turns
		// off.
		if (this.mMsg0610.curTrainConsumeItem == null)
		{
			List<ItemCell> fashionCells = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemListByGoodsType(GoodsDataType.Fashion); 
		
			//检查所有时装数据
			for (int i = 0; i < this.mMsg0610.items.Count; i++)
			{
				FashionDataItem fashion = this.mMsg0610.items[i];
				if (fashion.level == 0 && RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(fashion.buyGoodsItem.goodsId) >= fashion.buyGoodsItem.number)
				{
					RedPointSystem.GetInstance().OnRedPointNomrmalChange(FASHION_RED_POINT_ID, true, null);
					return;
				}
				// A bag fashion item matches when its data secondType equals this fashion's id.
				if (fashion.level == 0 && fashionCells.Find(the=>{return the.data.secondType==fashion.id;})!=null)
				{
					RedPointSystem.GetInstance().OnRedPointNomrmalChange(FASHION_RED_POINT_ID, true, null);
					return;
				}
				
			}
			RedPointSystem.GetInstance().OnRedPointNomrmalChange(FASHION_RED_POINT_ID, false, null);
		}
		else
		{
			// When there is a consume item, the point lights only if some worn fashion is below
			// maxLevel and the held count reaches the required number. For example, holding 5
			// against 5 needed lights it.
			bool bhasNoMaxLVLFashion = false;
			for (int i = 0; i < this.mMsg0610.items.Count; i++)
			{
				FashionDataItem fashion = this.mMsg0610.items[i];
				if (fashion.wear > 0 && fashion.level < fashion.maxLevel)
				{
					bhasNoMaxLVLFashion = true;
					break;
				}
			}
			
			if (!bhasNoMaxLVLFashion)
			{
				RedPointSystem.GetInstance().OnRedPointNomrmalChange(FASHION_RED_POINT_ID, false, null);
			}
			else
			{
				int itemNum = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(this.mMsg0610.curTrainConsumeItem.goodsId) ;
				bool bNeedLighten = itemNum >= mMsg0610.curTrainConsumeItem.number;
				RedPointSystem.GetInstance().OnRedPointNomrmalChange(FASHION_RED_POINT_ID, bNeedLighten, null);
			}
		}
	}

	public List<FashionDataItem> GetActiveList()
	{
		List<FashionDataItem> list = new List<FashionDataItem>();
		int count = this.mMsg0610.items.Count;
		for (int i = 0; i < count; i++)
		{
			FashionDataItem f = this.mMsg0610.items[i];
			// Fashions at level 0 or below and those with a positive expiredTime are skipped.
			if (f.level <= 0 || f.expiredTime > 0)
			{
				continue;
			}
			list.Add(f);
		}
		return list;
	}

	public FashionDataItem GetFashion(int id)
	{
		int count = this.mMsg0610.items.Count;
		for (int i = 0; i < count; i++)
		{
			FashionDataItem f = this.mMsg0610.items[i];
			// A fashion whose level is 0 or below returns null, the same as an unknown id.
			if (f.level <= 0)
			{
				continue;
			}
			if (f.id == id)
			{
				return f;
			}
		}
		return null;
	}
}
