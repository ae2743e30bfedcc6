/*
 * Maps short ids to UI colours through two static tables that the static constructor fills once.
 * One table holds Unity Color values and the other holds bracketed six-digit hex tags, and each
 * covers a different set of ids. Callers pass one of the public constants to GetColor(short) or
 * GetColorStr. GetColor(int,int,int,int) turns 0–255 channels into Unity's 0–1 floats and also
 * builds the Color table.
 */
using UnityEngine;

using System.Collections.Generic;
using Albenor;

public class ColorUtils
{
    public const short ITEM_NAME_WHITE = 0;

    public const short ITEM_NAME_GREEN = 1;

    public const short ITEM_NAME_BLUE = 2;

    public const short ITEM_NAME_PURPLE = 3;

    public const short ITEM_NAME_ORANGE = 4;

    public const short ITEM_NAME_RED = 5;

    public const short ITEM_NAME_PINK = 6;

    public const short ITEM_NAME_GOLD = 7;

    public const short STRENGTH_PROPERTY_TYPE = 10;

    public const short STRENGTH_LEVEL_REACHED = 11;

    public const short STRENGTH_LEVEL_UNREACH = 12;

    public const short OUTLINE = 20;

    public const short IMPORTANT_DESC = 21;

    public const short NORMAL_DESC = 22;

    public const short SPECIAL_DESC = 23;

    public const short WARNING = 24;

    public const short NUMERIC = 26;

    public const short LILY_WHITE = 28;

    public const short NEGATIVE_MONSTER_NAME = 27;

    public const short FRIND_NPC_NAME = 29;

    public const short SKILL_DAMAGE = 30;

    public const short PET_ATTACK = 31;

    public const short ADD_HP = 32;

    public const short BEHIT_CRITICAL = 35;

    public const short FELLOW_ATK = 36;

    public const short BEHIT = 33;

    public const short ADD_MP = 34;

    /// <summary>
    /// Holds only ids 20–24, 26 and 30–36, so the item-name ranks and strength ids have no Color
    /// entry here.
    /// </summary>
    public static Dictionary<short, Color> UIColor_MAP;

    /// <summary>
    /// Holds item-name ranks 0–7, strength ids 10–12 and the description ids 20–29 except 25, but
    /// none of 30–36.
    /// </summary>
    public static Dictionary<short, string> UIColorStr_MAP;

    static ColorUtils()
    {
        Dictionary<short, Color> dictionary = new Dictionary<short, Color>(new ShortEqualityComparer());
        dictionary.Add(20, GetColor(46, 10, 10));
        // Each entry goes through GetColor, so (255, 228, 81) becomes roughly (1.0, 0.894, 0.318)
        // with alpha 1.
        dictionary.Add(21, GetColor(255, 228, 81));
        dictionary.Add(22, GetColor(214, 156, 130));
        dictionary.Add(23, GetColor(71, 218, 255));
        dictionary.Add(24, GetColor(219, 10, 15));
        dictionary.Add(26, GetColor(216, 170, 116));
        dictionary.Add(30, GetColor(255, 209, 58));
        dictionary.Add(31, GetColor(255, 127, 58));
        dictionary.Add(32, GetColor(146, 255, 58));
        dictionary.Add(33, GetColor(255, 58, 58));
        dictionary.Add(34, GetColor(58, 190, 255));
        dictionary.Add(35, GetColor(255, 153, 0));
        dictionary.Add(36, GetColor(15, 255, 245));
        UIColor_MAP = dictionary;
        Dictionary<short, string> dictionary2 = new Dictionary<short, string>(new ShortEqualityComparer());
        dictionary2.Add(0, "[ffffff]");
        dictionary2.Add(1, "[80ff95]");
        dictionary2.Add(2, "[60cbff]");
        dictionary2.Add(3, "[d076ff]");
        dictionary2.Add(4, "[ffcc73]");
        dictionary2.Add(5, "[ff5b5b]");
        dictionary2.Add(6, "[ff7ad2]");
        dictionary2.Add(7, "[fff36e]");
        dictionary2.Add(10, "[2A3439]");
        dictionary2.Add(11, "[ffe451]");
        dictionary2.Add(12, "[737373]");
        dictionary2.Add(20, "[2e0a0a]");
        dictionary2.Add(21, "[ffe451]");
        dictionary2.Add(22, "[d69c82]");
        dictionary2.Add(23, "[47daff]");
        dictionary2.Add(24, "[db0a0f]");
        dictionary2.Add(26, "[d8aa74]");
        dictionary2.Add(28, "[ffffff]");
        dictionary2.Add(27, "[fdb428]");
        dictionary2.Add(29, "[ffe451]");
        UIColorStr_MAP = dictionary2;
    }

    /// <summary>
    /// Only ids 30–36 are looked up, and any other id returns Color.white, including 20–26, which
    /// are in UIColor_MAP. Only keys known to be present are indexed, so this never throws
    /// KeyNotFoundException.
    /// </summary>
    public static Color GetColor(short type)
    {
        Color result = Color.white;
        switch (type)
        {
            case 30:
                result = UIColor_MAP[30];
                break;
            case 31:
                result = UIColor_MAP[31];
                break;
            case 33:
                result = UIColor_MAP[33];
                break;
            case 32:
                result = UIColor_MAP[32];
                break;
            case 34:
                result = UIColor_MAP[34];
                break;
            case 35:
                result = UIColor_MAP[35];
                break;
            case 36:
                result = UIColor_MAP[36];
                break;
        }
        return result;
    }

    /// <summary>
    /// Divides each channel by 255. The default alpha of 255 gives fully opaque, and values outside
    /// 0–255 are not clamped.
    /// </summary>
    public static Color GetColor(int r, int g, int b, int a = 255)
    {
        return new Color((float)r / 255f, (float)g / 255f, (float)b / 255f, (float)a / 255f);
    }

    /// <summary>
    /// An id missing from UIColorStr_MAP, such as SKILL_DAMAGE (30), returns a fixed fallback
    /// string instead of throwing.
    /// </summary>
    public static string GetColorStr(short colorId)
    {
        if (UIColorStr_MAP.ContainsKey(colorId))
        {
            return UIColorStr_MAP[colorId];
        }
        return "F6C436";
    }

    /// <summary>
    /// A null widget is ignored. Passing false sets Color.white rather than any earlier colour.
    /// </summary>
    public static void GraySprite(UIWidget widget, bool isGray = true)
    {
        if (widget == null)
        {
            return;
        }
        if (isGray)
        {
            widget.color = new Color(0f, 255f, 255f);
        }
        else
        {
            widget.color = Color.white;
        }
    }
}
