/*
 * Builds the tip sections for a god weapon in a fixed order: base attributes, strength, gems,
 * skill and bless. A section is added only when its data is present. GetProperty makes one
 * TipProperty per section, holding a title and either attribute rows or a formatted description.
 * GetGodWeaponAttrisForBase produces the rows for the base section.
 */
using UnityEngine;
using static XBActorCommon;
using System.Collections.Generic;

public class GodWeaponTipInfo
{
  /// <summary>
  /// These are label colour codes placed before section titles and attribute names and values.
  /// Because the fields are public static, changing them affects every later tip.
  /// </summary>
  public static string TITLE_COLOR = "[FFFFFF]";
  public static string NAME_COLOR = "[FFFFFF]";

  /// <summary>
  /// 获取神器属性信息
  /// </summary>
  public static List<TipProperty> GetProperty(GodWeaponData data)
  {
    List<TipProperty> _infos = new List<TipProperty>();
    if(data.GodWeaponAttrs != null && data.GodWeaponAttrs.Count > 0)
    {
      TipProperty _pro = new TipProperty();
      _pro.mTitle = TITLE_COLOR + ManualLangCommon.GetString(768, false);
      _pro.mDesc = string.Empty;
      _pro.mAttris = GetGodWeaponAttrisForBase(data);

      _infos.Add(_pro);
    }

    if(data.StrengthPropertyDic != null && data.StrengthPropertyDic.Count > 0)
    {
      TipProperty _pro = new TipProperty();
      _pro.mTitle = TITLE_COLOR + ManualLangCommon.GetString(200019, false);
      _pro.mDesc = string.Empty;
      _pro.mAttris = TipsUtils.GetAttrisForStrength(data.GodWeaponEquipmentData);

      _infos.Add(_pro);
    }

    if(data.GemItems != null && data.GemItems.Count > 0)
    {
      TipProperty _pro = new TipProperty();
      // For example, 2 gems out of a maximum of 4 gives a title of the gem type's name followed by
      // "(2/4):".
      _pro.mTitle = TITLE_COLOR + string.Format("{0}({1}/{2}):", CommonTools.GetGemNamebyType(data.GemType), data.GemItems.Count,data.GemMaxNumber);
      _pro.mDesc = string.Empty;

      _pro.mAttris = TipsUtils.GetAttrisForGem(data.GodWeaponEquipmentData);
      _infos.Add(_pro);
    }

    // 如果有技能，加入技能相关属性提示
    if(data.Skill != null)
    {
      // The skill section has no colour prefix and no attribute rows. Its description formats the
      // skill's name, level and detail.
      TipProperty _pro = new TipProperty();
      _pro.mTitle = ManualLangCommon.GetString(1000784, false);
      _pro.mDesc = string.Format(ManualLangCommon.GetString(1000812, false),data.Skill.skillName, data.Skill.skillLevel, data.Skill.detail);
      _infos.Add(_pro);
    }

    // This section needs both a positive BlessLevel and a non-empty LuckInfo.
    if(data.BlessLevel > 0 && !string.IsNullOrEmpty(data.LuckInfo))
    {
      TipProperty _pro = new TipProperty();
      _pro.mTitle = ManualLangCommon.GetString(13008, false);
      _pro.mDesc = string.Format(ManualLangCommon.GetString(1000815, false),data.BlessLevel, data.LuckInfo);
      _infos.Add(_pro);
    }
    return _infos;
  }

  public static List<TipAttri> GetGodWeaponAttrisForBase(GodWeaponData godData)
  {
    List<ProtoGodWeapon.GodWeaponAttrItem> _pros = godData.GodWeaponAttrs;
    List<TipAttri> _attriList = new List<TipAttri>();
    // Produces one row per attribute, in list order; an empty list yields no rows.
    for(int i = 0;i < _pros.Count;i++)
    {

      TipAttri _attri = new TipAttri();
      _attri.mName = NAME_COLOR + PropertyDefine.GetAttName(_pros[i].attrType, false);
      _attri.mValue = NAME_COLOR + _pros[i].attrValue;

      // Every row gets the same bless bonus. For example, a BlessPer of 15 shows "+15%", and zero
      // or less shows no bonus.
      if(godData.BlessPer > 0)
      {
        _attri.mAdd = "+" + godData.BlessPer.ToString("F0") + "%";
      }
      else
      {
        _attri.mAdd = string.Empty;
      }
      _attriList.Add(_attri);
    }
    return _attriList;
  }
}
