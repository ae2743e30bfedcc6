/// <summary>
/// 请求公告信息
/// </summary>
public class MGGatewayAnnouncement : NORDEVEXGatewayCmdBase
{
    private static MGGatewayAnnouncement mInstance;
    
    private MGGatewayAnnouncement() { }
    
    public static MGGatewayAnnouncement GetInstance()
    {
        if (mInstance == null)
            mInstance = new MGGatewayAnnouncement();

        return mInstance;
    }

    /// <summary>
    /// Sets the fields of the request JSON, which the base class signs and form-encodes in
    /// ToString.
    /// </summary>
    protected override void SetupCommand()
    {
        //NOTE: 添加其他信息 Data json里面的参数
         toJson.Add("commandId", CommandId);
         toJson.Add("appId", 13);
         toJson.Add("channelId", ServerInfoHelper.CHANNEL_ID);
    }

    /// <summary>
    /// Runs after the base class has parsed the reply. On success it passes this command to
    /// AuthServerHelper's announcement result; otherwise it shows msg as a text alert.
    /// </summary>
    protected override void InternalHandleCallback()
    {
        if (IsSuccess)
        {
            mConnecter.OnAnnouncemenuResult(this);
        }
        else
        {
            AlertHelper.Text( ErrorMsg, 3.0f);
        }
    }

    #region attribute
    protected override short CommandId { get { return 6101; } }

    /// <summary>
    /// 返回是否成功
    /// </summary>
    public int Status { get { return int.Parse(mCallbackJson["state"].ToString()); } }

    /// <summary>
    /// These accessors read the last parsed reply, so HandleCallback must have run first.
    /// </summary>
    public string Tittle { get { return mCallbackJson["title"].ToString(); } }

    public string Contant { get { return mCallbackJson["content"].ToString(); } }

    public string ErrorMsg { get { return mCallbackJson["msg"].ToString(); } }

    //是否请求成功 8000 标识成功
    public bool IsSuccess { get { return Status == 8000; } }
    #endregion
}
