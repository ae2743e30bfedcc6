/*
 * Lazily created singleton that caches the last C0890 panel response for MapMonsterUI's map tabs.
 * The point queries return fixed values and the point refresh does nothing.
 */
using ProtoTml;

public class MapTitleInfoManager
{
	private static MapTitleInfoManager mInstance;

	public C0890_TmlPanelRespMessage mMapInfoNoticemsg;

	private int mMenuId = -1;

	public static MapTitleInfoManager GetInstance()
	{
		if (MapTitleInfoManager.mInstance == null)
		{
			MapTitleInfoManager.mInstance = new MapTitleInfoManager();
		}
		return MapTitleInfoManager.mInstance;
	}

	public void AddMapTitleInfo(C0890_TmlPanelRespMessage msg)
	{
		this.mMapInfoNoticemsg = msg;
	}

	public C0890_TmlPanelRespMessage GetMapTitleInfo()
	{
		// Returns null until AddMapTitleInfo has stored a response.
		if (this.mMapInfoNoticemsg != null)
		{
			return this.mMapInfoNoticemsg;
		}
		return null;
	}

	public bool IsShowPointWithGroup(int id)
	{
		return false;
	}

	public bool IsShowPointWithReGroup(int id, int group)
	{
		return true;
	}

	private void OnGoodsAndTockenUpdateInvoke()
	{
		this.OnPointRefresh();
	}

	public void OnPointRefresh()
	{
	}
}
