// Stands in for the TSS anti-cheat SDK: a plain stand-in with no protection engine behind it; it produces no reports and takes the server's answers without acting on them.
using System;

public static class TssSdk
{
    public enum EENTRYID { ENTRY_ID_QZONE = 1, ENTRY_ID_MM = 2, ENTRT_ID_FACEBOOK = 3, ENTRY_ID_TWITTER = 4, ENTRY_ID_LINE = 5, ENTRY_ID_WHATSAPP = 6, ENTRY_ID_OTHERS = 99, ENTRY_ID_QQ = 1 }

    public enum EGAMESTATUS { GAME_STATUS_FRONTEND = 1, GAME_STATUS_BACKEND = 2, GAME_STATUS_START_PVP = 3, GAME_STATUS_END_PVP = 4, GAME_STATUS_UPDATE_FINISHED = 5 }

    public class AntiDataInfo
    {
        public ushort anti_data_len;
        public IntPtr anti_data;
    }

    static uint sGameId;
    static EGAMESTATUS sStatus = EGAMESTATUS.GAME_STATUS_FRONTEND;

    public static EGAMESTATUS GameStatus { get { return sStatus; } }

    public static void TssSdkInit(uint gameId) { sGameId = gameId; }

    public static void TssSdkSetUserInfoEx(EENTRYID entryId, string openId, string appId, uint worldId, string roleId) { }

    public static void TssSdkSetGameStatus(EGAMESTATUS status) { sStatus = status; }

    /// <summary>The next report to send to the game's server; none is ever produced here.</summary>
    public static IntPtr tss_get_report_data() { return IntPtr.Zero; }

    public static void tss_del_report_data(IntPtr info) { }

    public static void TssSdkRcvAntiData(byte[] data, ushort length) { }

    public static bool Is64bit() { return IntPtr.Size == 8; }

    public static bool Is32bit() { return IntPtr.Size == 4; }
}
