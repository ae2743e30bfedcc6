/*
 * Describes a character's look as a skeleton resource name plus a map from body part name to a
 * "resource_material" string, and builds such records from several sources. The role factories
 * read the current player's main view data and can leave out wing, weapon or effect parts. With
 * bHigh they first pass each numeric resource id through RoleViewReplace. The other factories
 * build from a character model, from a string in the data form's layout, or from a list of outward
 * items. Every factory fills the map with Dictionary.Add, so a body part name that appears twice
 * throws.
 */
using System.Collections.Generic;
using ProtoCommon;

public class SpriteProtoData : IClientData
{
    /// <summary>
    /// Row key set by the data form; none of the factories here set it, so MainKey gives 0 for
    /// their records.
    /// </summary>
    public string protoId;
    public string bipResName;
    /// <summary>
    /// Body part name to "resource_material", e.g. "Head" to "101_0" for resource 101 with material
    /// 0.
    /// </summary>
    public Dictionary<string, string> bodypartDic;

    /// <summary>The form files rows under protoId; as a number it is the key, else 0.</summary>
    public int MainKey
    {
        // TryParse leaves key at 0 on failure, so "12a", an empty string or null all give 0.
        get { int key; int.TryParse(protoId, out key); return key; }
    }

    public static SpriteProtoData CreateRoleProtoData(bool bHigh = false)
    {
        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        SpriteProtoData data = new SpriteProtoData();
        data.bipResName = role.ViewData.MainBipId;
        data.bodypartDic = new Dictionary<string, string>();
        List<CreatureCorporalityElementData> list = new List<CreatureCorporalityElementData>();
        list.AddRange(role.ViewData.MainBodypartMap.Values);
        for (int i = 0; i < list.Count; i++)
        {
            if (bHigh)
            {
                int resId;
                 // With bHigh, resource 101 with material 2 becomes the replacement id followed by
                 // "_2". A part whose resName is not an integer, such as "hat", is left out
                 // entirely.
                 if(int.TryParse( list[i].resName,out resId))
                {
                    data.bodypartDic.Add(list[i].bodypartName, string.Format("{0}_{1}", RoleViewReplace.GetInstance().GetReplaceRoleViewID(resId),list[i].matIndex));
                }

            }
            else
            {
                data.bodypartDic.Add(list[i].bodypartName, string.Format("{0}_{1}", list[i].resName, list[i].matIndex));
            }
        }
        return data;
    }

    public static SpriteProtoData CreateRoleProtoDataWithoutWing()
    {
        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        SpriteProtoData data = new SpriteProtoData();
        data.bipResName = role.ViewData.MainBipId;
        data.bodypartDic = new Dictionary<string, string>();
        List<CreatureCorporalityElementData> list = new List<CreatureCorporalityElementData>();
        list.AddRange(role.ViewData.MainBodypartMap.Values);
        for (int i = 0; i < list.Count; i++)
        {
            // Only the exact, case-sensitive name "Wing" is skipped. Every other part, weapons
            // included, is kept without replacement.
            if (list[i].bodypartName == "Wing")
            {
                continue;
            }
            data.bodypartDic.Add(list[i].bodypartName, string.Format("{0}_{1}", list[i].resName, list[i].matIndex));
        }
        return data;
    }

    public static SpriteProtoData CreateRoleProtoDataWithoutWeapon()
    {
        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        SpriteProtoData data = new SpriteProtoData();
        data.bipResName = role.ViewData.MainBipId;
        data.bodypartDic = new Dictionary<string, string>();
        List<CreatureCorporalityElementData> list = new List<CreatureCorporalityElementData>();
        list.AddRange(role.ViewData.MainBodypartMap.Values);
        for (int i = 0; i < list.Count; i++)
        {
            // Both hands' weapons are dropped but their effect parts stay; the next factory drops
            // those as well.
            if (list[i].bodypartName == "R_Weapon" || list[i].bodypartName=="L_Weapon")
            {
                continue;
            }
            data.bodypartDic.Add(list[i].bodypartName, string.Format("{0}_{1}", list[i].resName, list[i].matIndex));
        }
        return data;
    }
    /// <summary>
    /// Like CreateRoleProtoData, including the bHigh replacement, but without both weapon and both
    /// effect parts.
    /// </summary>
    public static SpriteProtoData CreateRoleProtoDataWithoutWeaponAndEffect(bool bHigh = false)
    {
        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        SpriteProtoData data = new SpriteProtoData();
        data.bipResName = role.ViewData.MainBipId;
        data.bodypartDic = new Dictionary<string, string>();
        List<CreatureCorporalityElementData> list = new List<CreatureCorporalityElementData>();
        list.AddRange(role.ViewData.MainBodypartMap.Values);
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].bodypartName == "R_Weapon" ||
                list[i].bodypartName == "L_Weapon" ||
                list[i].bodypartName == "R_Effect" ||
                list[i].bodypartName == "L_Effect")
            {
                continue;
            }
            if (bHigh)
            {
                int resId;
                if (int.TryParse(list[i].resName, out resId))
                {
                    data.bodypartDic.Add(list[i].bodypartName, string.Format("{0}_{1}", RoleViewReplace.GetInstance().GetReplaceRoleViewID(resId), list[i].matIndex));
                }

            }
            else
            {
                data.bodypartDic.Add(list[i].bodypartName, string.Format("{0}_{1}", list[i].resName, list[i].matIndex));
            }
        }
        return data;
    }

    /// <summary>
    /// Same layout as the role factories but taken from any model's view data, with no filtering
    /// and no id replacement.
    /// </summary>
    public static SpriteProtoData Create(CharacterModel model)
    {
        SpriteProtoData data = new SpriteProtoData();
        data.bipResName = model.ViewData.MainBipId;
        data.bodypartDic = new Dictionary<string, string>();
        List<CreatureCorporalityElementData> list = new List<CreatureCorporalityElementData>();
        list.AddRange(model.ViewData.MainBodypartMap.Values);
        for (int i = 0; i < list.Count; i++)
        {
            data.bodypartDic.Add(list[i].bodypartName, string.Format("{0}_{1}", list[i].resName, list[i].matIndex));
        }
        return data;
    }

    public static SpriteProtoData Create(string bipName, string bodyPartStr)
    {
        SpriteProtoData data = new SpriteProtoData();
        data.bipResName = bipName;
        data.bodypartDic = new Dictionary<string, string>();
        // Both separators split alike, so the string alternates name and value.
        // "Head,101_0;Body,205_1" gives Head→"101_0" and Body→"205_1". An unpaired last token,
        // or an empty string, is skipped.
        string[] strList = bodyPartStr.Split(',', ';');
        for (int i = 0; i + 1 < strList.Length; i += 2)
        {
            data.bodypartDic.Add(strList[i], strList[i + 1]);
        }
        return data;
    }

    public static SpriteProtoData Create(string bipName, List<RoleOutwardItem> list,bool bHigh = false)
    {
        SpriteProtoData data = new SpriteProtoData();
        data.bipResName = bipName;
        data.bodypartDic = new Dictionary<string, string>();
        for (int i = 0; i < list.Count; i++)
        {
            // Items with a null or empty partType are skipped. Under bHigh, id 300 with shade 1
            // becomes the replacement of 300 followed by "_1".
            if (!string.IsNullOrEmpty(list[i].partType))
            {
                if (bHigh)
                {
                    data.bodypartDic.Add(list[i].partType, string.Format("{0}_{1}", RoleViewReplace.GetInstance().GetReplaceRoleViewID(list[i].id), list[i].shadeId));

                }
                else
                {
                    data.bodypartDic.Add(list[i].partType, string.Format("{0}_{1}", list[i].id, list[i].shadeId));
                }
            }
        }
        return data;
    }

    public static SpriteProtoData CreateRoleProtoDataWithWeapon(ShapeItem item)
    {
        // Starts from the role without weapons and effects, with bHigh off, so the item's weapon
        // and effect parts can be added. An item part whose name is still in that base map makes
        // Add throw.
        SpriteProtoData data = CreateRoleProtoDataWithoutWeaponAndEffect();
        for (int i = 0; i < item.items.Count; i++)
        {
            data.bodypartDic.Add(item.items[i].partType, string.Format("{0}_{1}", item.items[i].id, item.items[i].shadeId));
        }
        return data;
    }
}
