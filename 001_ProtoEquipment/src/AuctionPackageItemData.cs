/*
 * Holds a single ItemCell reference handed in at construction.
 */
using UnityEngine;

public class AuctionPackageItemData
{
	public ItemCell mCell;
	public AuctionPackageItemData(ItemCell cell)
	{
		mCell = cell;
	}
}
