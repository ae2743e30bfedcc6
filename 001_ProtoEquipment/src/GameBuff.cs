/// <summary>
/// Plain data holders for a status effect. GameBuff carries the effect's id, type, timing, icon,
/// effect, caster and stack layer, plus flags for removal at battle end and on scene change.
/// GameBuffData pairs a buff with the id of a buff it replaces.
/// </summary>
public class GameBuff{
	public int id;
	public int type;
	public int persistTime;
	public int icon;
	public float remainTime;
	public float remainCurTime;
	public int effectId;
	public string buffName;
	public int layer;
	public bool reading;
	//战斗结束时是否清除
	public bool dieRemove;
	//场景切换时是否清除
	public bool dieSceneLoad;
	public int casterType;
	public int casterId;
	
}


public class GameBuffData
{
	public GameBuff buff;
	public int replaceBuffId;
}
