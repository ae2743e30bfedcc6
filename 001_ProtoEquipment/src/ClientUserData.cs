/*
 * Keeps the data of the logged-in user and holds the most recent one as a static that loads lazily
 * and persists under one key through PlayerPrefsHelper. Reading CurUser or HaveLastUser first
 * calls Init, which loads only while the static user is null. When nothing is stored, Init creates
 * an empty user and HaveLastUser stays false. SaveUserData writes a fixed subset of the fields in
 * the same order that LoadUserData reads them back, so the two methods must change together.
 */
using UnityEngine;

/// <summary>
/// 客户端的登录用户数据
/// </summary>
public class ClientUserData
{
    public enum UserType
    {
        Normal = 1,
        Tester = 2,
        WhiteList = 8,
    }
    protected const string USER_DATA_KEY = "USER_DATA";
    private static ClientUserData mCurUser = null;
    private static bool mHaveLastUser = false;
    

    public string userName;
    public string password;

    public string sdkToken;
    
    public string authToken;

    /// <summary>
    /// 其余登录信息
    /// </summary>
    /// 
    public string userId;       //安卓端记录
    public bool isNew;

    /// <summary>
    /// 今日头条需要的参数
    /// </summary>
    public string serverId;
    public string serverName;
    public int roleId;

    public bool showTrueName;

    /// <summary>
    /// 最后成功登录的用户
    /// </summary>
    public static ClientUserData CurUser
    {
        get 
        {
            Init();
            return mCurUser; 
        }
    }

    public static bool HaveLastUser
    {
        get
        {
            Init();
            return mHaveLastUser;
        }
    }

    /// <summary>
    /// 保存登录数据
    /// </summary>
    public static void SaveUserData()
    {
        if (mCurUser != null)
        {
            SaveUserData(mCurUser);
        }
    }

    protected static void Init()
    { 
        if (mCurUser == null)
        {
            // The out argument is mCurUser itself, so every assignment inside
            // TryLoadLastLoginAccont lands there too. Afterwards mCurUser is never null, so Init
            // loads at most once.
            mHaveLastUser = TryLoadLastLoginAccont(out mCurUser);      
        }
    }

    protected static bool TryLoadLastLoginAccont(out ClientUserData user)
    {
        user = LoadUserData();
        if (user == null)
        {
            mCurUser = new ClientUserData();
            return false;
        }
        else
        {
            mCurUser = user;
            return true;
        }
    }

    protected static ClientUserData LoadUserData()
    {
        // Returns null only when the key holds no stored message, and the caller then creates a
        // blank user.
        CustomBufMessage msg = PlayerPrefsHelper.ReadMessage(USER_DATA_KEY);
        if (msg == null)
            return null;

        ClientUserData user = new ClientUserData();

        // If a read throws partway through, the error is logged and the partly filled user is
        // still returned, so HaveLastUser reports true.
        try
        {
            // The read order is byte, UTF, UTF, UTF, UTF, boolean, UTF, int, and it must match the
            // write order in SaveUserData exactly.
            user.loginType = msg.readByte();
            user.sdkToken = msg.readUTF();
            user.userName = msg.readUTF();
            user.password = msg.readUTF();
            user.serverId = msg.readUTF();
            user.isNew = msg.readBoolean();
            user.serverName = msg.readUTF();
            user.roleId = msg.readInt();
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.ToString());
        }

        return user;
    }

    protected static void SaveUserData(ClientUserData toSave)
    {
        // The message is taken from a pool and handed back after saving, so nothing may keep a
        // reference to it past this method.
        HexStrMessage msg = SteinObjectPoolManager.GetFromPool<HexStrMessage>();
        msg.InitAsSendMessage();
        // Only these eight fields persist; authToken, userId, showTrueName, userType and the token
        // strings are not stored.
        msg.writeByte(toSave.loginType);
        msg.writeUTF(toSave.sdkToken);
        msg.writeUTF(toSave.userName);
        msg.writeUTF(toSave.password);
        msg.writeUTF(toSave.serverId);
        msg.writeBoolean(toSave.isNew);
        msg.writeUTF(toSave.serverName);
        msg.writeInt(toSave.roleId);

        PlayerPrefsHelper.SaveMessage(USER_DATA_KEY, msg);
        SteinObjectPoolManager.PutToPool(msg);
    }

    public byte loginType;

    public UserType userType = UserType.Normal;
    
    public string openID = string.Empty;    /// 平台用户或openID

    public string accessToken = string.Empty;

    public string refreshToken = string.Empty;

    public string payToken = string.Empty;

    public string pf = string.Empty;

    public string pfKey = string.Empty;
}
