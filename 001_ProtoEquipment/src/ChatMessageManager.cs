using UnityEngine;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using ProtoChat;
using Albenor.Commons.Network;

public class ChatMessageManager
{
    public enum ChannelType
    {
        ALL = 0,

        PRIVATE = 1,

        TEAM = 2,

        UNION = 3,

        WORLD = 4,

        AREA = 5,

        ANCHOR = 7,

        INVITE = 8,

        BROADCAST = 10,				//广播

        TRUMPET = 11,				//喇叭

        UNIONALLY = 12,				//公会军团频道

        SYSTEM = 21					//系统频道
    }

    public C1806_ChatConfigRespMessage mMsg1806 = null;
    public C1810_ChatRoomEnterRespMessage mMsg1810 = null;
    public C1812_ChatRoomAnchorRespMessage mMsg1812 = null;

    private static ChatMessageManager mInstance = null;
    private List<C1802_ChatRouteNotifyMessage> mMessages = new List<C1802_ChatRouteNotifyMessage>();
    private List<C1802_ChatRouteNotifyMessage> mBroadcast = new List<C1802_ChatRouteNotifyMessage>();

    public OnAddChatMessage OnAddChatMessageInvoke;

    public bool mNeedOffLineMsg = false;                          

    public List<int> mShieldList = new List<int>();

    public static ChatMessageManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new ChatMessageManager();
        }

        return mInstance;
    }

    public ChatMessageManager()
    {

    }

    public void AddMessage(C1802_ChatRouteNotifyMessage msg,bool isBottom = true)
    {
        if (IsShield(msg.channelType))
        {
            return;
        }

        mMessages.Add(msg);

        if (msg.channelType == (int)ChatMessageManager.ChannelType.BROADCAST)
		{
			mBroadcast.Add(msg);
		}
		else if (msg.channelType == (int)ChatMessageManager.ChannelType.TRUMPET)
		{
			mBroadcast.Insert(0, msg);
		}
		else
		{
            if (OnAddChatMessageInvoke != null)
            {
                OnAddChatMessageInvoke(msg);
            }
		}

        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 22, msg);

        if (msg.channelType != (int)ChatMessageManager.ChannelType.BROADCAST && msg.channelType != (int)ChatMessageManager.ChannelType.TRUMPET && isBottom)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 6, msg);
        }
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineChatSystem.MODULE_ID, 0))
        {
            if (msg.channelType != 1 || !player.RoleId.Equals(msg.sender.roleId.ToString()))
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 8, msg);
            }
        }
 

        if (msg.channelType == (int)ChatMessageManager.ChannelType.PRIVATE)
        {
            if (player.RoleId.Equals(msg.sender.roleId.ToString()))
            {
                FriendManager.GetInstance().AddLast(msg.recver.roleId, msg.recver.roleName, msg.recver.roleLevel, msg.recver.career);
            }
            else
            {
                FriendManager.GetInstance().AddLast(msg.sender.roleId, msg.sender.roleName, msg.sender.roleLevel, msg.sender.career);
            }

            if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_FRIEND))
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_MAIN_CHAT, msg);
            }
        }

        if (msg.channelType == (int)ChatMessageManager.ChannelType.BROADCAST || msg.channelType == (int)ChatMessageManager.ChannelType.TRUMPET)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, msg);
        }

        if (string.IsNullOrEmpty(msg.voiceId) || player.RoleId.Equals(msg.sender.roleId.ToString()))
        {
            return;
        }

        if ((msg.channelType == (int)ChatMessageManager.ChannelType.WORLD && player.settingsData.WorldVoiceChatChannel
            || msg.channelType == (int)ChatMessageManager.ChannelType.TEAM && player.settingsData.TeamVoiceChatChannel
            || msg.channelType == (int)ChatMessageManager.ChannelType.AREA && player.settingsData.AreaVoiceChatChannel
            || msg.channelType == (int)ChatMessageManager.ChannelType.UNION && player.settingsData.SocialVoiceChatChannel
            || msg.channelType == (int)ChatMessageManager.ChannelType.UNIONALLY && player.settingsData.AllyVoiceChatChannel
            || msg.channelType == (int)ChatMessageManager.ChannelType.PRIVATE))
        {
            if (player.settingsData.SliderOpenIn4G == 1)
            {
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 40, (int)msg.voiceLength + 1);
            }
        }

    }

    public void RemovePlayeMessage(C1815_ChatClearNotifyMessage pMsg)
    {
        List<C1802_ChatRouteNotifyMessage> result = new List<C1802_ChatRouteNotifyMessage>();

        foreach (C1802_ChatRouteNotifyMessage msg in mMessages)
        {
            if (msg.sender!= null && msg.sender.roleId > 0)
            {
                if (msg.sender.roleId.ToString().Equals(pMsg.speakerId))
                {
                    result.Add(msg);
                }
            }
        }

        foreach (C1802_ChatRouteNotifyMessage msg in result)
        {
            mMessages.Remove(msg);    
        }

        if (result.Count > 0)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 28, pMsg.speakerId);
        }
       
    }

    public void AddOffLineMessage(C1804_ChatFetchOfflineRespMessage pMsg)
    {
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;

        mNeedOffLineMsg = false;

        for (int i = 0; i < pMsg.msgs.Count; i++)
		{
            AddRedPoint(pMsg.msgs[i].sender.roleId);

			C1802_ChatRouteNotifyMessage msg = new C1802_ChatRouteNotifyMessage();
			msg.channelType = (int)ChatMessageManager.ChannelType.PRIVATE;

			msg.sender = pMsg.msgs[i].sender;

			msg.recver = new ChatRoleItem();

			if (CommonTools.IsNumic(player.RoleId))
			{
				msg.recver.roleId = int.Parse(player.RoleId);
			}
			else
			{
				msg.recver.roleId = -1;
			}

			msg.recver.roleName = player.Name;
			msg.recver.roleLevel = player.Level;
			msg.recver.career = player.Career;
			msg.content = pMsg.msgs[i].content;
			msg.text = true;

            AddMessage(msg);
        }
    }

    public void AddSystemMessage(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;
        C1802_ChatRouteNotifyMessage msg = new C1802_ChatRouteNotifyMessage();
        msg.channelType = (int)ChatMessageManager.ChannelType.SYSTEM;
        msg.sender = new ChatRoleItem();

        msg.sender.roleName = string.Empty;
        msg.sender.roleId = -1;

        msg.recver = new ChatRoleItem();

        if (CommonTools.IsNumic(player.RoleId))
        {
            msg.recver.roleId = int.Parse(player.RoleId);
        }
        else
        {
            msg.recver.roleId = -1;
        }

        msg.recver.roleName = player.Name;
        msg.recver.roleLevel = player.Level;
        msg.recver.career = player.Career;
        msg.content = text;
        msg.text = true;

        AddMessage(msg, false);
    }

    public void Clear()
    {
        mMessages.Clear();
        mBroadcast.Clear();
    }

    public List<C1802_ChatRouteNotifyMessage> GetMessageList()
    {
        return mMessages;
    }

    //获取附近聊天信息
    public List<C1802_ChatRouteNotifyMessage> GetMyNearMsg()
    {
        List<C1802_ChatRouteNotifyMessage> msgList = new List<C1802_ChatRouteNotifyMessage>();

        for (int i = mMessages.Count - 1; i >= 0; i--)
        {
            C1802_ChatRouteNotifyMessage msg = mMessages[i];

            if (msg.voiceData == null && msg.sender != null && msg.linkItem == null && msg.text)
            {
                if (msg.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId) && !string.IsNullOrEmpty(msg.content))
                {
                    msgList.Add(msg);

                    if (msgList.Count >= 6)
                    {
                        break;
                    }
                }
            }
        }

        return msgList;
    }

    public bool IsSameNearPlayer(C1802_ChatRouteNotifyMessage msg1, C1802_ChatRouteNotifyMessage msg2)
    {
        if (msg1.sender == null || msg1.recver == null || msg2.sender == null || msg2.recver == null)
        {
            return false;
        }

        if (msg1.sender.roleId == msg2.sender.roleId && !msg1.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId)
            || msg1.sender.roleId == msg2.recver.roleId && !msg1.sender.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId)
            || msg1.recver.roleId == msg2.sender.roleId && !msg1.recver.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId)
            || msg1.recver.roleId == msg2.recver.roleId && !msg1.recver.roleId.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
        {
            return true;
        }

        return false;
    }

    public List<C1802_ChatRouteNotifyMessage> GetMyNearPlayer()
    {
        List<C1802_ChatRouteNotifyMessage> msgList = new List<C1802_ChatRouteNotifyMessage>();

        for (int i = mMessages.Count - 1; i >= 0; i--)
        {
            C1802_ChatRouteNotifyMessage item = mMessages[i];
            if (item.sender != null)
            {
                if (item.channelType == (int)ChatMessageManager.ChannelType.PRIVATE)
                {
                    if (msgList.Find(o => IsSameNearPlayer(o, item)) == null)
                    {
                        msgList.Add(item);

                        if (msgList.Count >= 6)
                        {
                            break;
                        }
                    }
                }
            }
        }

        return msgList;
    }

    public List<C1802_ChatRouteNotifyMessage> GetMyNearPlayerMsg(C1802_ChatRouteNotifyMessage pMsg)
    {
        List<C1802_ChatRouteNotifyMessage> msgList = new List<C1802_ChatRouteNotifyMessage>();

        foreach (C1802_ChatRouteNotifyMessage msg in mMessages)
        {
            if (msg.channelType == (int)ChatMessageManager.ChannelType.PRIVATE && IsSameNearPlayer(msg, pMsg))
            {
                msgList.Add(msg);
            }
        }

        return msgList;
    }


    public List<C1802_ChatRouteNotifyMessage> GetBroadcast()
    {
        return mBroadcast;
    }

    public MessageData GetMessageData(int channel)
    {
        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;

        MessageData msgData = new MessageData();
        msgData.mChannel = channel;
        msgData.mSender = new ChatRoleItem();

        if (CommonTools.IsNumic(player.RoleId))
        {
            msgData.mSender.roleId = int.Parse(player.RoleId);
        }
        else
        {
            msgData.mSender.roleId = -1;
        }
        msgData.mSender.roleName = player.Name;
        msgData.mSender.roleLevel = player.Level;
        msgData.mSender.career = player.Career;
        msgData.mSender.vipLevel = player.VipLevel;

        return msgData;
    }

    public bool IsShield(int channel)
    {
        if (mShieldList.Contains(channel))
        {
            return true;
        }
        return false;
    }

    public string GetChannelName(int channel)
    {
        string name = string.Empty;

        switch (channel)
        {
            case (int)ChatMessageManager.ChannelType.BROADCAST:
                name = ManualLangCommon.GetString(310004);
                break;
            case (int)ChatMessageManager.ChannelType.AREA:
                name = ManualLangCommon.GetString(310006);
                break;
            case (int)ChatMessageManager.ChannelType.UNION:
                name = ManualLangCommon.GetString(310002);
                break;
            case (int)ChatMessageManager.ChannelType.UNIONALLY:
                name = ManualLangCommon.GetString(310015);
                break;
            case (int)ChatMessageManager.ChannelType.PRIVATE:
                name = ManualLangCommon.GetString(310000);
                break;
            case (int)ChatMessageManager.ChannelType.TEAM:
                name = ManualLangCommon.GetString(310001);
                break;
            case (int)ChatMessageManager.ChannelType.TRUMPET:
                name = ManualLangCommon.GetString(310005);
                break;
            case (int)ChatMessageManager.ChannelType.WORLD:
                name = ManualLangCommon.GetString(310003);
                break;
            case (int)ChatMessageManager.ChannelType.ANCHOR:
                name = ManualLangCommon.GetString(310010);
                break;
            case (int)ChatMessageManager.ChannelType.INVITE:
                name = ManualLangCommon.GetString(310009);
                break;
            default:
                name = ManualLangCommon.GetString(310009);
                break;
        }

        return name;
    }

    public string GetChannelShortName(int channel)
    {
        string name = string.Empty;

        switch (channel)
        {
            case (int)ChatMessageManager.ChannelType.BROADCAST:
                name = ManualLangCommon.GetString(310025);
                break;
            case (int)ChatMessageManager.ChannelType.AREA:
                name = ManualLangCommon.GetString(310027);
                break;
            case (int)ChatMessageManager.ChannelType.UNION:
                name = ManualLangCommon.GetString(310023);
                break;
            case (int)ChatMessageManager.ChannelType.UNIONALLY:
                name = ManualLangCommon.GetString(310032);
                break;
            case (int)ChatMessageManager.ChannelType.PRIVATE:
                name = ManualLangCommon.GetString(310021);
                break;
            case (int)ChatMessageManager.ChannelType.TEAM:
                name = ManualLangCommon.GetString(310022);
                break;
            case (int)ChatMessageManager.ChannelType.TRUMPET:
                name = ManualLangCommon.GetString(310026);
                break;
            case (int)ChatMessageManager.ChannelType.WORLD:
                name = ManualLangCommon.GetString(310024);
                break;
            case (int)ChatMessageManager.ChannelType.ANCHOR:
                name = ManualLangCommon.GetString(310031);
                break;
            case (int)ChatMessageManager.ChannelType.INVITE:
                name = ManualLangCommon.GetString(310024);
                break;
            default:
                name = ManualLangCommon.GetString(310030);
                break;
        }
        return name;
    }

    public string GetChannelSpriteBG(int channel)
    {
        switch (channel)
        {
            case (int)ChatMessageManager.ChannelType.TEAM:
            case (int)ChatMessageManager.ChannelType.UNION:
            case (int)ChatMessageManager.ChannelType.WORLD:
            case (int)ChatMessageManager.ChannelType.AREA:
            case (int)ChatMessageManager.ChannelType.BROADCAST:
            case (int)ChatMessageManager.ChannelType.UNIONALLY:
            case (int)ChatMessageManager.ChannelType.SYSTEM:
                return "channelBG" + channel;

            case (int)ChatMessageManager.ChannelType.PRIVATE:
                return "channelBG10";

            default:
                return "channelBG21";
        }
    }

    public string GetVIPColor(int vipLevel)
    {
        if (vipLevel >= 1 && vipLevel <= 3)
        {
            return CommonTools.GetColorByQuality(1);
        }
        else if (vipLevel >= 4 && vipLevel <= 7)
        {
            return CommonTools.GetColorByQuality(2);
        }
        else if (vipLevel >= 7 && vipLevel <= 11)
        {
            return CommonTools.GetColorByQuality(3);
        }
        else if (vipLevel >= 12 && vipLevel <= 13)
        {
            return CommonTools.GetColorByQuality(4);
        }
        else if (vipLevel >= 14 && vipLevel <= 15)
        {
            return CommonTools.GetColorByQuality(5);
        }

        return string.Empty;
    }

    public int GetMessageSize(string pText, int fontSize)
    {
        Vector2 size = new Vector2(0, 0);

        NGUIText.finalSize = fontSize;
        NGUIText.fontSize = fontSize;

        pText = NGUIText.StripSymbols(pText);
        NGUIText.Prepare(pText);

        int faceSize = 40;

        float totalWidth = 0f;

        int prev = 0;

        if (!string.IsNullOrEmpty(pText))
        {
            int max = pText.Length;

            for (int i = 0; i < max; ++i)
            {
                char ch = pText[i];

                if (ch == '#' && max > i + 3)
                {
                    int check0 = pText[i + 1] - '0';
                    int check1 = pText[i + 2] - '0';
                    int check2 = pText[i + 3] - '0';

                    if (check0 >= 0 && check0 <= 9 && check1 >= 0 && check1 <= 9 && check2 >= 0 && check2 <= 9)
                    {

                        totalWidth += faceSize;
                        i += 3;
                        continue;
                    }
                }

                float w = NGUIText.GetGlyphWidth(ch, prev);

                totalWidth += w;
                prev = ch;
            }
        }

        return Mathf.CeilToInt(totalWidth);
    }

    Dictionary<string, ChatContent> mMsgShrinkContent = new Dictionary<string, ChatContent>();

    public void ClearShrinkContentList()
    {
        mMsgShrinkContent.Clear();
    }

    public ChatContent GetMessageContent(C1802_ChatRouteNotifyMessage msg, int width, int fontSize, int spaceY, bool isName = false, bool bShrink = false)
    {
        if (msg.text == false || msg.content == null)
        {
            return null;
        }

        string str = string.Empty;

        if (isName)
        {
            str = GetNameText(msg);
        }

        str += msg.content;

        if (msg.linkItem != null && msg.linkItem.content != null)
        {
            if (msg.linkItem.type == (int)ChatMessageManager.ChannelType.BROADCAST || msg.linkItem.type == (int)ChatMessageManager.ChannelType.TRUMPET)
            {
                str += ("[url=1111]" + msg.linkItem.content + "[/url]");
            }
            else
            {
                str += ("[url=1111][u]" + msg.linkItem.content + "[/u][/url]");
            }
        }

        //压缩
        float rate = 1;
        string shrinkKey = "full|" + width + "|" + fontSize + "|" + spaceY + "|" + str;

        if (bShrink)
        {
            if (mMsgShrinkContent.ContainsKey(shrinkKey))
            {
                return mMsgShrinkContent[shrinkKey];
            }

            int max1 = GetMessageSize(str, fontSize);

            float rateTotal1;

            if (msg.channelType == (int)ChannelType.SYSTEM || msg.channelType == (int)ChannelType.BROADCAST || msg.sender.roleId == -1)
            {
                rateTotal1 = 2.9f;
            }
            else
            {
                rateTotal1 = 2f;
            }

            if (max1 > (width - 30) * rateTotal1)
            {
                rate = ((width - 30) * rateTotal1) / max1;
            }
        }

        //过滤掉emoji表情
        str = Regex.Replace(str,
                           @"(\ud83c[\udf00-\udfff]|\ud83d[\udc00-\ude4f\ude80-\udeff]|[\u2600-\u2B55])+",
                           string.Empty);

        ChatContent cc = new ChatContent();
        int maxBBlength = str.Length;
        NGUIText.finalSize = Mathf.FloorToInt(fontSize * rate);
        NGUIText.fontSize = Mathf.FloorToInt(fontSize * rate);

        string returnstr = string.Empty;
        string retemp = string.Empty;
        int lineNum = 0;
        int dwPos = 0;
        int faceSize = Mathf.FloorToInt(40 * rate);

        for (int index = 0; index < maxBBlength; ++index)
        {
            char c = str[index];

            //带有颜色的特殊符号
            if (c == '[')
            {
                int length = 0;
                bool flag = false;
                bool flag2 = false;
                bool flag3 = false;
                bool flag4 = false;
                bool flag5 = false;
                int num6 = index;

                if (NGUIText.ParseSymbol(str, ref num6, null, false, ref length, ref flag, ref flag2, ref flag3, ref flag4, ref flag5))
                {
                    retemp += str.Substring(index, num6 - index);
                    str = str.Remove(index, num6 - index - 1);

                    maxBBlength = str.Length;

                    continue;
                }
            }

            if (msg.channelType != (int)ChannelType.SYSTEM && msg.channelType != (int)ChannelType.BROADCAST && msg.sender.roleId != -1 && c == '#' && maxBBlength > index + 3)
            {
                int check0 = str[index + 1] - '0';
                int check1 = str[index + 2] - '0';
                int check2 = str[index + 3] - '0';

                if (check0 >= 0 && check0 <= 9 && check1 >= 0 && check1 <= 9 && check2 >= 0 && check2 <= 9)
                {
                    if (cc.mFaces == null)
                    {
                        cc.mFaces = new List<ChatFace>();
                    }

                    ChatFace face = new ChatFace();
                    face.mSize = faceSize;
                    face.mID = check0 * 100 + check1 * 10 + check2;

                    if (dwPos + faceSize < width)
                    {
                        face.mPos.x = dwPos + faceSize / 2;
                        retemp += InsertSpaceForWidth(faceSize);
                        dwPos = GetMessageSize(retemp, NGUIText.finalSize);
                    }
                    else
                    {
                        face.mPos.x = faceSize / 2;
                        retemp += InsertSpaceForWidth(width - dwPos);
                        returnstr += retemp;
                        lineNum++;
                        returnstr += "\n";
                        retemp = string.Empty;
                        retemp += InsertSpaceForWidth(faceSize);
                        dwPos = GetMessageSize(retemp, NGUIText.finalSize);
                    }


                    face.mPos.y = -(NGUIText.fontSize + spaceY) * lineNum;

                    cc.mFaces.Add(face);

                    index += 3;
                    continue;
                }
            }

            NGUIText.Prepare(c.ToString());

            if (dwPos + (int)NGUIText.GetGlyphWidth(c, 0) > width)
            {
                returnstr += retemp;
                lineNum++;
                returnstr += "\n";
                retemp = c.ToString();
                dwPos = GetMessageSize(retemp, NGUIText.finalSize);
            }
            else
            {
                retemp += c;
                dwPos = GetMessageSize(retemp, NGUIText.finalSize);
            }
        }

        if (lineNum == 0 && bShrink && cc.mFaces != null)
        {
            for (int i = 0; i < cc.mFaces.Count; i++)
            {
                cc.mFaces[i].mPos.y = 0;
            }
        }

        returnstr += retemp;
        cc.mText = returnstr;
        cc.fontSize = Mathf.FloorToInt(fontSize * rate);

        if (bShrink && !mMsgShrinkContent.ContainsKey(shrinkKey))
        {
            mMsgShrinkContent.Add(shrinkKey, cc);
        }

        return cc;
    }

    public ChatContent GetMessageShortContent(C1802_ChatRouteNotifyMessage msg, int width, int fontSize, int spaceY, bool isName = false, bool bShrink = false)
    {
        if (msg.text == false || msg.content == null)
        {
            return null;
        }

        string str = string.Empty;

        if (isName)
        {
            str = GetNameText(msg);
        }
        str += msg.content;

        if (msg.linkItem != null && msg.linkItem.content != null)
        {
            if (msg.linkItem.type == (int)ChatMessageManager.ChannelType.BROADCAST || msg.linkItem.type == (int)ChatMessageManager.ChannelType.TRUMPET)
            {
                str += ("[url=1111]" + msg.linkItem.content + "[/url]");
            }
            else
            {
                str += ("[url=1111][u]" + msg.linkItem.content + "[/u][/url]");
            }
        }

        //压缩
        float rate = 1;
        string shrinkKey = "short|" + width + "|" + fontSize + "|" + spaceY + "|" + str;

        if (bShrink)
        {
            if (mMsgShrinkContent.ContainsKey(shrinkKey))
            {
                return mMsgShrinkContent[shrinkKey];
            }

            int max1 = GetMessageSize(str, fontSize);
           
            float rateTotal1;

            if (msg.channelType == (int)ChannelType.SYSTEM || msg.channelType == (int)ChannelType.BROADCAST || msg.sender.roleId == -1)
            {
                rateTotal1 = 2.9f;
            }
            else
            {
                rateTotal1 = 2f;
            }

            if (max1 > (width - 30) * rateTotal1)
            {
                rate = ((width - 30) * rateTotal1) / max1;
            }
        }

        //过滤掉emoji表情
        str = Regex.Replace(str,
                           @"(\ud83c[\udf00-\udfff]|\ud83d[\udc00-\ude4f\ude80-\udeff]|[\u2600-\u2B55])+",
                           string.Empty);

        ChatContent cc = new ChatContent();
        int maxBBlength = str.Length;
        NGUIText.finalSize = Mathf.FloorToInt(fontSize * rate);
        NGUIText.fontSize = Mathf.FloorToInt(fontSize * rate);

        string returnstr = string.Empty;
        string retemp = string.Empty;
        int lineNum = 0;
        int dwPos = 0;
        int faceSize = Mathf.FloorToInt(40 * rate);

        bool needOver = false;

        for (int index = 0; index < maxBBlength; ++index)
        {
            char c = str[index];

            //带有颜色的特殊符号
            if (c == '[')
            {
                int length = 0;
                bool flag = false;
                bool flag2 = false;
                bool flag3 = false;
                bool flag4 = false;
                bool flag5 = false;
                int num6 = index;

                if (NGUIText.ParseSymbol(str, ref num6, null, false, ref length, ref flag, ref flag2, ref flag3, ref flag4, ref flag5))
                {
                    retemp += str.Substring(index, num6 - index);
                    str = str.Remove(index, num6 - index - 1);
                    maxBBlength = str.Length;

                    continue;
                }
            }

            if (msg.channelType != (int)ChannelType.SYSTEM && msg.channelType != (int)ChannelType.BROADCAST && msg.sender.roleId != -1 && c == '#' && maxBBlength > index + 3)
            {
                int check0 = str[index + 1] - '0';
                int check1 = str[index + 2] - '0';
                int check2 = str[index + 3] - '0';

                if (check0 >= 0 && check0 <= 9 && check1 >= 0 && check1 <= 9 && check2 >= 0 && check2 <= 9)
                {
                    if (cc.mFaces == null)
                    {
                        cc.mFaces = new List<ChatFace>();
                    }

                    ChatFace face = new ChatFace();
                    face.mSize = faceSize;
                    face.mID = check0 * 100 + check1 * 10 + check2;

                    if (dwPos + faceSize < width)
                    {
                        face.mPos.x = dwPos + faceSize / 2;
                        retemp += InsertSpaceForWidth(faceSize);
                        dwPos = GetMessageSize(retemp, NGUIText.finalSize);
                    }
                    else
                    {
                        needOver = true;
                        break;
                    }

                    face.mPos.y = -(NGUIText.fontSize + spaceY) * lineNum;

                    cc.mFaces.Add(face);

                    index += 3;
                    continue;
                }
            }

            NGUIText.Prepare(c.ToString());

            if (dwPos + (int)NGUIText.GetGlyphWidth(c, 0) > width)
            {
                needOver = true;
                break;
            }
            else
            {
                retemp += c;
                dwPos = GetMessageSize(retemp, NGUIText.finalSize);
            }
        }

        if (lineNum == 0 && bShrink && cc.mFaces != null)
        {
            for (int i = 0; i < cc.mFaces.Count; i++)
            {
                cc.mFaces[i].mPos.y = 0;
            }
        }

        returnstr += retemp;

        if (needOver)
        {
            returnstr += "...";
        }

        cc.mText = returnstr;
        cc.fontSize = Mathf.FloorToInt(fontSize * rate);

        if (bShrink && !mMsgShrinkContent.ContainsKey(shrinkKey))
        {
            mMsgShrinkContent.Add(shrinkKey, cc);
        }

        return cc;
    }
      
    public string GetNameText(C1802_ChatRouteNotifyMessage msg)
    {
        if (msg == null || msg.sender == null || msg.sender.roleId < 0)
        {
            return string.Empty;
        }

        GameRolePlayer player = RoleCharacter.GetInstance().RolePlayer;

        if (msg.recver == null)
        {
            if (player.RoleId.Equals(msg.sender.roleId.ToString()))
            {
                return ManualLangCommon.GetString(345);
            }
            else
            {
                return string.Format(ManualLangCommon.GetString(346), msg.sender.roleName);
            }

        }
        else
        {
            if (player.RoleId.Equals(msg.sender.roleId.ToString()))
            {
                return string.Format(ManualLangCommon.GetString(344), msg.recver.roleName);
            }
            else
            {
                return string.Format(ManualLangCommon.GetString(347), msg.sender.roleName);
            }
        }
    }

    private string InsertSpaceForWidth(int width)
    {
        string space = string.Empty;

        int num = width / 5 + 1;

        for (int i = 0; i < num; i++)
        {
            space += " ";
        }

        return space;
    }

    public void adjustSpriteSize(UISprite sprite, int width, int height)
    {
        if (sprite == null)
        {
            return;
        }

        int widthDelta = (sprite.width - width) / 2;
        int heigthDelta = (sprite.height - height) / 2;

        bool right = sprite.transform.rotation.y == 1f;

        if (right)
        {
            sprite.transform.localPosition = new Vector3(sprite.transform.localPosition.x + widthDelta, sprite.transform.localPosition.y + heigthDelta, sprite.transform.localPosition.z);
        }
        else
        {
            sprite.transform.localPosition = new Vector3(sprite.transform.localPosition.x - widthDelta, sprite.transform.localPosition.y + heigthDelta, sprite.transform.localPosition.z);
        }

        sprite.width = width;
        sprite.height = height;

        sprite.ResizeCollider();
    }

    public void adjustLabelSize(UILabel label, int width, int height)
    {
        if (label == null)
        {
            return;
        }

        label.transform.localPosition = new Vector3(label.transform.localPosition.x, label.transform.localPosition.y, label.transform.localPosition.z);

        label.width = width;
        label.height = height;
    }

    public void SendLanguageInCheck(C1801_ChatSendReqMessage pReq)
    {
        C1801_ChatSendReqMessage req = pReq;

        pReq.content = System.Text.RegularExpressions.Regex.Replace(pReq.content, @"(\[[A-Fa-f0-9]{6,8}\])", string.Empty);

        if (GameLangDataForm.sTranslateEanble && req.text && !string.IsNullOrEmpty(req.content))
        {
            GoogleTranslationHelper.Check(req.content, (string res) =>
            {
                req.language = res;

                Notification msg = GameServerHelper.GetInstance().GetMessage(1801);
                msg.SetData<C1801_ChatSendReqMessage>(req);
                GameServerHelper.GetInstance().SendMessage(msg);
            });
        }
        else
        {
            req.language = string.Empty;

            Notification msg = GameServerHelper.GetInstance().GetMessage(1801);
            msg.SetData<C1801_ChatSendReqMessage>(req);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
    }


    public event SteinSimpleDele OnRedPointRoleInvoke;

    public HashSet<int> mRedPointRoleList = new HashSet<int>();

    public void AddRedPoint(int roleID)
    {
        if (!mRedPointRoleList.Contains(roleID))
        {
            mRedPointRoleList.Add(roleID);

            if (OnRedPointRoleInvoke != null)
            {
                OnRedPointRoleInvoke();
            }
        }

        if (mRedPointRoleList.Count > 0)
        {
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(95, true);
        }

    }

    public void RemovePoint(int roleID)
    {
        if (mRedPointRoleList.Contains(roleID))
        {
            mRedPointRoleList.Remove(roleID);

            if (OnRedPointRoleInvoke != null)
            {
                OnRedPointRoleInvoke();
            }
        }

        if (mRedPointRoleList.Count == 0)
        {
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(95, false);
        }

    }

}
