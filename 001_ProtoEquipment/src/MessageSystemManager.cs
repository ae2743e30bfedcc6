/*
 * Singleton holding the pending system messages. AddDataToMessageList filters, deduplicates and
 * caps incoming entries, then tells the message module to update its UI. For team-related types it
 * also asks an open team UI to show its apply prompt. The remove methods drop entries by
 * reference. GetTypeText turns a type into the colour-tagged line shown on each row.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class MessageSystemManager   {

    /// <summary>
    /// The type of a message-system entry (the bubble item's type from the server). Each type
    /// shows the language string 4700NN of its number where it has one; 3 carries a team item,
    /// and 11 raises the team alert.
    /// </summary>
    public enum SystemMessageType
    {
        CancelTeamInvite = 1,
        ApplyAddFriend = 2,
        BubbleTeamInvite = 3,
        ApplyAddNionl = 4,
        CancelUnionInvite = 5,
        FastTeamSucessApply = 6,
        FastTeamSucessInvite = 7,
        AnonymityExpedition = 8,
        GetRewardToGift = 9,
        AddFriendById = 10,
        TeamApply = 11,
    }

    /// <summary>
    /// Created lazily by GetInstance; the private constructor keeps it the only instance.
    /// </summary>
    private static MessageSystemManager instance;

    public List<MessageSystemDataBase> MessageList = new List<MessageSystemDataBase>();
    /// <summary>
    /// With the &lt;= check in AddDataToMessageList, adding is allowed while the list holds up to
    /// 99 entries, so it can reach 100. At 100, new entries are dropped without notice.
    /// </summary>
    public int mMaxMessageNum = 99;

    /// <summary>
    /// Set by the main UI's toggle.
    /// </summary>
    public bool mBlockUnion;
    private MessageSystemManager() { }

    public static MessageSystemManager GetInstance()
    {
        if (instance == null)
        {
            instance = new MessageSystemManager();
        }
        return instance;
    }

    public bool HaveMailMessageYet()
    {
        for (int i = 0; i < MessageList.Count; i++)
        {
            if (MessageList[i].IsMailMessage)
                return true; 
        }
        return false;
    }

    /// <summary>
    /// Returns a new list, so removing from it leaves MessageList unchanged, though the entry
    /// objects are shared.
    /// </summary>
    public List<MessageSystemDataBase> GetAllMessageList()
    {
        List<MessageSystemDataBase> allMeaasgeList = new List<MessageSystemDataBase>();
        allMeaasgeList.AddRange(MessageList);

        return allMeaasgeList;
    }
    public List<MessageSystemDataBase> GetTeamInviteMessageList()
    {
        // Types 11 (TeamApply) and 3 (BubbleTeamInvite).
        return MessageList.FindAll(o => o.type == (int)SystemMessageType.TeamApply || o.type == (int)SystemMessageType.BubbleTeamInvite);
    }

    public void AddDataToMessageList(MessageSystemDataBase data)
    {
        if (data == null)
            return;

        // While mBlockUnion is set, types 1, 4 and 9 are discarded before any other check.
        if (mBlockUnion && (data.type == (int)SystemMessageType.CancelTeamInvite
            || data.type == (int)SystemMessageType.ApplyAddNionl
            || data.type == (int)SystemMessageType.GetRewardToGift))
            return;

        if (MessageList.Count <= mMaxMessageNum)
        {
            for (int i = 0; i < MessageList.Count; i++)
            {
                // A duplicate has the same key and the same type; the existing entry is kept and
                // the new one is dropped with no UI call. Example: key 5 type 2 after key 5 type 2
                // is dropped, while key 5 type 3 is added.
                if (MessageList[i].key == data.key && MessageList[i].type == data.type)
                    return;
            }
            MessageList.Add(data);

            // The whole list is passed, but ProcessCustomCommand ignores param and reads
            // MessageList itself.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineMessageSystem.MODULE_ID, (int)MessageSystemModule.OpType.ChangeMessageNumber, MessageList);

            if (data.type == (int)SystemMessageType.TeamApply || data.type == (int)SystemMessageType.BubbleTeamInvite)
            {
                // ShowTeamApply is called only when the team main UI is open.
                TeamUI mainUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineTeam.MODULE_ID, XBModuleDefine.DefineTeam.UI_MAIN) as TeamUI;
                if (mainUI != null)
                {
                    mainUI.ShowTeamApply();
                }
            }
        } 
    }

    public void RemoveDataFromMessageList(MessageSystemDataBase data)
    {
        for (int i = 0; i < MessageList.Count; i++)
        {
            // Compares references, so an object with equal content that is a different instance is
            // not removed.
            if (MessageList[i] == data)//引用类型相同去除
            {
                MessageList.Remove(data); 
                break;
            }
        }
    }

    /// <summary>
    /// Removes each element of pList by reference; elements not in MessageList are skipped.
    /// </summary>
    public void RemoveAllMessageList(List<MessageSystemDataBase> pList)
    {
        for (int i = 0; i < pList.Count; i++ )
        {
            RemoveDataFromMessageList(pList[i]);
        }
    }

    public void RemoveMailMessage()
    { 
        
    }


    public string GetTypeText(int Type,ProtoBubble.BubbleRoleItem pRoleItem)
    {
        string ShowText = string.Empty;
        // Types without a case, and unknown numbers, give an empty string. Types 3 and 11 share
        // string 470003. The [rrggbb]…[-] pairs are NGUI colour tags around the text.
        switch (Type)
        {
            case (int)SystemMessageType.ApplyAddFriend:
                ShowText = ManualLangCommon.GetString(470002);
                break;
            case (int)SystemMessageType.CancelTeamInvite:
                ShowText = "[ffe451]" + ManualLangCommon.GetString(470001) + "[-]";//请你
                break;
            case (int)SystemMessageType.TeamApply:
                ShowText = "[47daff]" + ManualLangCommon.GetString(470003) + "[-]";
                break;
            case (int)SystemMessageType.BubbleTeamInvite:
                ShowText = "[47daff]" + ManualLangCommon.GetString(470003) + "[-]";
                break;
            case (int)SystemMessageType.ApplyAddNionl:
                // When the role item carries a guild name, it is appended inside a second colour
                // tag.
                if (pRoleItem != null && !string.IsNullOrEmpty(pRoleItem.guildName))
                {
                    ShowText = "[ffe451]" + ManualLangCommon.GetString(470004) + "[-][ff0000]" + pRoleItem.guildName + "[-]";//请求加入军团
                }
                else
                {
                    ShowText = "[ffe451]" + ManualLangCommon.GetString(470004) + "[-]";//请求加入军团
                }
                break;
            case (int)SystemMessageType.CancelUnionInvite:
                ShowText = "[ffe451]" + ManualLangCommon.GetString(470005) + "[-]";//邀请你加入军团
                break;
            case (int)SystemMessageType.FastTeamSucessApply:
                ShowText = "[ffe451]" + ManualLangCommon.GetString(26934) + "[-]";
                break;
            case (int)SystemMessageType.FastTeamSucessInvite:
                ShowText = "[ffe451]" + ManualLangCommon.GetString(26933) + "[-]";
                break;
            case (int)SystemMessageType.AnonymityExpedition:
                ShowText = "[ffe451]" + ManualLangCommon.GetString(9053) + "[-]";
                break;
            case (int)SystemMessageType.GetRewardToGift:
                ShowText = "[ffe451]" + ManualLangCommon.GetString(470009) + "[-]";
                break;
            case (int)SystemMessageType.AddFriendById:
                ShowText = ManualLangCommon.GetString(470010);
                break;
            default:
              break;


        }

        return ShowText;
    }
}
