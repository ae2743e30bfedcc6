/*
 * Sends the player-zone requests. Gift, zone, gift-record, profile, charm-rank, token and
 * head-change messages go through GameServerHelper as numbered notifications, while picture
 * upload, head cropping and picture-info queries are HTTP calls under QueryURL/api/v2/. The upload
 * and crop coroutines each put a new TokenVerificationOperation in the shared static
 * TokenOperation, wait for its token, put the token in the URL and set it back to null when the
 * HTTP result arrives. Error code 99 makes either coroutine start itself again with a new token,
 * and code 0 is success.
 */
using LitJson;
using ProtoFriend;
using Albenor.Commons.Asynchronous;
using Albenor.Commons.Bundles;
using Albenor.Commons.Execution;
using Albenor.Commons.Network;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class ZoneServerRequeset
{
    #region 属性的本质是方法
    /// <summary>
    /// 获取验证KEY的长链接，解决操作频繁点
    /// </summary>
    public static TokenVerificationOperation TokenOperation
    {
        get;
        set;
    }

    #endregion

    #region 礼品赠送请求
    public static void SendGiverRequest(string roleId, EnumZoneGiverType type)
    {
        C1214_FriendSendGiftReqMessage data = new C1214_FriendSendGiftReqMessage();
        // Convert.ToInt32 throws FormatException for a non-numeric roleId and OverflowException
        // outside the int range, before anything is sent.
        data.roleId = System.Convert.ToInt32(roleId);
        data.giftType = (int)type;
        data.__confirm = string.Empty;

        Notification notification = GameServerHelper.GetInstance().GetMessage(1214);
        notification.SetData(data);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    #endregion

    #region 空间请求
    /// <summary>
    /// 发送空间请求
    /// </summary>
    /// <param name="roleId">为null表示自己的空间，不为空表示别人的空间</param>
    public static void SendZoneRequest(string roleId = null)
    {
        C1205_FriendZoneReqMessage data = new C1205_FriendZoneReqMessage();
        data.roleId = roleId;
        Notification notification = GameServerHelper.GetInstance().GetMessage(1205);
        notification.SetData(data);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// 发送礼物记录请求
    /// </summary>
    public static void SendZoneGiftRecordRequest()
    {
        C1206_FriendZoneGiftRecordReqMessage data = new C1206_FriendZoneGiftRecordReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(1206);
        notification.SetData(data);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
    #endregion

    #region 上传图片
    /// <summary>
    /// 向服务器发送请求，上传照片
    /// </summary>
    /// <param name="bytes"></param>
    /// <param name="callback"></param>
    /// <returns></returns>
    public static IEnumerator PostUpLoadPicture(string roleid, byte[] bytes, MonoBehaviour mb, System.Action<EnumResult> callback)
    {
        // TokenOperation is a single static, so starting another upload or crop replaces the
        // operation this coroutine reads its token from.
        TokenOperation = new TokenVerificationOperation();

        // The operation runs as a coroutine on mb, and Unity stops it if mb is destroyed or
        // deactivated.
        yield return mb.StartCoroutine(TokenOperation);

        // The token goes directly after uploadImg/, giving QueryURL/api/v2/uploadImg/{token}, and
        // the raw bytes form the request body.
        Albenor.Commons.Asynchronous.IAsyncResult<HttpResult> result = HttpUtils.Post(ZoneServerRequestDefine.QueryURL + "/api/v2/" + ZoneServerRequestDefine.UP_LOAD + TokenOperation.Token, bytes);
        while (!result.IsDone)
        {
            yield return null;
        }
        TokenOperation = null;
        if (result.Exception != null)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000698), 3f);
            if (callback != null)
            {
                callback(EnumResult.FAIL);
            }
            bytes = null;
            yield break;
        }
        // The response is parsed with LitJson here, while RequestSetNewHead uses JsonUtility.
        UpLoadInfo info = JsonMapper.ToObject<UpLoadInfo>(result.Result.text);
        // Codes 1, 2 and 3 each show their own localized alert and report FAIL. Unknown codes
        // report FAIL with no alert.
        switch (info.errorCode)
        {
            case 1:
                AlertHelper.Text(ManualLangCommon.GetString(1000699), 3f);
                bytes = null;
                if (callback != null)
                {
                    callback(EnumResult.FAIL);
                }
                break;
            case 2:
                AlertHelper.Text(ManualLangCommon.GetString(1000700), 3f);
                bytes = null;
                if (callback != null)
                {
                    callback(EnumResult.FAIL);
                }
                break;
            case 3:
                AlertHelper.Text(ManualLangCommon.GetString(1000701), 3f);
                bytes = null;
                if (callback != null)
                {
                    callback(EnumResult.FAIL);
                }
                break;
            case 99:
                // The retry is a new coroutine on mb with the same bytes and callback. This run
                // ends without calling callback, and the retry reports the result.
                mb.StartCoroutine(PostUpLoadPicture(roleid, bytes, mb, callback));
                break;
            case 0:
                // Success removes the role's local picture folder and version file, unloads the
                // asset bundle and notifies UpdatePhotoEvent listeners. It then asks the game
                // server to switch to the first returned key.
                bytes = null;
                PhotoUtils.ClearRolePictureFile();
                BundleResources.GetResources().UnloadAssetBundle();
                ZoneEventListener.InvokeUpdatePhoto();
                SendChangeHeadReq(info.data[0].key);
                if (callback != null)
                {
                    callback(EnumResult.SUCCESS);
                }
                break;
            default:
                if (callback != null)
                {
                    callback(EnumResult.FAIL);
                }
                break;
        }
        bytes = null;
    }
    #endregion


    #region GET获取图片信息
    /// <summary>
    /// 向服务器请求获取当前身体图片的信息
    /// </summary>
    public static Albenor.Commons.Asynchronous.IAsyncResult<HttpResult> GetThumbPictureInfo(string roleId)
    {

        // Builds QueryURL/api/v2/GetBody/13/roleId and returns the pending request. Nothing here
        // waits on it.
        string url = ZoneServerRequestDefine.QueryURL + "/api/v2/" + ZoneServerRequestDefine.GET_BODY + ZoneServerRequestDefine.Appid + "/" + roleId;
        return HttpUtils.Get(url);
    }

    /// <summary>
    /// 获取现有的头像信息
    /// </summary>
    public static Albenor.Commons.Asynchronous.IAsyncResult<HttpResult> GetAvastarPictureIndo(string roleId)
    {
        return HttpUtils.Get(ZoneServerRequestDefine.QueryURL + "/api/v2/" + ZoneServerRequestDefine.GET_HEAR + ZoneServerRequestDefine.Appid + "/" + roleId);
    }
    #endregion

    #region 剪切头像
    /// <summary>
    /// 请求截取头像
    /// </summary>
    /// <param name="roleid"></param>
    /// <param name="topLeft"></param>
    /// <param name="bottomRight"></param>
    /// <returns></returns>
    public static IEnumerator RequestSetNewHead(string roleid, Vector2 topLeft, Vector2 bottomRight, System.Action<bool, string> callback)
    {
        TokenOperation = new TokenVerificationOperation();

        // Unlike the upload, this polls IsDown each frame instead of running the operation as a
        // coroutine. SendPortraitTokenReq sets IsDown back to false on a current operation.
        while (!TokenOperation.IsDown)
        {
            yield return null;
        }

        // Coordinates are truncated to ints, so topLeft (10.7, 20.2) and bottomRight (110.9,
        // 120.5) give .../10/20/110/120/94.
        Albenor.Commons.Asynchronous.IAsyncResult<HttpResult> result = HttpUtils.Get(ZoneServerRequestDefine.QueryURL + "/api/v2/" + ZoneServerRequestDefine.NEW_HEAD + TokenOperation.Token + "/" +
              (int)topLeft.x + "/" + (int)topLeft.y + "/" + (int)bottomRight.x + "/" + (int)bottomRight.y + "/" + ZoneServerRequestDefine.HeadPictureParam);

        while (!result.IsDone)
        {
            yield return null;
        }

        TokenOperation = null;
        if (result.Exception != null)
        {
            if (callback != null)
            {
                callback(false, null);
            }
            yield break;
        }

        UpLoadInfo info = JsonUtility.FromJson<UpLoadInfo>(result.Result.text);
        if (info.errorCode == 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(1000702), 3f);
            ZoneEventListener.InvokeUpdateHead(info);
            // The first key in the response data is passed to the callback together with true.
            callback(true, info.data[0].key);
        }
        else if (info.errorCode == 99)
        {
            // Task starts the retry coroutine at once because autoStart defaults to true. This run
            // then ends without calling callback.
            var task = new Task(RequestSetNewHead(roleid, topLeft, bottomRight, callback));
        }
        else
        {
            if (callback != null)
            {
                callback(false, null);
            }
        }
    }


    #endregion

    #region 设置个性签名

    public static void SendZoneSetDetail(string city, string sign,int sex,int time,int constellationId)
    {
        C1200_FriendZoneSetDetailReqMessage data = new C1200_FriendZoneSetDetailReqMessage();
        data.city = city;
        data.sign = sign;
        data.sex = sex;
        data.activeTime = time;
        data.constellationId = constellationId;
        Notification notification = GameServerHelper.GetInstance().GetMessage(1200);
        notification.SetData(data);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public static void SendCharmRankReq()
    {
        C1198_FriendZoneCharmRankReqMessage data = new C1198_FriendZoneCharmRankReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(1198);
        notification.SetData(data);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// Resets IsDown on a pending token operation before asking the game server for a new token. A
    /// RequestSetNewHead already polling it keeps waiting until IsDown is true again.
    /// </summary>
    public static void SendPortraitTokenReq()
    {
        if (TokenOperation != null)
        {
            TokenOperation.IsDown = false;
        }
        C1197_FriendZonePortraitTokenReqMessage data = new C1197_FriendZonePortraitTokenReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(1197);
        notification.SetData(data);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public static void SendChangeHeadReq(string key)
    {
        C1199_FriendZoneChangeImageReqMessage data = new C1199_FriendZoneChangeImageReqMessage();
        data.key = key;
        Notification notification = GameServerHelper.GetInstance().GetMessage(1199);
        notification.SetData(data);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
    #endregion

    /// <summary>
    /// 请求结果
    /// </summary>
    public enum EnumResult
    {
        SUCCESS = 0, FAIL = 1, TIMEOUT = 2
    }
}
