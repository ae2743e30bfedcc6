/// <summary>
/// Plain holder of one boss title entry's display fields.
/// </summary>
public class TopTitleItemData
{
	public string BossName;

	public int groupId;

	public int RrfGroupId;

	public bool Status;

	public string FreshTime;

	public int Icon;
}
