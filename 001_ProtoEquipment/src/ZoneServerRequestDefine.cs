/// <summary>
/// Path segments placed after QueryURL + "/api/v2/". Those ending in "/" have the next segment
/// appended directly.
/// </summary>
public class ZoneServerRequestDefine
{
    /// <summary>
    /// 13
    /// </summary>
    public const int Appid = 13;
    /// <summary>
    /// 头像参数
    /// </summary>
    public const int HeadPictureParam = 94;
    /// <summary>
    /// Must be assigned before any request. A null value concatenates as empty, so the URL would
    /// start with "/api/v2/".
    /// </summary>
    public static string QueryURL;
    public static string StaticURL;
    /// <summary>
    /// 上传
    /// </summary>
    public const string UP_LOAD = "uploadImg/";
    /// <summary>
    /// /api/v2/getVersion/13/md5(赠送方的roleId和赠送方的key)(api暂不可用,请不要尝试)
    /// </summary>
    public const string BIN_GET_VERSION = "getVersion/";
    /// <summary>
    /// /api/v2/GetBody/13/roleId
    /// </summary>
    public const string GET_BODY = "GetBody/";
    /// <summary>
    /// /api/v2/GetHead/13/roleId
    /// </summary>
    public const string GET_HEAR = "GetHead/";
    /// <summary>
    /// /api/v2/newHead/key/x1/y1/x2/y2/94
    /// </summary>
    public const string NEW_HEAD = "newHead/";
    /// <summary>
    /// /api/v2/enable/key 启用照片（已废弃不推荐使用）
    /// </summary>
    public const string ENABLE = "enable/";
    /// <summary>
    /// /api/v2/disable/key 禁用照片（已废弃不推荐使用）
    /// </summary>
    public const string DISABLE = "disable/";
    public const string IMAGE = "/img";
}
