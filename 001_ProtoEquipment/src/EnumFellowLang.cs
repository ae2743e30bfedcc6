/// <summary>
/// Keys of the fellow screens' texts in the language table (ManualLangCommon.GetString(string)):
/// a skill's level line, its active or passive label, and the star-up line naming the skill a star
/// adds. These texts are read by key, not by id.
/// </summary>
public static class EnumFellowLang
{
    public const string SkillLevelDesc = "SkillLevelDesc";
    public const string SkillTypeActive = "SkillTypeActive";
    public const string SkillTypePassive = "SkillTypePassive";
    public const string AddStarSkill = "AddStarSkill";
}
