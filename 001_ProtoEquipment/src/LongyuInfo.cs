/*
 * Plain data for one Longyu entry. LYActivateUI reads its name and effect fields, and takes
 * cell[0] as the required item with its count.
 */
using System.Collections.Generic;

public class LongyuInfo
{
	public class Coordinate
	{
		public float x;

		public float y;

		public string pointDes;

		public int direction;

		public int angle;
	}

	public int longyuID;

	public string longyuName;

	public int longyuLevel;

	public ProtoCommon.ShapeItem shapeItem;

	public int angle;

	public bool activateFlag;

	public int currencyTrpe;

	public int currencyNum;

	public List<ItemCell> cell;

	public int itemNum;

	public string functionDes;

	public string effectDes;

	/// <summary>
	/// Shown divided by 100 as a percentage.
	/// </summary>
	public float effectValue;

	public bool overFlag;

	public int fightingValue;

	public List<TitleInfo.TitleAttr> AttrList;

	public TitleInfo.TitleAttr CurrAttr;

	public List<LongyuInfo.Coordinate> CoorList;
}
