/*
 * Helpers for an NGUI game client that turn numeric game codes (quality, level, career, token
 * type, camp, seconds) into NGUI colour tags, sprite names and language strings looked up by id
 * through ManualLangCommon, and apply some of them directly to UISprite, UILabel and UIIcon
 * widgets. The GetItemCell overloads convert protobuf goods, token and drop-reward messages into
 * ItemCell objects; token rewards get synthetic item data from GetItemCellForTokenType. The Reach
 * methods and IsSuperReachGoods compare such requirements with the player's bag, tokens and
 * craftable amounts. Two static dictionaries keyed by effect id let many UITextures share one
 * render-texture effect: SetTextureEffect must create an entry before ActiveTextureEffect and
 * DeActiveTextureEffect can reference-count it and switch its render camera on or off. The
 * remaining methods send request messages through GameServerHelper, route module and panel ids to
 * SteinModuleManager, and show or hide HUD panels and camera layers.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using ProtoBuf;
using Albenor.Commons.Network;
using Ionic.Zip;
using ProtoActivity;

/// <summary>
/// Every member is static, and several methods are extension methods on UISprite, string,
/// GameObject or UILabel, so callers may invoke them as instance calls on those objects.
/// </summary>
public static class CommonTools
{
    /// <summary>
    /// NGUI colour tags: each is a bracketed six-digit RRGGBB hex code that colours the label text
    /// after it until a closing "[-]", as GetPrestigeName shows; HexToRGB accepts these strings
    /// with the brackets still on.
    /// </summary>
    public static string White = "[ffffff]";
    public static string Green = "[08961e]";
    public static string Blue = "[0787ff]";
    public static string Purple = "[b43eff]";
    public static string Yellow = "[ff7800]";
    public static string Red = "[ff2121]";
    public static string Pink = "[ff3c8f]";
    public static string Gold = "[ffea5a]";

    /// <summary>
    /// Holds the same code as White but is a separate field; the GetConsumeText methods use it as
    /// the colour for a sufficient amount when isBlack is true.
    /// </summary>
    public static string General = "[ffffff]";

    /// <summary>
    /// Goods qualities as SetQuality numbers them; 0 is the plain (white) frame.
    /// </summary>
    public enum Colour
    {
        /// <summary>
        /// Only the zero member is declared; everywhere else in this class quality is passed as a
        /// plain int from 0 to 7.
        /// </summary>
        Colourless = 0,
    }
    /// <summary>
    /// More colour tags in the same bracketed hex form as the quality colours above.
    /// </summary>
    public static string General_Black = "[524E66]";
    public static string Dialog = "[F9F4E0]";
    public static string Chat_Default = "[3B4D5C]";
    public static string Plaza = "[68453e]";

    /// <summary>
    /// 根据品质返回颜色
    /// </summary>
    public static string GetColorByQuality(int quality)
    {
        // Quality 0 to 7 each maps to its own tag in order White, Green, Blue, Purple, Yellow,
        // Red, Pink, Gold; negative values and values above 7 fall back to White, so the result is
        // never null. Example: quality 4 gives Yellow.
        switch (quality)
        {
            case 0: return White;
            case 1: return Green;
            case 2: return Blue;
            case 3: return Purple;
            case 4: return Yellow;
            case 5: return Red;
            case 6: return Pink;
            case 7: return Gold;
            default: return White;
        }
    }

    public static string GetQualityName(int quality)
    {
        // Quality names occupy consecutive language ids 980 to 987, so id = 980 + quality; an
        // out-of-range quality reads id 980, the same text as quality 0. Example: quality 3 reads
        // id 983.
        if (quality < 0 || quality > 7)
        {
            return ManualLangCommon.GetString(980);
        }
        else
        {
            return ManualLangCommon.GetString(980 + quality);
        }
    }

    /// <summary>
    /// 获得灵兽颜色
    /// </summary>
    public static string GetColorByMountLevel(int level)
    {
        // Mount levels are grouped: 1 and 2 green, 3 and 4 blue, 5 to 7 purple, 8 yellow; 0,
        // negatives and anything above 8 show white.
        switch (level)
        {
            case 0: return White;
            case 1:
            case 2: return Green;
            case 3:
            case 4: return Blue;
            case 5:
            case 6:
            case 7: return Purple;
            case 8: return Yellow;
            default: return White;
        }
    }

    /// <summary>
    /// 根据强化星级返回颜色
    /// </summary>
    public static string GetColorByRecast(int star)
    {
        // Recast stars are grouped in pairs after the first three: 0 to 2 white, 3 and 4 green, 5
        // and 6 blue, 7 and 8 purple, 9 and 10 yellow; a star above 10 falls back to white instead
        // of continuing the scale.
        switch (star)
        {
            case 0:
            case 1:
            case 2: return White;
            case 3:
            case 4: return Green;
            case 5:
            case 6: return Blue;
            case 7:
            case 8: return Purple;
            case 9:
            case 10: return Yellow;
            default: return White;
        }
    }

    /// <summary>
    /// 根据Fellow等级设置颜色
    /// </summary>
    /// <returns>GetColorByFellowLevel.</returns>
    /// <param name="level">Level.</param>
    public static string GetColorByFellowLevel(int level)
    {
        // Bands are upper-inclusive in steps of 20, so level 20 is still in the first band and 21
        // is green; above 100 is red, and zero or negative levels land in the first band. The
        // first band returns its own literal tag, with the same hex digits as White in uppercase.
        if (level <= 20)
        {
            return "[FFFFFF]";
        }
        else if (level <= 40)
        {
            return Green;
        }
        else if (level <= 60)
        {
            return Blue;
        }
        else if (level <= 80)
        {
            return Purple;
        }
        else if (level <= 100)
        {
            return Yellow;
        }
        else
        {
            return Red;
        }
    }

    /// <summary>
    /// 根据神武等级设置颜色
    /// </summary>
    /// <returns>GetColorByGodweaponLevel.</returns>
    /// <param name="level">铸魂等级.</param>
    public static string GetColorByGodWeaponLevel(int level)
    {
        // Bands are unequal: up to 10 uses its own literal tag shared with no field, 11 to 20
        // green, 21 to 40 blue, 41 to 60 purple, 61 to 80 yellow, above 80 red; zero and negatives
        // fall in the first band.
        if (level <= 10)
        {
            return "[aaaaaa]";
        }
        else if (level <= 20)
        {
            return Green;
        }
        else if (level <= 40)
        {
            return Blue;
        }
        else if (level <= 60)
        {
            return Purple;
        }
        else if (level <= 80)
        {
            return Yellow;
        }
        else
        {
            return Red;
        }
    }
    /// <summary>
    /// 16进制改RGB
    /// </summary>
    /// <returns>The to R.</returns>
    public static Color HexToRGB(this string hex)
    {
        // Accepts a bare hex string or one wrapped in brackets like the colour fields; brackets
        // are stripped only when both the first and the last character match. The string must be
        // non-empty, because hex[0] is read before any length check.
        int length = hex.Length;
        if (hex[0] == '[' && hex[length - 1] == ']')
        {
            hex = hex.Substring(1, length - 2);
            length = hex.Length;
        }

        // Fewer than six digits after stripping returns opaque white rather than a partial colour.
        if (length < 6)
        {
            return new Color(1f, 1f, 1f, 1f);
        }

        // Each channel is two hex digits combined as high digit << 4 | low digit, giving 0 to 255.
        // Example: "[08961e]" gives r = 0x08 = 8, g = 0x96 = 150, b = 0x1e = 30.
        float r = (NGUIMath.HexToDecimal(hex[0]) << 4) | NGUIMath.HexToDecimal(hex[1]);
        float g = (NGUIMath.HexToDecimal(hex[2]) << 4) | NGUIMath.HexToDecimal(hex[3]);
        float b = (NGUIMath.HexToDecimal(hex[4]) << 4) | NGUIMath.HexToDecimal(hex[5]);
        float a = 255f;

        // Alpha is read only when eight or more digits remain; six or seven digits give a fully
        // opaque colour, and characters after the eighth are ignored.
        if (length >= 8)
        {
            a = (NGUIMath.HexToDecimal(hex[6]) << 4) | NGUIMath.HexToDecimal(hex[7]);
        }
        // Scales each 0 to 255 channel into Unity's 0 to 1 Color range, e.g. g = 150 becomes 150 /
        // 255 ≈ 0.588.
        return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
    }

    public static void SetQuality(this UISprite sprite, int quality)
    {
        // A null sprite or an out-of-range quality leaves the sprite's current frame untouched
        // rather than clearing it, so a reused cell keeps its previous frame.
        if (sprite == null || quality < 0 || quality >= 8)
        {
            return;
        }

        // Frames follow the same 0 to 7 order as GetColorByQuality.
        switch (quality)
        {
            case 0:
                sprite.spriteName = "pzk_bai";
                break;
            case 1:
                sprite.spriteName = "pzk_l";
                break;
            case 2:
                sprite.spriteName = "pzk_lan";
                break;
            case 3:
                sprite.spriteName = "pzk_z";
                break;
            case 4:
                sprite.spriteName = "pzk_cheng";
                break;
            case 5:
                sprite.spriteName = "pzk_hong";
                break;
            case 6:
                sprite.spriteName = "pzk_fen";
                break;
            case 7:
                sprite.spriteName = "pzk_zin";
                break;
        }
    }

    /// <summary>
    /// Same guard and 0 to 7 order as SetQuality but with a different sprite set; it is not an
    /// extension method, so it is called as CommonTools.SetElixirQuality(sprite, quality).
    /// </summary>
    public static void SetElixirQuality(UISprite sprite, int quality)
    {
        if (sprite == null || quality < 0 || quality >= 8)
        {
            return;
        }

        switch (quality)
        {
            case 0:
                sprite.spriteName = "nd_bai";
                break;
            case 1:
                sprite.spriteName = "nd_l";
                break;
            case 2:
                sprite.spriteName = "nd_lan";
                break;
            case 3:
                sprite.spriteName = "nd_z";
                break;
            case 4:
                sprite.spriteName = "nd_cheng";
                break;
            case 5:
                sprite.spriteName = "nd_hong";
                break;
            case 6:
                sprite.spriteName = "nd_fen";
                break;
            case 7:
                sprite.spriteName = "nd_zin";
                break;
        }
    }

    /// <summary>
    /// Background counterpart of SetQuality with the same guard and 0 to 7 order; an invalid
    /// quality leaves the previous background in place.
    /// </summary>
    public static void SetQualityBG(UISprite sprite, int quality)
    {
        if (sprite == null || quality < 0 || quality >= 8)
        {
            return;
        }

        switch (quality)
        {
            case 0:
                sprite.spriteName = "S_tqBGwhite";
                break;
            case 1:
                sprite.spriteName = "S_tqBGgreen";
                break;
            case 2:
                sprite.spriteName = "S_tqBGblue";
                break;
            case 3:
                sprite.spriteName = "S_tqBGpurple";
                break;
            case 4:
                sprite.spriteName = "S_tqBGorange";
                break;
            case 5:
                sprite.spriteName = "S_tqBGred";
                break;
            case 6:
                sprite.spriteName = "S_tqBGtink";
                break;
            case 7:
                sprite.spriteName = "S_tqBGgold";
                break;
        }
    }

    /// <summary>
    /// The sprite name is the fixed prefix followed by the quality digit, e.g. quality 5 gives
    /// "hb_skill5"; invalid input leaves the sprite unchanged.
    /// </summary>
    public static void SetCircleQuality(UISprite sprite, int quality)
    {
        if (sprite == null || quality < 0 || quality >= 8)
        {
            return;
        }
        switch (quality)
        {
            case 0:
                sprite.spriteName = "hb_skill0";
                break;
            case 1:
                sprite.spriteName = "hb_skill1";
                break;
            case 2:
                sprite.spriteName = "hb_skill2";
                break;
            case 3:
                sprite.spriteName = "hb_skill3";
                break;
            case 4:
                sprite.spriteName = "hb_skill4";
                break;
            case 5:
                sprite.spriteName = "hb_skill5";
                break;
            case 6:
                sprite.spriteName = "hb_skill6";
                break;
            case 7:
                sprite.spriteName = "hb_skill7";
                break;
        }
    }

    /// <summary>
    /// Shows the marker only for chip items. A null sprite or cell leaves the marker as it was,
    /// while a cell with null data goes on to IsChip, returns false and hides the marker.
    /// </summary>
    public static void SetChipFlag(UISprite spr, ItemCell cell)
    {
        if (spr == null || cell == null)
        {
            return;
        }
        spr.gameObject.SetActive(IsChip(cell));
    }

    /// <summary>
    /// Decides chip status from the item data, not from the GoodsDataType.Chip value that
    /// GetConsumeTextForGoods and IsSuperReachGoods test.
    /// </summary>
    public static bool IsChip(ItemCell cell)
    {
        if (cell == null || cell.data == null)
        {
            return false;
        }
        // Only a Material whose secondType is 27 counts; any other material or type returns false.
        if (cell.data.type == GoodsDataType.Material && cell.data.secondType == 27)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Types 1 to 10 map to consecutive ids 230005 to 230014 (id = 230004 + type); any other type
    /// returns an empty string, never null.
    /// </summary>
    public static string GetGemNamebyType(int type)
    {
        string ret = string.Empty;
        switch (type)
        {
            case 1:
                ret = ManualLangCommon.GetString(230005);
                break;
            case 2:
                ret = ManualLangCommon.GetString(230006);
                break;
            case 3:
                ret = ManualLangCommon.GetString(230007);
                break;
            case 4:
                ret = ManualLangCommon.GetString(230008);
                break;
            case 5:
                ret = ManualLangCommon.GetString(230009);
                break;
            case 6:
                ret = ManualLangCommon.GetString(230010);
                break;
            case 7:
                ret = ManualLangCommon.GetString(230011);
                break;
            case 8:
                ret = ManualLangCommon.GetString(230012);
                break;
            case 9:
                ret = ManualLangCommon.GetString(230013);
                break;
            case 10:
                ret = ManualLangCommon.GetString(230014);
                break;
        }
        return ret;
    }

    public static string GetChineseAmount(int num)
    {
        // Counts of 1, 0 or below return an empty string, so a single item shows no number; counts
        // up to 9999 print as digits.
        if (num <= 1)
        {
            return string.Empty;
        }
        else if (num < 10000)
        {
            return num.ToString();
        }
        else
        {
            // From 10000 up the count is integer-divided by 10000 and placed in template 24011,
            // dropping the remainder: 25000 fills it with 2, and 19999 with 1.
            return string.Format(ManualLangCommon.GetString(24011), num / 10000);
        }
    }

    /// <summary>
    /// Prints digits up to 999,999 and switches to the same 10000-unit template as GetChineseAmount
    /// only from 1,000,000; e.g. 1,234,567 fills the template with 123. Zero and negative numbers
    /// print as digits.
    /// </summary>
    public static string GetChineseBigAmount(int num)
    {
        if (num < 1000000)
        {
            return num.ToString();
        }
        else
        {
            return string.Format(ManualLangCommon.GetString(24011), num / 10000);
        }
    }

    /// <summary>
    /// Only the last decimal digit is used: 12 reads id 992. For a negative num, C#'s % keeps the
    /// sign, so -3 reads id 987.
    /// </summary>
    public static string GetChineseNumText(int num)
    {
        return ManualLangCommon.GetString(990 + num % 10);
    }

    /// <summary>
    /// cell.data must be set: it is read without a null check once label and cell pass the guard.
    /// </summary>
    public static void SetGoodsLevel(UILabel label, ItemCell cell)
    {
        if (label == null || cell == null)
        {
            return;
        }

        // Only gems and the two Acc item kinds show a level; every other type clears the text but
        // does not hide the label.
        if (cell.data.type == GoodsDataType.Gem || cell.data.type == GoodsDataType.AccItem || cell.data.type == GoodsDataType.AccCoreItem)
        {
            SetGemLevel(label, cell.data.level);
        }
        else
        {
            label.text = string.Empty;
        }

    }

    /// <summary>
    /// Activates the label first, even when the text ends up empty. Levels 1 to 15 read ids 501 to
    /// 515 (500 + level); anything else clears the text. The label must be non-null.
    /// </summary>
    public static void SetGemLevel(UILabel label, int level)
    {
        NGUITools.SetActive(label.gameObject, true);
        if (level <= 0 || level >= 16)
        {
            label.text = string.Empty;
        }
        else
        {
            label.text = ManualLangCommon.GetString(500 + level);
        }
    }

    public static void SetFashionLevel(UILabel label, int quality)
    {
        // Qualities below 3 clear the text without touching the label's active state; from 3 up,
        // id = 600 + quality − 3, so quality 3 reads 600 and quality 5 reads 602.
        if (quality < 3)
        {
            label.text = string.Empty;
        }
        else
        {
            NGUITools.SetActive(label.gameObject, true);
            label.text = ManualLangCommon.GetString(600 + quality - 3);
        }
    }

    /// <summary>
    /// A null sprite returns early. Otherwise the sprite is activated first, so a sprite hidden
    /// earlier by career -1 reappears for a valid career.
    /// </summary>
    public static void SetCareerIcon(UISprite spt, int career)
    {
        if (spt == null)
        {
            return;
        }

        NGUITools.SetActive(spt.gameObject, true);
        // Careers 0 to 5 map to icons that are not in career order (career 0 gets "ty-zytb3").
        // Career -1 hides the sprite, and an unknown career empties the sprite name but leaves the
        // sprite active.
        switch (career)
        {
            case -1:
                NGUITools.SetActive(spt.gameObject, false);
                break;
            case 0:
                spt.spriteName = "ty-zytb3";
                break;
            case 1:
                spt.spriteName = "ty-zytb1";
                break;
            case 2:
                spt.spriteName = "ty-zytb4";
                break;
            case 3:
                spt.spriteName = "ty-zytb2";
                break;
            case 4:
                spt.spriteName = "ty-zytb5";
                break;
            case 5:
                spt.spriteName = "ty-zytb6";
                break;
            default:
                spt.spriteName = string.Empty;
                break;
        }
    }

    public static string GetCareerName(int career)
    {
        string ret = string.Empty;
        // Ids are not in career order: career 2 reads 3005 and career 3 reads 3004. Career -1 has
        // its own id, and any other value returns an empty string.
        switch (career)
        {
            case -1:
                ret = ManualLangCommon.GetString(9004);
                break;
            case 0:
                ret = ManualLangCommon.GetString(3002);
                break;
            case 1:
                ret = ManualLangCommon.GetString(3003);
                break;
            case 2:
                ret = ManualLangCommon.GetString(3005);
                break;
            case 3:
                ret = ManualLangCommon.GetString(3004);
                break;
            case 4:
                ret = ManualLangCommon.GetString(3007);
                break;
            case 5:
                ret = ManualLangCommon.GetString(3008);
                break;
        }
        return ret;
    }

    public static void SetCareerHead(UIIcon icon, int career, int headIcon = 0)
    {
        // mMakePerfect is set before either branch, so it applies whether the icon comes from
        // headIcon or from the career.
        icon.mMakePerfect = true;
        // A positive headIcon overrides the career entirely and is used directly as the icon id.
        if (headIcon > 0)
        {
            icon.IconID = headIcon;
            return;
        }
        // Careers 0 to 5 map to 200001 to 200006 (200001 + career), and -1 sets -1; any other
        // career leaves IconID as it was.
        switch (career)
        {
            case 0:
                icon.IconID = 200001;
                break;
            case 1:
                icon.IconID = 200002;
                break;
            case 2:
                icon.IconID = 200003;
                break;
            case 3:
                icon.IconID = 200004;
                break;
            case 4:
                icon.IconID = 200005;
                break;
            case 5:
                icon.IconID = 200006;
                break;
            case -1:
                icon.IconID = -1;
                break;
        }
    }


    public static int GetCareerFromHead(string headIcon)
    {
        // Reverses SetCareerHead's career table for its six ids, but takes the id as a string; any
        // other string, including null, returns career 0, which the caller cannot tell apart from
        // a real "200001".
        switch (headIcon)
        {
            case "200001":
                return 0;
            case "200002":
                return 1;
            case "200003":
                return 2;
            case "200004":
                return 3;
            case "200005":
                return 4;
            case "200006":
                return 5;
            default:
                return 0;
        }
    }

    public static string GetCareerPowerName(int career)
    {
        // Careers 0 to 4 read ids 1111 to 1115 (1111 + career); career 5 and every other value
        // return an empty string.
        switch (career)
        {
            case 0:
                return ManualLangCommon.GetString(1111);
            case 1:
                return ManualLangCommon.GetString(1112);
            case 2:
                return ManualLangCommon.GetString(1113);
            case 3:
                return ManualLangCommon.GetString(1114);
            case 4:
                return ManualLangCommon.GetString(1115);
            case 5:
                return string.Empty;
            default:
                return string.Empty;
        }
    }

    public static string GetPosName(int pos)
    {
        // No range check: id = 190120 + pos for any pos, including negatives.
        return ManualLangCommon.GetString(190120 + pos);
    }

    public static string GetBindName(int bindType)
    {
        // Ids are not in bind-type order: 0 reads 200011 and 1 reads 200010; 2 reads 200016, and
        // any other value returns an empty string.
        switch (bindType)
        {
            case 0:
                return ManualLangCommon.GetString(200011);
            case 1:
                return ManualLangCommon.GetString(200010);
            case 2:
                return ManualLangCommon.GetString(200016);
            default:
                break;
        }
        return string.Empty;
    }

    public static string GetTokenTypeName(int type)
    {
        // Token 34 uses its own id 913; every other type reads 900000 + type, e.g. type 4 reads
        // 900004, the same id GetTokenTypeSmallName uses for that type.
        if (type == 34)
        {
            return ManualLangCommon.GetString(913);
        }
        return ManualLangCommon.GetString(900000 + type);
    }

    public static int GetTokenTypeQuality(int type)
    {
        // Types 4 and 12 rate as quality 3 (Purple in GetColorByQuality); every other token type,
        // known or not, rates as 2 (Blue).
        switch (type)
        {
            case 4:
            case 12:
                return 3;
            default:
                return 2;
        }
    }

    public static int GetTokenTypeIcon(int type)
    {
        // Icon ids for the listed token types; types 17 and 38 share 100512, and any unlisted type
        // gets 100140, so the result is always a usable id.
        switch (type)
        {
            case 2: return 100514;
            case 4: return 100506;
            case 3: return 100508;
            case 5: return 100507;
            case 7: return 100505;
            case 9: return 100502;
            case 10: return 100501;
            case 12: return 100515;
            case 15: return 100504;
            case 16: return 100183;
            case 19: return 100503;
            case 17: return 100512;
            case 30: return 100517;
            case 34: return 100117;
            case 35: return 100511;
            case 36: return 100510;
            case 37: return 100516;
            case 38: return 100512;
            case 39: return 100520;
            case 23: return 100513;
            case 22: return 100521;
            case 40: return 103539;
            default: return 100140;
        }
    }

    /// <summary>
    /// 绑金: 2007002 BoundGold_small
    /// 金币: 2007004 Gold_small
    /// 银币: 2007003 Silver_small
    /// 铜币: 2007005 Coppers_small
    /// 经验: 2007008 rc_exp 锻造经验
    /// 黄金火魂石: 2007009 S_tipstarglod
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static string GetTokenTypeSmallIcon(int type)
    {
        // Unlisted types build a name from "tokenType" plus the number, e.g. type 7 gives
        // "tokenType7", so the atlas must hold a sprite of that name for those types.
        switch (type)
        {
            case 2:
                return "BoundGold_small";
            case 4:
                return "Gold_small";
            case 3:
                return "Silver_small";
            case 5:
                return "Coppers_small";
            case 10:
                return "rc_exp";
            case 13:
                return "S_tipstarglod";
            default:
                return "tokenType" + type;
        }
    }
    /// <summary>
    /// 绑金: 900002
    /// 金币: 900004
    /// 银币: 900003
    /// 铜币: 900005
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static string GetTokenTypeSmallName(int type)
    {
        // Only six types have localised text; any other type returns the raw "tokenType" + number
        // string, not a translated name. Types 22 and 40 appear here but not in
        // GetTokenTypeSmallIcon's list.
        switch (type)
        {
            case 2:
                return ManualLangCommon.GetString(900002);
            case 4:
                return ManualLangCommon.GetString(900004);
            case 3:
                return ManualLangCommon.GetString(900003);
            case 5:
                return ManualLangCommon.GetString(900005);
            case 22:
                return ManualLangCommon.GetString(900022);
            case 40:
                return ManualLangCommon.GetString(900040);
            default:
                return "tokenType" + type;
        }
    }

    /// <summary>
    /// 绑金: 2007002 BoundGold_small
    /// 金币: 2007004 Gold_small
    /// 银币: 2007003 Silver_small
    /// 铜币: 2007005 Coppers_small
    /// </summary>
    /// <param name="sprite"></param>
    /// <param name="type"></param>
    public static void SetTokenTypeSmallIcon(this UISprite sprite, int type)
    {
        if (sprite == null)
        {
            return;
        }
        // MakePixelPerfect runs after the name is changed so the sprite takes the native size of
        // the new icon.
        sprite.spriteName = GetTokenTypeSmallIcon(type);
        sprite.MakePixelPerfect();
    }

    public static string GetIconByRank(int rank)
    {
        // Only ranks 1 to 3 have an icon; any other rank returns null, not an empty string, so
        // callers must null-check before assigning.
        switch (rank)
        {
            case 1:
                return "yb_pm1";
            case 2:
                return "yb_pm2";
            case 3:
                return "yb_pm3";
        }
        return null;
    }

    public static string GetAttrValue(int attrId, int value)
    {
        // The value is shown as stored, with no scaling: a percent attribute with value 15 gives
        // "15%", any other attribute gives "15".
        if (IsAttrShowPercent(attrId))
        {
            return value + "%";
        }
        return value.ToString();
    }

    public static bool IsAttrShowPercent(int attrId)
    {
        // Inclusive range over the enum from ATTACK_PER to LUCKY_PER, so it depends on those
        // members staying contiguous in that order; ids 42 and 43 and ATTR_FLYING_HURT_PROB are
        // added one by one.
        if (attrId >= (int)ProtoCommon.Attr.ATTACK_PER && attrId <= (int)ProtoCommon.Attr.LUCKY_PER)
        {
            return true;
        }
        else if (attrId == 42 || attrId == 43)
        {
            return true;
        }
        else if (attrId == (int)ProtoCommon.Attr.ATTR_FLYING_HURT_PROB)
        {
            return true;
        }
        return false;
    }



    public static string GetCampName(int camp)
    {
        // Only camps 1 and 2 have names; any other value returns an empty string.
        switch (camp)
        {
            case 1:
                return ManualLangCommon.GetString(887);
            case 2:
                return ManualLangCommon.GetString(888);
        }
        return string.Empty;
    }

    public static string GetCampIcon(int camp)
    {
        // An unknown camp returns the literal text "NULL", not a null reference, so a sprite of
        // that name is requested instead of a failure.
        switch (camp)
        {
            case 1:
                return "Camp1";
            case 2:
                return "Camp2";
        }
        return "NULL";
    }

    public static string GetSexText(int sex)
    {
        // Only 0 gets id 63911; every other value, including negatives, gets 63912.
        if (sex == 0)
        {
            return ManualLangCommon.GetString(63911);
        }
        return ManualLangCommon.GetString(63912);
    }

    public static string GetFellowTribeIcon(int tribe)
    {
        // Tribes 1 to 6 map to numbered sprites; any other tribe returns the literal text "NULL".
        switch (tribe)
        {
            case 1:
                return "S_fellowGroup1";
            case 2:
                return "S_fellowGroup2";
            case 3:
                return "S_fellowGroup3";
            case 4:
                return "S_fellowGroup4";
            case 5:
                return "S_fellowGroup5";
            case 6:
                return "S_fellowGroup6";
        }
        return "NULL";
    }

    public static string GetFellowTribeName(int tribe)
    {
        // No range check: id = 73070 + tribe.
        return ManualLangCommon.GetString(73070 + tribe);
    }

    public static string GetPrestigeName(int prestigeLevel, bool isColor = true)
    {
        // The prestige level also serves as the quality index for the colour, so levels above 7
        // are shown in White. Example: level 2 gives Blue + text of id 73082 + "[-]", where "[-]"
        // ends the colour for any text appended after it.
        if (isColor)
        {
            return GetColorByQuality(prestigeLevel) + ManualLangCommon.GetString(73080 + prestigeLevel) + "[-]";
        }
        return ManualLangCommon.GetString(73080 + prestigeLevel);
    }

    public static string GetSpriteNameByType(int type)
    {
        string spriteName = string.Empty;
        // The int is cast to IceceptType without validation; a value that matches none of the
        // three members returns an empty string.
        switch ((IceceptType)type)
        {
            case IceceptType.Attack:
                spriteName = "gongji";
                break;
            case IceceptType.Defense:
                spriteName = "fangyu";
                break;
            case IceceptType.Assist:
                spriteName = "fuzhu";
                break;
        }
        return spriteName;
    }

    public static string GetNameByType(int type)
    {
        // Same cast as GetSpriteNameByType; the three members read ids 55127 to 55129, and
        // anything else returns an empty string.
        switch ((IceceptType)type)
        {
            case IceceptType.Attack:
                return ManualLangCommon.GetString(55127);
            case IceceptType.Defense:
                return ManualLangCommon.GetString(55128);
            case IceceptType.Assist:
                return ManualLangCommon.GetString(55129);
        }
        return string.Empty;
    }

    /// <summary>
    /// 流民攻城阵营显示
    /// </summary>
    /// <param name="type"> 1:东，2:南 3:西 4:北</param>
    /// <returns></returns>
    public static string GetTeam4Icon(int type)
    {
        // Directions 1 to 4 map to sprites; any other value returns the literal text "NULL".
        switch (type)
        {
            case 1:
                return "S_bhshEast";
            case 2:
                return "S_bhshSouth";
            case 3:
                return "S_bhshWest";
            case 4:
                return "S_bhshNorth";
        }
        return "NULL";
    }


    public static string GetConsumeTextForGoods(ItemCell cell, bool isBlack = false)
    {
        if (cell == null)
        {
            return string.Empty;
        }

        // Owned count comes from the player's bag; the chip flag is passed only when the goods
        // type is Chip, and equipment search stays off.
        int num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(cell.data.goodsId, cell.data.type == GoodsDataType.Chip, false);
        // Without isBlack the sufficient-amount colour is a literal code equal to the Dialog
        // field.
        string str = isBlack ? CommonTools.General : "[f9f4e0]";
        // Format: name in quality colour, then the count colour, then "(owned/needed)". Example:
        // owning 3 of 5 gives the name followed by Red "(3/5)"; owning 5 or more uses the normal
        // colour.
        return string.Format("{0}{1}({2}/{3})", CommonTools.GetColorByQuality(cell.data.qualityType) + cell.data.name, num >= cell.count ? str : Red, num, cell.count);
    }

    public static string GetConsumeTextForCoin(int count, bool isBlack = false)
    {
        // Only the Silver balance from MoneyManager is checked.
        int num = MoneyManager.getInstance().GetMoneyValueByType(TokenTypeEnum.Silver);
        string str = isBlack ? CommonTools.General : "[f9f4e0]";
        // The order here is needed/owned, the reverse of the goods text, and {0} is always empty.
        // Example: count 500 with 200 owned gives Red "500/200".
        return string.Format("{0}{1}{2}/{3}", string.Empty, num >= count ? str : Red, count, num);
    }

    /// <summary>
    /// Builds a synthetic cell for a currency or token reward: goodsId holds the token type, type
    /// is GoodsDataType's default, index is -1, and icon, quality and name come from the
    /// GetTokenType helpers.
    /// </summary>
    public static ItemCell GetItemCellForTokenType(int type, int value)
    {
        ItemCell cell = new ItemCell();
        cell.count = value;
        cell.index = -1;

        ItemDataBase data = new ItemDataBase();
        data.type = default(GoodsDataType);
        data.goodsId = type;
        data.imageId = GetTokenTypeIcon(type);
        data.qualityType = GetTokenTypeQuality(type);
        data.name = GetTokenTypeName(type);
        // Description is "name : value", or "name : " plus text id 737 when value is 0 or
        // negative.
        data.desc = GetTokenTypeName(type) + (value > 0 ? (" : " + value.ToString()) : (" : " + ManualLangCommon.GetString(737)));
        // Exp is the only token type that gets proceed set to false.
        if (type == TokenTypeEnum.Exp)
        {
            data.proceed = false;
        }
        else
        {
            data.proceed = true;
        }
        cell.SetData(data);
        cell.isLock = false;
        return cell;
    }

    public static List<ItemCell> GetItemCell(ProtoGoodsCommon.TokenAndGoodsItem tokenAndGoods, bool isIncludeTokenType = true)
    {
        if (tokenAndGoods == null)
        {
            return null;
        }
        // Goods cells come first and token cells are appended after them, so the list order is
        // goods then tokens.
        List<ItemCell> temp = GetItemCell(tokenAndGoods.goodses);
        if (isIncludeTokenType == false)
        {
            return temp;
        }
        // tokens is read without a null check, so it must be set when isIncludeTokenType is true;
        // goodses must then be non-null too, because the token cells are added to the list the
        // goods overload returns.
        List<ProtoCommon.TokenTypeValueItem> tokens = tokenAndGoods.tokens;
        int count = tokens.Count;
        for (int i = 0; i < count; i++)
        {
            ItemCell cell = CommonTools.GetItemCellForTokenType(tokens[i].type, tokens[i].num);
            temp.Add(cell);
        }
        return temp;
    }

    /// <summary>
    /// Each entry becomes a cell with count 1 (the default num of the single-item overload); a null
    /// entry yields a null cell that stays in the list, keeping positions aligned with the input.
    /// </summary>
    public static List<ItemCell> GetItemCell(List<ProtoGoodsCommon.GoodsBaseItem> goodses)
    {
        if (goodses == null)
        {
            return null;
        }
        List<ItemCell> tempData = new List<ItemCell>();
        int count = goodses.Count;
        for (int i = 0; i < count; i++)
        {
            ItemCell cell = CommonTools.GetItemCell(goodses[i]);
            tempData.Add(cell);
        }
        return tempData;
    }
    /// <summary>
    /// Uses GetItemCellForLite per entry; null entries stay as null cells, as in the overload
    /// above.
    /// </summary>
    public static List<ItemCell> GetItemCell(List<ProtoGoodsCommon.GoodsLiteItem> goodses)
    {
        if (goodses == null)
        {
            return null;
        }
        List<ItemCell> tempData = new List<ItemCell>();
        int count = goodses.Count;
        for (int i = 0; i < count; i++)
        {
            ItemCell cell = CommonTools.GetItemCellForLite(goodses[i]);
            tempData.Add(cell);
        }
        return tempData;
    }

    /// <summary>
    /// Counts come from each entry's num; null entries yield null cells in the list.
    /// </summary>
    public static List<ItemCell> GetItemCell(List<ProtoGoodsCommon.GoodsBaseNumItem> goodses)
    {
        if (goodses == null)
        {
            return null;
        }
        List<ItemCell> tempData = new List<ItemCell>();
        int count = goodses.Count;
        for (int i = 0; i < count; i++)
        {
            ItemCell cell = CommonTools.GetItemCell(goodses[i]);
            tempData.Add(cell);
        }
        return tempData;
    }

    /// <summary>
    /// Unlike the TokenAndGoodsItem overload there is no flag: token cells are always appended
    /// after the goods cells, and goodses and tokens must both be non-null.
    /// </summary>
    public static List<ItemCell> GetItemCell(ProtoGoodsCommon.TokenAndGoodsLiteItem tokenAndGoods)
    {
        if (tokenAndGoods == null)
        {
            return null;
        }
        List<ItemCell> temp = CommonTools.GetItemCell(tokenAndGoods.goodses);
        List<ProtoCommon.TokenTypeValueItem> tokens = tokenAndGoods.tokens;
        int count = tokens.Count;
        for (int i = 0; i < count; i++)
        {
            ItemCell cell = CommonTools.GetItemCellForTokenType(tokens[i].type, tokens[i].num);
            temp.Add(cell);
        }
        return temp;
    }

    public static ItemCell GetItemCell(ProtoGoodsCommon.GoodsBaseNumItem goods)
    {
        if (goods == null)
        {
            return null;
        }
        ItemCell cell = new ItemCell();
        cell.count = goods.num;
        // The goods type in commonItem picks the ItemDataBase subclass through
        // CreateGoodsDataByType before Init fills it, so goods.item and its commonItem must be
        // non-null.
        GoodsDataType goodsType = (GoodsDataType)goods.item.commonItem.type;
        ItemDataBase data = ItemDataBase.CreateGoodsDataByType(goodsType);
        data.Init(goods.item);
        cell.SetData(data);
        cell.isLock = false;
        return cell;
    }

    /// <summary>
    /// num sets the displayed count and defaults to 1; type selection and Init follow the same
    /// pattern as the GoodsBaseNumItem overload.
    /// </summary>
    public static ItemCell GetItemCell(ProtoGoodsCommon.GoodsBaseItem item, int num = 1)
    {
        if (item == null)
        {
            return null;
        }
        GoodsDataType itemType = (GoodsDataType)item.commonItem.type;
        ItemDataBase data = ItemDataBase.CreateGoodsDataByType(itemType);
        data.Init(item);

        ItemCell cell = new ItemCell();
        cell.count = num;
        cell.SetData(data);
        cell.isLock = false;
        return cell;
    }

    // As with TokenAndGoodsItem: true keeps goods and tokens (filter 0), false keeps goods only (filter 1).
    public static List<ItemCell> GetItemCell(List<ProtoDrop.DropRewardItem> rewardList, bool isIncludeTokenType)
    {
        return GetItemCell(rewardList, isIncludeTokenType ? 0 : 1);
    }

    /// <summary>
    /// type filters the result: 0 keeps every reward, 1 only goods, 2 only tokens; any other value
    /// returns an empty list, not null.
    /// </summary>
    public static List<ItemCell> GetItemCell(List<ProtoDrop.DropRewardItem> rewardList, int type = 0)
    {
        if (rewardList == null)
        {
            return null;
        }
        List<ItemCell> tempData = new List<ItemCell>();
        int count = rewardList.Count;
        for (int i = 0; i < count; i++)
        {
            ProtoDrop.DropRewardItem item = rewardList[i];
            // The cell is built before the filter, so every entry is converted even when the
            // filter then drops it.
            ItemCell cell = CommonTools.GetItemCell(item);
            switch (type)
            {
                case 0:
                    tempData.Add(cell);
                    break;
                case 1:
                    if (item.rewardType == TokenTypeEnum.Goods)
                    {
                        tempData.Add(cell);
                    }
                    break;
                case 2:
                    if (item.rewardType != TokenTypeEnum.Goods)
                    {
                        tempData.Add(cell);
                    }
                    break;
                default:
                    break;
            }
        }
        return tempData;
    }

    internal static ItemCell GetItemCell(ProtoTanBao.TanBaoRewardItem data)
    {
        // Goods take precedence; when goods is null, data.token must be set, because its type and
        // num are read directly.
        if (data.goods != null)
        {
            return GetItemCell(data.goods);
        }
        return GetItemCellForTokenType(data.token.type, data.token.num);
    }

    public static ItemCell GetItemCell(ProtoDrop.DropRewardItem item)
    {
        ItemCell cell;
        // For non-goods rewards, rewardType is used directly as the token type and rewardNum as
        // its amount.
        if (item.rewardType == TokenTypeEnum.Goods)
        {
            cell = GetItemCell(item.goodsBaseItem, item.rewardNum);
        }
        else
        {
            cell = GetItemCellForTokenType(item.rewardType, item.rewardNum);
        }
        return cell;
    }

    /// <summary>
    /// Fills the data fields straight from the lite message instead of calling Init; desc is left
    /// null and the count comes from number.
    /// </summary>
    public static ItemCell GetItemCellForLite(ProtoGoodsCommon.GoodsLiteItem item)
    {
        if (item == null)
        {
            return null;
        }

        GoodsDataType goodsType = (GoodsDataType)item.bigType;
        ItemDataBase data = ItemDataBase.CreateGoodsDataByType(goodsType);

        data.goodsId = item.goodsId;
        data.imageId = item.imageId;
        data.level = item.level;
        data.name = item.name;
        data.qualityType = item.qualityType;
        data.bindType = item.bindType;
        data.type = goodsType;
        data.secondType = item.secondType;
        data.desc = null;
        data.effectId = item.effectId;

        ItemCell cell = new ItemCell();
        cell.count = item.number;
        cell.SetData(data);
        cell.isLock = false;
        return cell;
    }

    /// <summary>
    /// Returns a cell with count 0 and no data assigned.
    /// </summary>
    public static ItemCell GetItemCellForEmpty()
    {
        ItemCell cell = new ItemCell();
        cell.isLock = false;
        cell.count = 0;
        return cell;
    }

    public static bool ReachForTockenAndGoods(ProtoGoodsCommon.TokenAndGoodsItem pTG)
    {
        // Returns false at the first item the bag holds too few of; null pTG or null lists count
        // as met, so a null requirement returns true.
        if ((pTG != null) && (pTG.goodses != null))
        {
            for (int i = 0; i < pTG.goodses.Count; i++)
            {
                // Goods are counted with both the chip and the equipment flags off.
                int num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(pTG.goodses[i].item.commonItem.goodsId, false, false);
                if (num < pTG.goodses[i].num)
                {
                    return false;
                }
            }
        }
        if ((pTG != null) && (pTG.tokens != null))
        {
            for (int i = 0; i < pTG.tokens.Count; i++)
            {
                // Token amounts come from GetTokenAtt on the player, keyed by token type.
                int num = RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(pTG.tokens[i].type);
                if (num < pTG.tokens[i].num)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Same check as ReachForTockenAndGoods for the lite message, which stores goodsId and number
    /// directly instead of inside item.commonItem.
    /// </summary>
    public static bool ReachForTockenAndGoodsLite(ProtoGoodsCommon.TokenAndGoodsLiteItem pTG)
    {
        if ((pTG != null) && (pTG.goodses != null))
        {
            for (int i = 0; i < pTG.goodses.Count; i++)
            {
                int num = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(pTG.goodses[i].goodsId, false, false);
                if (num < pTG.goodses[i].number)
                {
                    return false;
                }
            }
        }
        if ((pTG != null) && (pTG.tokens != null))
        {
            for (int i = 0; i < pTG.tokens.Count; i++)
            {
                int num = RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(pTG.tokens[i].type);
                if (num < pTG.tokens[i].num)
                {
                    return false;
                }
            }
        }
        return true;
    }

    public static bool IsSuperReachGoods(int goodsID, int num, GoodsDataType type = GoodsDataType.Material, bool isForceFindEquip = false)
    {
        // Chip search is on when type is Chip; equipment search is on when type is Equipment or
        // isForceFindEquip is set.
        int itemNum = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(goodsID, type == GoodsDataType.Chip, type == GoodsDataType.Equipment || isForceFindEquip);
        // Chips and equipment count only what is owned and are never made up by crafting.
        if (type == GoodsDataType.Chip || type == GoodsDataType.Equipment)
        {
            return itemNum >= num;
        }

        if (itemNum >= num)
        {
            return true;
        }

        // For other types with a shortfall, the mix formulas that produce goodsID are looked up;
        // no formula means false.
        List<ProtoGoods.GoodsMixFormulaItem> mixFormulaItems = OutfitDataManager.GetInstance().GetFormulaListByProductID(goodsID);
        if (mixFormulaItems == null || mixFormulaItems.Count <= 0)
        {
            return false;
        }

        // Only the shortfall must be crafted: needing 10 with 4 owned gives lackNum 6, and
        // OutfitDataManager works out the consumption for those 6.
        int lackNum = num - itemNum;
        MixConsume mixConsume = OutfitDataManager.GetInstance().GetComposeConsumeByFormula(mixFormulaItems, lackNum);
        if (mixConsume == null || mixConsume.mTotalNum < lackNum)
        {
            return false;
        }

        // Crafting counts only when the formulas can yield at least lackNum and the mix fee does
        // not exceed the player's Silver.
        return mixConsume.mMixFee <= RoleCharacter.GetInstance().RolePlayer.GetTokenAtt(TokenTypeEnum.Silver);
    }

    public static void SetGrayButton(UISprite btnSpr, bool isGray)
    {
        if (btnSpr == null)
        {
            return;
        }
        // Swaps between two button frames; the button's interaction state is not changed.
        btnSpr.spriteName = isGray ? "tg_anniu-h" : "tg_anniu-b";
    }

    /// <summary>
    /// Indexed directly by the value passed to GetFlyHandEffectId, so it must be assigned, and hold
    /// that index, before the first call.
    /// </summary>
    public static List<int> sFlyHandEffectId;

    public static int GetFlyHandEffectId(int careaId)
    {
        return sFlyHandEffectId[careaId];
    }

    /// <summary>
    /// One shared UIRenderEffect per effect id string, created on first use; no member of this
    /// class removes entries.
    /// </summary>
    private static Dictionary<string, UIRenderEffect> sTextureEffectDic = new Dictionary<string, UIRenderEffect>();
    /// <summary>
    /// Per-id count of active textures showing the effect; the effect's render camera is on exactly
    /// while ActiveTextureEffect has raised the count above 0.
    /// </summary>
    private static Dictionary<string, int> sTextureEffectRefDic = new Dictionary<string, int>();

    public static void SetTextureEffect(UITexture pTexture, string effectID, bool bHide = true)
    {
        // First use of an id creates and enables the unit with a count of 0, so the camera stays
        // off until ActiveTextureEffect is called.
        if (!sTextureEffectDic.ContainsKey(effectID))
        {
            var unit = UIRenderTextureMngr.Instance().AddUnit<UIRenderEffect>(effectID);
            sTextureEffectDic[effectID] = unit;
            sTextureEffectDic[effectID].Enable();
            sTextureEffectRefDic[effectID] = 0;
        }

        if (bHide)
        {
            // With bHide, a TextureEffectListener on the texture's object remembers the last
            // effect id shown there.
            TextureEffectListener Listener = pTexture.gameObject.EnsureComponent<TextureEffectListener>();
            // On an id change the object is disabled before the texture swap and re-enabled after
            // it, so components on it see a disable with the old texture and an enable with the
            // new one. Since Active and DeActive only count a texture whose mainTexture is the
            // shared texture, the assignment has to come before re-enabling.
            if (Listener.mEffectId != effectID)
            {
                Listener.gameObject.SetActive(false);
                pTexture.mainTexture = sTextureEffectDic[effectID].texture;
                Listener.mEffectId = effectID;
                Listener.gameObject.SetActive(true);
            }
            else
            {
                pTexture.mainTexture = sTextureEffectDic[effectID].texture;
            }
        }
        else
        {
            pTexture.mainTexture = sTextureEffectDic[effectID].texture;
        }
    }

    public static void ActiveTextureEffect(UITexture pTexture, string effectID)
    {
        if (string.IsNullOrEmpty(effectID)) return;
        if (!sTextureEffectRefDic.ContainsKey(effectID)) return;
        if (pTexture.mainTexture == null) return;
        // Only a texture currently showing this effect's shared render texture is counted; others
        // return silently.
        if (!pTexture.mainTexture.Equals(sTextureEffectDic[effectID].texture)) return;

        int temp = sTextureEffectRefDic[effectID];
        sTextureEffectRefDic[effectID]++;
        // The camera is switched on only on the 0 to 1 transition. Example: two textures showing
        // "23491" — the first call turns the camera on, the second only raises the count to 2.
        if (temp == 0 && sTextureEffectRefDic[effectID] > 0)
        {
            var render = RenderTextureMngr.Instance().Get(sTextureEffectDic[effectID].Name);
            render.camera.enabled = true;
        }
    }

    public static void DeActiveTextureEffect(UITexture pTexture, string effectID)
    {
        if (string.IsNullOrEmpty(effectID)) return;
        if (!sTextureEffectRefDic.ContainsKey(effectID)) return;
        if (pTexture.mainTexture == null) return;
        if (!pTexture.mainTexture.Equals(sTextureEffectDic[effectID].texture)) return;

        sTextureEffectRefDic[effectID]--;

        // The count is clamped to 0, so extra deactivations cannot go negative, and the camera is
        // switched off whenever the count is at or below zero.
        if (sTextureEffectRefDic[effectID] <= 0)
        {
            sTextureEffectRefDic[effectID] = 0;
            var render = RenderTextureMngr.Instance().Get(sTextureEffectDic[effectID].Name);
            render.camera.enabled = false;
        }
    }

    public static void SetGoodsEffect(this GameObject obj, int effectID)
    {
        if (obj == null)
        {
            return;
        }
        // Zero or negative ids hide the object.
        if (effectID <= 0)
        {
            obj.SetActive(false);
        }
        else
        {
            obj.SetActive(true);
            // The object must carry a UITexture, because it is handed to SetTextureEffect for the
            // render-texture swap.
            UITexture tex = obj.GetComponent<UITexture>();
            // Only five ids have effects, passed on as their decimal text for the dictionary key;
            // any other id hides the object that was just activated.
            switch (effectID)
            {
                case 23491: SetTextureEffect(tex, "23491"); break;
                case 23492: SetTextureEffect(tex, "23492"); break;
                case 23493: SetTextureEffect(tex, "23493"); break;
                case 23494: SetTextureEffect(tex, "23494"); break;
                case 23413: SetTextureEffect(tex, "23413"); break;
                default: NGUITools.SetActive(obj, false); break;
            }
        }
    }

    public static void SetEquipPrecisionGrid(GameObject pGrid, int nPrecision)
    {
        // With 0 or less, every child shows the greyed base star, but active states and layout are
        // left as they were.
        if (nPrecision <= 0)
        {
            foreach (Transform trans in pGrid.transform)
            {
                var spt = trans.GetComponent<UISprite>();
                spt.spriteName = "S_tipstarglod";
                ColorUtils.GraySprite(spt, true);
            }
        }
        else
        {
            pGrid.SetActive(true);
            int index = 0;
            foreach (Transform trans in pGrid.transform)
            {
                trans.gameObject.SetActive(true);
                var spt = trans.GetComponent<UISprite>();
                ColorUtils.GraySprite(spt, false);
                // Tiers: 30 is all red; 20 to 29 makes the first nPrecision % 20 stars red and the
                // rest blue; 11 to 19 makes the first nPrecision % 10 blue and the rest gold; 1 to
                // 10 makes the first n gold and greys the rest. Example: 23 gives 3 red then blue;
                // exactly 20 gives all blue, and 10 stays in the gold tier.
                if (nPrecision == 30)
                {
                    spt.spriteName = "S_tipstarred";
                }
                else if (nPrecision >= 20)
                {
                    if (index < nPrecision % 20)
                    {
                        spt.spriteName = "S_tipstarred";
                    }
                    else
                    {
                        spt.spriteName = "S_tipstarblue";
                    }
                }
                else if (nPrecision > 10)
                {
                    if (index < nPrecision % 10)
                    {
                        spt.spriteName = "S_tipstarblue";
                    }
                    else
                    {
                        spt.spriteName = "S_tipstarglod";
                    }
                }
                else
                {
                    if (index < nPrecision)
                    {
                        spt.spriteName = "S_tipstarglod";
                    }
                    else
                    {
                        spt.spriteName = "S_tipstarglod";
                        ColorUtils.GraySprite(spt, true);
                    }
                }
                index++;
            }
            // The grid is repositioned after the children are activated so UIGrid lays out the
            // now-visible stars.
            pGrid.GetComponent<UIGrid>().repositionNow = true;
            pGrid.GetComponent<UIGrid>().Reposition();
        }
    }

    /// <summary>
    /// Same star scheme as SetEquipPrecisionGrid on half the scale. A positive max hides every
    /// child at index max or above in both branches.
    /// </summary>
    public static void SetAnqiPrecisionGrid(GameObject pGrid, int nPrecision, int max = 0)
    {
        int index = 0;
        if (nPrecision <= 0)
        {
            foreach (Transform trans in pGrid.transform)
            {
                var spt = trans.GetComponent<UISprite>();
                spt.spriteName = "S_tipstarglod";
                trans.gameObject.SetActive(true);
                ColorUtils.GraySprite(spt, true);
                // In the zero branch each child is activated and greyed first, then hidden if it
                // lies past max.
                if (max > 0 && index >= max)
                {
                    trans.gameObject.SetActive(false);
                    index++;
                    continue;
                }
                index++;
            }
            pGrid.GetComponent<UIGrid>().repositionNow = true;
            pGrid.GetComponent<UIGrid>().Reposition();
        }
        else
        {
            pGrid.SetActive(true);
            index = 0;
            foreach (Transform trans in pGrid.transform)
            {
                if (max > 0 && index >= max)
                {
                    trans.gameObject.SetActive(false);
                    index++;
                    continue;
                }

                trans.gameObject.SetActive(true);
                var spt = trans.GetComponent<UISprite>();
                ColorUtils.GraySprite(spt, false);
                // Tiers: 15 is all red; 10 to 14 makes the first nPrecision % 10 red and the rest
                // blue; 6 to 9 makes the first nPrecision % 5 blue and the rest gold; 1 to 5 makes
                // the first n gold and greys the rest. Example: 7 with max 5 gives 2 blue, 3 gold,
                // and the remaining children hidden.
                if (nPrecision == 15)
                {
                    spt.spriteName = "S_tipstarred";
                }
                else if (nPrecision >= 10)
                {
                    if (index < nPrecision % 10)
                    {
                        spt.spriteName = "S_tipstarred";
                    }
                    else
                    {
                        spt.spriteName = "S_tipstarblue";
                    }
                }
                else if (nPrecision > 5)
                {
                    if (index < nPrecision % 5)
                    {
                        spt.spriteName = "S_tipstarblue";
                    }
                    else
                    {
                        spt.spriteName = "S_tipstarglod";
                    }
                }
                else
                {
                    if (index < nPrecision)
                    {
                        spt.spriteName = "S_tipstarglod";
                    }
                    else
                    {
                        spt.spriteName = "S_tipstarglod";
                        ColorUtils.GraySprite(spt, true);
                    }
                }
                index++;
            }
            pGrid.GetComponent<UIGrid>().repositionNow = true;
            pGrid.GetComponent<UIGrid>().Reposition();
        }
    }

    public static void SetPetsPrecisionGrid(GameObject pGrid, int nPrecision, int max = 0)
    {
        int nIndex = 0;
        // From 0 up, the first nPrecision children get a coloured star and the rest a grey one, so
        // 0 greys them all; active states are not touched here.
        if (nPrecision >= 0)
        {
            foreach (Transform trans in pGrid.transform)
            {
                var spt = trans.GetComponent<UISprite>();
                if (nIndex < nPrecision)
                {
                    spt.spriteName = "S_tipstarglod";
                    ColorUtils.GraySprite(spt, false);
                }
                else
                {
                    spt.spriteName = "S_tipstarglod";
                    ColorUtils.GraySprite(spt, true);
                }
                nIndex++;
            }
            pGrid.GetComponent<UIGrid>().repositionNow = true;
            pGrid.GetComponent<UIGrid>().Reposition();
        }
        else
        {
            // A negative value only activates the grid and leaves every sprite as it was.
            pGrid.SetActive(true);
        }
    }

    public static void OpenUI(int moduleID, int panelId)
    {
        switch (moduleID)
        {
            // Panel 0 requests shop 1 and any other panel shop 2; the shop opens through the
            // server request rather than an OpenUI call here.
            case XBModuleDefine.DefineShop.MODULE_ID:
                if (panelId == 0)
                {
                    SendShopReq(1);
                }
                else
                {
                    SendShopReq(2);
                }
                break;
            case XBModuleDefine.DefineShape.MODULE_ID:
                // panelId is passed as the argument of SHAPE_MAIN rather than as the panel id.
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.SHAPE_MAIN, panelId);
                break;
            // Module id 13 is sent to the award module's UI_Award, and panelId is ignored.
            case 13:
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Award, null);
                break;
            case XBModuleDefine.DefineLifeSkill.MODULE_ID:
                // Panels 7 and 8 do nothing; every other panel sends the OPEN_GATHER command to
                // the life-skill module.
                switch (panelId)
                {
                    case 8:
                        break;
                    case 7:
                        break;
                    default:
                        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineLifeSkill.MODULE_ID, XBModuleDefine.DefineLifeSkill.OPEN_GATHER, null));
                        break;
                }
                break;
            case XBModuleDefine.DefineArmyRank.MODULE_ID://进阶
                // Sends grade request 771 and opens no UI locally.
                ProtoGrade.C0771_GradeReqMessage message = new ProtoGrade.C0771_GradeReqMessage();
                Notification notigrade = GameServerHelper.GetInstance().GetMessage(771);
                notigrade.SetData(message);
                GameServerHelper.GetInstance().SendMessage(notigrade);
                break;
            case XBModuleDefine.DefineActivity.MODULE_ID:
                // Panel 0 opens the activity UI directly; any other value is sent as activityId in
                // request 469.
                if (panelId == 0)
                {
                    SteinModuleManager.GetInstance().OpenUI(moduleID, panelId);
                }
                else
                {
                    C0469_ActivityInfoReqMessage info = new C0469_ActivityInfoReqMessage();
                    info.activityId = panelId;
                    Notification noti = GameServerHelper.GetInstance().GetMessage(469);
                    noti.SetData(info);
                    GameServerHelper.GetInstance().SendMessage(noti);
                }
                break;
            default:
                SteinModuleManager.GetInstance().OpenUI(moduleID, panelId);
                break;
        }
    }

    public static void SendShopReq(int shopid, int goodsID = 0)
    {
        // The request pattern used throughout: build the protobuf message, get a Notification for
        // the same numeric id as in the message name (470 for C0470), attach the data with
        // SetData, then SendMessage. A goodsID of 0 is sent as locationGoodsId unchanged.
        ProtoShop.C0470_ShopInfoReqMessage message1 = new ProtoShop.C0470_ShopInfoReqMessage();
        message1.shopId = shopid;
        message1.locationGoodsId = goodsID;
        Notification noti = GameServerHelper.GetInstance().GetMessage(470);
        noti.SetData(message1);
        GameServerHelper.GetInstance().SendMessage(noti);

    }

    public static void SendSearch(int groupid)
    {
        // groupid is sent as-is in request 1030.
        ProtoExplore.C1030_ExplorePanelReqMessage message = new ProtoExplore.C1030_ExplorePanelReqMessage();
        message.groupId = groupid;
        Notification noti = GameServerHelper.GetInstance().GetMessage(1030);
        noti.SetData(message);
        GameServerHelper.GetInstance().SendMessage(noti);
    }

    public static void SendMountPanelReq()
    {
        // The mount panel request carries no fields.
        ProtoMount.C0750_MountTrainPanelReqMessage message = new ProtoMount.C0750_MountTrainPanelReqMessage();
        Notification notiMount = GameServerHelper.GetInstance().GetMessage(750);
        notiMount.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notiMount);
    }

    public static string ConvertToMinSec(int time)
    {
        // Minutes are not capped at 60: 3725 seconds gives "62:05".
        int minute = time / 60;
        int second = time % 60;
        string min = minute < 10 ? string.Format("0{0}", minute) : minute.ToString();
        string sec = second < 10 ? string.Format("0{0}", second) : second.ToString();
        return string.Format("{0}:{1}", min, sec);

    }

    public static string ConvertToHMS(int time)
    {
        // Hours are printed without padding, minutes and seconds padded to two digits: 3725 gives
        // "1:02:05" and 125 gives "02:05".
        int hour = time / 3600;
        int minute = (time - hour * 3600) / 60;
        int second = time % 60;
        string min = minute < 10 ? string.Format("0{0}", minute) : minute.ToString();
        string sec = second < 10 ? string.Format("0{0}", second) : second.ToString();
        if (hour > 0)
        {
            return string.Format("{0}:{1}:{2}", hour, min, sec);
        }
        else
        {
            return string.Format("{0}:{1}", min, sec);
        }
    }

    public static string ConvertToHMS2(int time)
    {
        // Zero returns the fixed text of id 352 instead of a time.
        if (time == 0)
        {
            return ManualLangCommon.GetString(352);
        }

        int hour = time / 3600;
        int minute = (time - hour * 3600) / 60;
        int second = time % 60;
        string min = minute < 10 ? string.Format("0{0}", minute) : minute.ToString();
        string sec = second < 10 ? string.Format("0{0}", second) : second.ToString();

        if (hour > 0)
        {
            // Template 353 gets hours as a number and minutes and seconds as two-digit strings;
            // under an hour, template 354 gets only minutes and seconds.
            return string.Format(ManualLangCommon.GetString(353), hour, min, sec);
        }
        else
        {
            return string.Format(ManualLangCommon.GetString(354), min, sec);
        }
    }
    /// <summary>
    /// 格式转成 分：秒
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string ConvertToHMS3(int time)
    {
        int min = time / 60;
        int second = time % 60;

        // Under a minute: seconds plus the suffix text of id 44715, e.g. 45 gives "45" + suffix.
        // Exact minutes use template 772, as 120 gives (2), and other values use 732 with minutes
        // and seconds, as 90 gives (1, 30).
        if (min <= 0)
        {
            return second + ManualLangCommon.GetString(44715);
        }
        else if (second <= 0)
        {
            return string.Format(ManualLangCommon.GetString(772), min);
        }
        else
        {
            return string.Format(ManualLangCommon.GetString(732), min, second);
        }
    }
    /// <summary>
    /// 格式转成 时：分：秒
    /// 不显示秒
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string ConvertToHMS8(int time)
    {
        int h = time / 3600;
        int m = (time - h * 3600) / 60;
        int s = time % 60;

        // Under an hour the result is template 354 with minutes and seconds as unpadded ints; from
        // one hour up it is template 732 with hours and minutes and the seconds dropped, e.g. 3725
        // gives (1, 2).
        if (h < 1)
        {
            return string.Format(ManualLangCommon.GetString(354), m, s);
        }
        else if (m < 0)
        {
            return string.Format(ManualLangCommon.GetString(772), h);
        }
        else if (time < 60 && h < 1 && m < 1)
        {
            return string.Format(ManualLangCommon.GetString(392), time);
        }
        else
        {
            return string.Format(ManualLangCommon.GetString(732), h, m);
        }
    }

    public static string ConvertToHMS4(int time)
    {
        int minute = time / 60;
        int second = time % 60;
        string sec = second < 10 ? string.Format("0{0}", second) : second.ToString();
        // Always "mm:ss" with both parts padded; under a minute it prints "00:" before the
        // seconds, so 45 gives "00:45" and 600 gives "10:00".
        if (minute > 0)
        {
            string min = minute < 10 ? string.Format("0{0}", minute) : minute.ToString();
            return string.Format("{0}:{1}", min, sec);
        }
        else
        {
            return string.Format("00:{0}", sec);
        }
    }
    /// <summary>
    /// 00时00分
    /// 00时00分00秒
    /// 00分00秒
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static string ConvertToHMS5(int time)
    {
        int minute = time / 60;
        int second = time % 60;
        // Shows one unit only: any time of a minute or more gives whole minutes in template 772
        // with the seconds dropped (119 gives 1); under a minute gives seconds in template 771.
        if (minute > 0)
        {
            return string.Format(ManualLangCommon.GetString(772), minute);
        }
        else
        {
            return string.Format(ManualLangCommon.GetString(771), second);
        }
    }

    public static string ConvertToHMS6(int time)
    {
        // Zero or negative returns "0" plus the seconds suffix of id 52110.
        if (time <= 0)
        {
            return 0 + ManualLangCommon.GetString(52110);
        }

        int hour = time / 3600;
        int minute = (time - hour * 3600) / 60;
        int second = time % 60;

        // The template depends on which parts are zero: 3600 uses 352(1), 3605 uses 362(1, 5),
        // 3660 uses 613(1, 1), 3661 uses 353(1, 1, 1); 120 uses 771(2) and 125 uses 354(2, 5).
        // Parts are unpadded ints.
        if (hour > 0)
        {
            if (minute == 0 && second == 0)
            {
                return string.Format(ManualLangCommon.GetString(352), hour);
            }
            else if (minute == 0)
            {
                return string.Format(ManualLangCommon.GetString(362), hour, second);
            }
            else if (second == 0)
            {
                return string.Format(ManualLangCommon.GetString(613), hour, minute);
            }
            else
            {
                return string.Format(ManualLangCommon.GetString(353), hour, minute, second);
            }
        }
        else if (minute > 0)
        {
            if (second == 0)
            {
                return string.Format(ManualLangCommon.GetString(771), minute);
            }
            else
            {
                return string.Format(ManualLangCommon.GetString(354), minute, second);
            }
        }
        else
        {
            return second + ManualLangCommon.GetString(52110);
        }
    }

    public static string ConvertToHMS7(int min)
    {
        // Input is in minutes; h is whole hours and s is whole days (h / 24).
        int h = min / 60;
        int s = h / 24;
        // Under 60 minutes the minutes go into 771; from 1 to 23 hours the hours go into 772, e.g.
        // 90 gives (1). From one day, the day count is followed by text 44702, e.g. 2880 gives
        // "2"; 30 days or more always prints 30.
        if (h >= 1 && h < 24)
        {
            return string.Format(ManualLangCommon.GetString(772), h);
        }
        else if (h < 1)
        {
            return string.Format(ManualLangCommon.GetString(771), min);
        }
        else if (h >= 24 && s < 30)
        {
            return string.Format("{0}{1}",s, ManualLangCommon.GetString(44702));
        }
        else
        {
            return string.Format("{0}{1}", 30, ManualLangCommon.GetString(44702));
        }
    }
    public static string ConvertToHMS9(int time)
    {
        // Input is milliseconds, printed as seconds with at most two decimals: 1500 gives "1.5"
        // and 500 gives ".5", since "#" drops the leading zero; 0 gives an empty string. The
        // decimal separator follows the current culture.
        float num1 = time / 1000f;
        string s = num1.ToString("#.##");
        return string.Format(ManualLangCommon.GetString(1000689), s);
    }
    public static bool IsArrive(Vector3 startPos, Vector3 endPos, float offset = 1f, float radius = 0f)
    {
        // Square test on x and z only, y ignored, with tolerance offset + radius per axis.
        // Example: offset 1 and radius 0.5 accept dx 1.4 and dz 1.2, although the planar distance
        // is about 1.84.
        if (Mathf.Abs(startPos.x - endPos.x) <= (offset + radius) && Mathf.Abs(startPos.z - endPos.z) <= (offset + radius))
        {
            return true;
        }
        return false;
    }

    public static Vector3 GetTargetOffsetByActorRadius(Vector3 startPos, Vector3 destPos, float radius)
    {
        // Returns a vector of length radius pointing from destPos toward startPos; equal positions
        // give Vector3.zero, because Unity normalises a zero vector to zero.
        Vector3 nor = (startPos - destPos).normalized * radius;
        return nor;
    }

    public static void ShowOrHideUI(bool isShow)
    {
        // Each call uses the same isShow flag for every listed HUD panel.
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN, isShow);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.UI_MAIN, isShow);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_TOP, isShow);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineMessageSystem.MODULE_ID, 1, isShow);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.MAP_BTN_UI, isShow);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 1, isShow);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, isShow);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.INSTANCE_BOSS_TIP_UI, isShow);
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineWorshi.MODULE_ID, XBModuleDefine.DefineWorshi.UI_Worship, isShow);
        // The play-notice panel is toggled through a module command carrying isShow instead of
        // HideOrShowUI.
        SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.OpenORClosePlayNotice, isShow));
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineInstance.MODULE_ID, XBModuleDefine.DefineInstance.UI_INSTANCE_WEEK, isShow);
    }

    public static void ShowOrHideUIForBattle(bool isShow)
    {
        // The quest panel can show only when the scene allows tasks or team, and chat only when
        // the scene allows chat; isShow false hides both regardless.
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, isShow && (SteinSceneManager.GetInstance().showTask || SteinSceneManager.GetInstance().showTeam));
        SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 1, isShow && SteinSceneManager.GetInstance().showChat);
        if (isShow)
        {
            // 没队伍 任务信息
            if (!SteinSceneManager.GetInstance().showTeam && SteinSceneManager.GetInstance().showTask && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE))
            {
                // Task view without team: the quest panel is opened only if it is not already
                // open.
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, null);
            }
            // 有队伍 没任务信息
            else if (SteinSceneManager.GetInstance().showTeam && !SteinSceneManager.GetInstance().showTask && TeamlistManager.GetInstance().teammateList() != null && TeamlistManager.GetInstance().teammateList().Count > 0 && !SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE))
            {
                // Team view without tasks: requires at least one teammate, then opens the quest
                // panel and switches it to the team tab.
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, null);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_BTN, null);
            }
            // 都显示 看客户端设置
            else if (SteinSceneManager.GetInstance().showTeam && SteinSceneManager.GetInstance().showTask)
            {
                // Both allowed: the team tab is chosen only when s_bShowTeam is set and teammates
                // exist, otherwise the plain quest panel opens. teammateList() must return a list
                // here, since its Count is read directly.
                if (s_bShowTeam && TeamlistManager.GetInstance().teammateList().Count > 0)
                {
                    if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE))
                    {
                        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, null);
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TEAM_BTN, null);
                    }
                }
                else
                {
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, null);
                }
            }
        }
    }
    /// <summary>
    /// Static toggle, true by default, read by ShowOrHideUIForBattle to choose between the team tab
    /// and the task view when both are allowed.
    /// </summary>
    public static bool s_bShowTeam = true;
    public static void ShowOrHideChatInUI(bool isOpen)
    {
        // Opens or closes the chat overlay that UI_EVERYUI_CHAT names.
        if (isOpen)
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_EVERYUI_CHAT, null);
        }
        else
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, XBModuleDefine.DefineChatSystem.UI_EVERYUI_CHAT, null);
        }
    }

    public static void ShowOrHideCharactor(bool bShow)
    {
        if (bShow)
        {
            // OR-ing the bits adds the listed layers to the main camera's culling mask; hiding
            // clears the same bits with AND NOT, and every other layer keeps its state. Example:
            // layer 23 is bit value 8388608.
            SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask = SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask |
                (1 << 23) |
                (1 << 9) |
                (1 << 8) |
                (1 << 8) |
                (1 << 28) |
                (1 << 29);
        }
        else
        {
            SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask = SteinSceneCamManager.GetInstance().MainCamera._camera.cullingMask &
                ~((1 << 23) |
                (1 << 9) |
                (1 << 8) |
                (1 << 8) |
                (1 << 28) |
                (1 << 29));
        }
    }

    public static bool IsNumic(this string text)
    {
        // Null or empty text is not numeric.
        if (string.IsNullOrEmpty(text))
        {
            return false;
        }
        int length = text.Length;
        for (int i = 0; i < length; i++)
        {
            char chNode = text[i];
            // Only position 0 may hold a '-', and a lone "-" is rejected; "-12" passes, but "1-2",
            // "+5", "1.5" and " 7" fail.
            if (i == 0 && chNode == '-')
            {
                if (length == 1)
                {
                    return false;
                }
            }
            else if (chNode < '0' || chNode > '9')
            {
                return false;
            }
        }
        // No length check is made, so "99999999999" passes even though it exceeds the int range.
        return true;
    }

    public static void WarmUpProtbuffMsg<T>(T message, short id)
    {
        System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
        sw.Start();

        // The notification is queued with PutMessage, not sent with SendMessage, and the elapsed
        // time of that step is logged together with the message type.
        Notification noti = GameServerHelper.GetInstance().GetMessage(id);
        noti.SetData(message);
        GameServerHelper.GetInstance().PutMessage(noti);

        sw.Stop();
        UnityEngine.Debug.Log("process skill cost :" + message.GetType() + "   " + sw.ElapsedMilliseconds);
    }

    public static void CreateITweenValueTo(GameObject target, GameObject obj, float a, float b, float time, string update, string complete = "")
    {
        // Tweens from a to b over time seconds with cubic ease-out and no looping; update and
        // complete are method names called on obj, not on target, and complete defaults to an
        // empty name.
        iTween.ValueTo(target, iTween.Hash("from", a, "to", b, "time", time, "onupdate", update, "onupdatetarget", obj,
        "oncomplete", complete, "oncompletetarget", obj,
        "loopType", iTween.LoopType.none, "easeType", iTween.EaseType.easeOutCubic));

    }

    public static void AddNullItemForContain(ContainerWidget contain, int needNum)
    {
        // Only pads: a container already holding needNum or more entries is left unchanged.
        if (contain.container.Count >= needNum)
        {
            return;
        }

        // Fills the gap with null entries, e.g. 3 items and needNum 8 add 5 nulls.
        int len = needNum - contain.container.Count;
        for (int i = 0; i < len; i++)
        {
            contain.container.AddItem(null);
        }
    }

    public static string GetConstellationText(int id)
    {
        // Zero or negative ids read 26908; positive ids read 26970 + id.
        if (id <= 0)
        {
            return ManualLangCommon.GetString(26908);
        }
        return ManualLangCommon.GetString(26970 + id);
    }

    public static void SendCompleteQuest(int questid, OrganGame organGame, bool isSucc, bool vibration)
    {
        // The completion request 1734 is sent before any local effect or UI change.
        ProtoCasualGames.C1734_CasualGamesCompleteReqMessage data = new ProtoCasualGames.C1734_CasualGamesCompleteReqMessage();
        data.id = questid;
        Notification notify = GameServerHelper.GetInstance().GetMessage(1734);
        notify.SetData(data);
        GameServerHelper.GetInstance().SendMessage(notify);
        if (vibration)
        {
            // The vibration effect needs a WaterWaveEffect component on the current UI camera; it
            // is only enabled here.
            var cam = UICamera.currentCamera;
            cam.GetComponent<UnityStandardAssets.ImageEffects.WaterWaveEffect>().enabled = true;
        }
        // organGame may be null; otherwise it gets the success flag before the UIs close.
        if (organGame != null)
        {
            organGame.OnGameOverInvoke(isSucc);
        }

        //关闭UI
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_FindDifferent);
        // Every small-game UI is closed, whichever one was actually open.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_TranTexture);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_TranTexture2);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_TranTexture3);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_TranWord);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_QuestEyesGame);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_QuestScratchTicket);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_QuestScratchTicket1);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_QuestOneLine);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_QuestBrushStroke);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuestSmallGames.MODULE_ID, XBModuleDefine.DefineQuestSmallGames.UI_QuestHastenParturition);
    }

    public static string GetEllipticalText(string text, int type)
    {
        // Text of up to 4 characters comes back unchanged in both modes; text must be non-null.
        if (type == 1)
        {
            if (text.Length <= 4)
            {
                return text;
            }
            else
            {
                // Type 1 keeps the first two characters, e.g. "abcdef" gives "ab...".
                return text.Substring(0, 2) + "...";
            }
        }
        else if (type == 2)
        {
            if (text.Length <= 4)
            {
                return text;
            }
            else
            {
                // Type 2 also keeps the last character, e.g. "abcdef" gives "ab...f".
                return text.Substring(0, 2) + "..." + text.Substring(text.Length - 1, 1);
            }
        }
        // Any other type returns an empty string, even for short text.
        return string.Empty;
    }

    /// <summary>
    /// The same shortening as GetEllipticalText(text, type): END_OF_LINE is type 1, MIDDLE type 2.
    /// </summary>
    public static string GetEllipticalText(this string text, UILabelExpand.FixedWidthTab.eEllipticalMode mode)
    {
        return GetEllipticalText(text, (int)mode);
    }

    public static void WrapLabel(this UILabel label, string text, int type)
    {
        // A null label is ignored, and empty or null text clears the label.
        if (label == null)
        {
            return;
        }
        if (string.IsNullOrEmpty(text))
        {
            label.text = string.Empty;
            return;
        }
        // ProcessText updates the label's layout settings before the fit is measured.
        label.ProcessText();
        string phase = string.Empty;
        // Wrap checks whether the text fits within label.height; if the full text fits, it is
        // shown unchanged.
        bool bSucc = label.Wrap(text, out phase, label.height);
        if (bSucc)
        {
            label.text = text;
            return;
        }
        // Otherwise one character is cut from the end per pass until the marked text fits or the
        // text runs out.
        while (!bSucc && text.Length > 0)
        {
            // text keeps the trimmed copy without the marker, so the next pass trims real
            // characters rather than the "...".
            phase = text.Substring(0, text.Length - 1);
            text = phase;
            switch (type)
            {
                case 1: phase += "...";
                    break;
                // Type 2 puts the marker after the fourth character, so the trimmed text must
                // still hold at least four characters or Insert throws
                // ArgumentOutOfRangeException; types other than 1 and 2 add no marker.
                case 2: phase = phase.Insert(4, "...");
                    break;
            }
            bSucc = label.Wrap(phase, out phase, label.height);
        }
        // The label shows Wrap's output from the last pass.
        label.text = phase;
    }

    public static string GetSDKPicURL(string url, bool small = true)
    {
        // An empty or null url returns an empty string.
        if (string.IsNullOrEmpty(url))
        {
            return string.Empty;
        }
        // A trailing '/' is added if missing before the size segment, e.g. "pic" becomes "pic/".
        if (!url[url.Length - 1].Equals('/'))
        {
            url = url + "/";
        }
        // Small size: platform 2 gives "40", platform 1 gives "46", and any other platform "40";
        // e.g. "pic" on platform 1 gives "pic/46".
        if (small)
        {
            if (SDKConnecterRoot.sPlatformType == 2)
            {
                return url + "40";
            }
            else if (SDKConnecterRoot.sPlatformType == 1)
            {
                return url + "46";
            }
            return url + "40";
        }
        else
        {
            // Large size: platform 2 gives "100" and platform 1 "132"; any other platform returns
            // an empty string, dropping the URL entirely.
            if (SDKConnecterRoot.sPlatformType == 2)
            {
                return url + "100";
            }
            else if (SDKConnecterRoot.sPlatformType == 1)
            {
                return url + "132";
            }
            return string.Empty;
        }
    }

    public static string GetSDKUserVipType(int type)
    {
        // Types 1, 5 and 10 map to sprites; any other type returns a single space, not an empty
        // string.
        switch (type)
        {
            case 1://黄钻
                return "msdk_icon_2";
            case 5://黄钻     
                return "msdk_icon_1";
            case 10://微信会员
                return "msdk_icon_11";
        }

        return " ";
    }

    public static string GetSDKUserVipType1(int type)
    {
        // Types 1 and 5 share one sprite and type 10 has its own; any other type returns a single
        // space.
        switch (type)
        {
            case 1://黄钻
                return "SDK_CENTER_QQ_1";
            case 5://黄钻     
                return "SDK_CENTER_QQ_1";
            case 10://微信会员
                return "SDK_CENTER_WX_1";
        }

        return " ";
    }

    public static string GetSDKPriceCurrency(SDKShopGoodsInfo pGoodsInfo)
    {
        // Known currency codes prefix their symbol to disPrice, e.g. "HKD" with disPrice 38 gives
        // "HK$38"; "TWD" and "NT" share the same prefix.
        switch (pGoodsInfo.disCurrency)
        {
            case "TWD"://台币
                return "NT$" + pGoodsInfo.disPrice;
            case "NT"://台币 支付宝
                return "NT$" + pGoodsInfo.disPrice;
            case "HKD"://港币
                return "HK$" + pGoodsInfo.disPrice;
            case "MOP"://澳门币
                return "MOP$" + pGoodsInfo.disPrice;
            case "US"://美元
                return "$" + pGoodsInfo.disPrice;
            case "THB"://泰铢
                return "฿" + pGoodsInfo.disPrice;
            case "VND"://越南盾
                return "₫" + pGoodsInfo.disPrice;
            case "SGD"://新加坡币
                return "S$" + pGoodsInfo.disPrice;
            default:
                // Unknown codes use price rather than disPrice, and the symbol comes from the
                // region flags checked in order: sIsTW first, then sIsSeaViVersion, otherwise "$".
                if (SDKConnecterRoot.sIsTW)
                {
                    return "NT$" + pGoodsInfo.price;
                }
                if (SDKConnecterRoot.sIsSeaViVersion)
                {
                    return "₫" + pGoodsInfo.price;
                }
                return "$" + pGoodsInfo.price;
        }
    }
}
