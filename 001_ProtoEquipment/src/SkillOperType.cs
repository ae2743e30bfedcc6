/// <summary>
/// operType of C0634: the skill bar layout. The reply's 1 sets GeniusManager.mSkillShowTypePC, the
/// ten-slot (PC) bar; 0 is the ordinary four-slot bar.
/// </summary>
public enum SkillOperType
{
    FourSlot = 0,
    TenSlot = 1,
}
