/*
 * Static lookups that turn a grade id into sprite names for the rank icon, the rank title text and
 * two background styles. Each is a switch over fixed ids with a default branch, so every call
 * returns a name, and never null. The icon and background maps cover ids 0 to 10, and the title
 * map covers ids 0 to 11.
 */
using UnityEngine;

public class ArmyRankCommon
{
    /// <summary>
    /// Ids 0 to 10 each get their own icon. Any other id, including negatives, falls back to the id
    /// 0 icon.
    /// </summary>
    public static string GetImmortalRankIconName(int gradeId)
    {
        string icon = "jhdw-icon-bai";
        switch (gradeId)
        {
            case 0:
                icon = "jhdw-icon-bai";
                break;
            case 1:
                icon = "jhdw-icon-lv";
                break;
            case 2:
                icon = "jhdw-icon-lan";
                break;
            case 3:
                icon = "jhdw-icon-zi";
                break;
            case 4:
                icon = "jhdw-icon-zi1";
                break;
            case 5:
                icon = "jhdw-icon-cheng";
                break;
            case 6:
                icon = "jhdw-icon-cheng1";
                break;
            case 7:
                icon = "jhdw-icon-hong";
                break;
            case 8:
                icon = "jhdw-icon-hong1";
                break;
            case 9:
                icon = "jhdw-icon-fen";
                break;
            case 10:
                icon = "jhdw-icon-jin";
                break;
            default:
                icon = "jhdw-icon-bai";
                break;
        }
        return icon;
    }

    /// <summary>
    /// Ids 0 and 1 share the first title sprite, and ids 2 to 11 map to the sprite with the same
    /// number, so 7 gives "jhdw-zi7". Ids outside 0 to 11 also get the first title sprite.
    /// </summary>
    public static string GetImmortalRankTextName(int gradeId)
    {
        string icon = "xj-fanren1";
        switch (gradeId)
        {
            case 0:
            case 1:
                icon = "jhdw-zi1";
                break;
            case 2:
                icon = "jhdw-zi2";
                break;
            case 3:
                icon = "jhdw-zi3";
                break;
            case 4:
                icon = "jhdw-zi4";
                break;
            case 5:
                icon = "jhdw-zi5";
                break;
            case 6:
                icon = "jhdw-zi6";
                break;
            case 7:
                icon = "jhdw-zi7";
                break;
            case 8:
                icon = "jhdw-zi8";
                break;
            case 9:
                icon = "jhdw-zi9";
                break;
            case 10:
                icon = "jhdw-zi10";
                break;
            case 11:
                icon = "jhdw-zi11";
                break;
            default:
                icon = "jhdw-zi1";
                break;
        }
        return icon;
    }

    /// <summary>
    /// Ids 3 and 4, 5 and 6, and 7 and 8 each share a background, while 0, 1, 2, 9 and 10 get their
    /// own. Ids outside 0 to 10 fall back to the id 0 background. Every name here ends in 1.
    /// </summary>
    public static string GetImmortalRankBg1(int gradeId)
    {
        string icon = "jhdw-di-bai1";
        switch (gradeId)
        {
            case 0:
                icon = "jhdw-di-bai1";
                break;
            case 1:
                icon = "jhdw-di-lv1";
                break;
            case 2:
                icon = "jhdw-di-lan1";
                break;
            case 3:
                icon = "jhdw-di-zi1";
                break;
            case 4:
                icon = "jhdw-di-zi1";
                break;
            case 5:
                icon = "jhdw-di-cheng1";
                break;
            case 6:
                icon = "jhdw-di-cheng1";
                break;
            case 7:
                icon = "jhdw-di-hong1";
                break;
            case 8:
                icon = "jhdw-di-hong1";
                break;
            case 9:
                icon = "jhdw-di-fen1";
                break;
            case 10:
                icon = "jhdw-di-jin1";
                break;
            default:
                icon = "jhdw-di-bai1";
                break;
        }
        return icon;
    }

    /// <summary>
    /// Same grouping as GetImmortalRankBg1, returning the names without the trailing 1, so id 6
    /// gives "jhdw-di-cheng".
    /// </summary>
    public static string GetImmortalRankBg2(int gradeId)
    {
        string icon = "jhdw-di-bai";
        switch (gradeId)
        {
            case 0:
                icon = "jhdw-di-bai";
                break;
            case 1:
                icon = "jhdw-di-lv";
                break;
            case 2:
                icon = "jhdw-di-lan";
                break;
            case 3:
                icon = "jhdw-di-zi";
                break;
            case 4:
                icon = "jhdw-di-zi";
                break;
            case 5:
                icon = "jhdw-di-cheng";
                break;
            case 6:
                icon = "jhdw-di-cheng";
                break;
            case 7:
                icon = "jhdw-di-hong";
                break;
            case 8:
                icon = "jhdw-di-hong";
                break;
            case 9:
                icon = "jhdw-di-fen";
                break;
            case 10:
                icon = "jhdw-di-jin";
                break;
            default:
                icon = "jhdw-di-bai";
                break;
        }
        return icon;
    }
}
