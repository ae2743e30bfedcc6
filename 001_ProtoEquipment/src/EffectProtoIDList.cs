/// <summary>
/// Effect ids GodWeaponMainUI plays on its reels and background (ParticleEffectProxy.Play takes the
/// id as text). The effect table is data; these are the ids this client names.
/// </summary>
public enum EffectProtoIDList
{
    GOD_WEAPON_BASE = 23400,
    GOD_WEAPON_FENGLING_SUCCESS = 23401,
    GOD_WEAPON_FENGLING_SPECIAL = 23402,
    GOD_WEAPON_FENGLING_QIFU = 23403,
    GOD_WEAPON_FENGLING_LUCKY = 23404,
}
