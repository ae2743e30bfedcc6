/*
 * Holds client-side reward state in one shared instance that is created on first use. It keeps
 * three things: the reward-function message pushed by the server, the sidebar entries built from
 * it, and a set of ids that carry a red point. InitAwardData must run before AwardTypeDivide,
 * because AwardTypeDivide walks the stored item list and keeps only entries whose openLevel the
 * player's current level reaches. Each request method fills a protocol message, wraps it in the
 * Notification fetched for its message number and sends it through GameServerHelper. AddRedPoint
 * and RemovePoint update the id set and raise OnRedPointRoleInvoke only when membership actually
 * changes, so listening rows can refresh themselves.
 */
using System.Collections.Generic;
using ProtoReward;
using ProtoOffline;
using Albenor.Commons.Network;
using ProtoRevovery;

public class AwardDataManager
{
    /// <summary>
    /// Raised only when an id is actually added to or removed from mRedPointList; subscribers read
    /// the set themselves to decide what to show.
    /// </summary>
    public event SteinSimpleDele OnRedPointRoleInvoke;

    /// <summary>
    /// Cast to int as the type field of the offline-experience request, so Common sends 0 and
    /// Double sends 1.
    /// </summary>
    public enum EnumOffLineExpGet
    {
        Common,
        Double,
    }

    /// <summary>
    /// Cast to int as recoveryType in both retrieve requests, so SINGLE_NORMAL is 0 through
    /// TOTAL_PERFECT at 3; reordering members changes what is sent.
    /// </summary>
    public enum EnumRetrieveType
    {
        SINGLE_NORMAL,
        TOTAL_NORMAL,
        SINGLE_PERFECT,
        TOTAL_PERFECT,
    }
    static AwardDataManager mInstance;
    /// <summary>
    /// Last full reward-function message; AwardUI reads it in OnStart.
    /// </summary>
    public C1010_RewardFunctionNotifyMessage RewardServerData;
    //初始化数据

    List<RewardDataItem>  initSyncData;


    /// <summary>
    /// Cleared and refilled by AwardTypeDivide; AwardUI hands it to its table as the sidebar rows.
    /// </summary>
    public List<AwardToggleItemVo> functionList = new List<AwardToggleItemVo>();
    public List<RewardAchievePanelItem> acList = new List<RewardAchievePanelItem>();

    /// <summary>
    /// Id of the last panel requested through ReAward; it starts at 1 before any request.
    /// </summary>
    public int mID = 1;
    public string mSuffix;

    /// <summary>
    /// Ids with pending rewards; being a HashSet, adding an id twice keeps one entry.
    /// </summary>
    public HashSet<int> mRedPointList = new HashSet<int>();
    

    public AwardDataManager()
    {
       

    }

    /// <summary>
    /// Creates the shared instance on the first call and returns the same one afterwards.
    /// </summary>
    public static AwardDataManager GetInstance()
    {
        if (null == mInstance)
        {
            mInstance = new AwardDataManager();
        }

        return  mInstance;
    }
   


    /// <summary>
    /// Stores the message and its item list without filtering; AwardTypeDivide must be called
    /// afterwards to rebuild functionList.
    /// </summary>
    public void InitAwardData(C1010_RewardFunctionNotifyMessage msg)
    {
        RewardServerData=msg;
        initSyncData= msg.items;
    }

    /// <summary>
    /// Rebuilds functionList in server order from the stored items, so InitAwardData must already
    /// have supplied initSyncData.
    /// </summary>
    public void AwardTypeDivide()//分发奖励类型
    {
        functionList.Clear(); 
        for (int i = 0; i < initSyncData.Count; i++)
        {
            GetInstance().SetDefineAward(initSyncData[i]);
        }
       
    }


    /// <summary>
    /// Adds an entry only if the player's level is at least openLevel; for example, level 20 with
    /// openLevel 25 leaves the item out. UI_Type and UI_Ids both take ids, so a lookup by either
    /// field finds the same entry.
    /// </summary>
    void SetDefineAward(RewardDataItem fun)
    {

        int id = fun.ids;
        if (RoleCharacter.GetInstance().RolePlayer.Level >= fun.openLevel)
        {
            AwardToggleItemVo vo = new AwardToggleItemVo();
            vo.Name = fun.name;
            vo.UI_Type = id;
            vo.UI_Ids = fun.ids;
            functionList.Add(vo);

        }
    }





    /// <summary>
    /// Closes each award sub-panel that is open, checking one panel at a time, and leaves the main
    /// award window alone; OpenAwardUI calls it before opening another tab so only the new
    /// sub-panel stays up.
    /// </summary>
    public void SetCloseUI()
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Upgrade))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Upgrade, null);
        }

        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Exchang))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Exchang);

        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Online))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Online);

        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Achieve))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Achieve);

        }

        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Offline))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Offline);

        }

        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Retrieve))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_Retrieve);

        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_SignIn))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_SignIn);

        }
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_GetMoney))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAward.MODULE_ID, XBModuleDefine.DefineAward.UI_GetMoney);

        }


    }


    /// <summary>
    /// Following the state codes below, returns the localized string for states 0 and 2, and an
    /// empty string for 1 or any other value.
    /// </summary>
    public string SetAwardState(int type)
    {
        /// 状态( 0:不可领取；1:可领取; 2:已领取)
       
        string um = string.Empty;
        if (type == 0 || type == 2)
        {
            um = ManualLangCommon.GetString(58109);

        }

        return um;


    }
    /// <summary>
    /// Returns false for states 0 and 1 and true for anything else, for example 2.
    /// </summary>
    public bool SetIsEnable(int type)
    {
        if (type == 0 || type == 1)
        {
            return false;

        }
        return true;
    }
    /// <summary>
    /// Online variant: only state 1 returns false.
    /// </summary>
    public bool SetOnlineIsEnable(int type)
    {
        if (type == 1)
        {
            return false;

        }
        return true;
    }
    /// <summary>
    /// Dims states 0 and 1 to 0.3 alpha; every other value, such as 2, stays fully opaque.
    /// </summary>
    public float SetAlpha(int type)
    {
        if (type==0 || type==1)
        {
            return 0.3f;

        }
        return 1f;


    }

    /// <summary>
    /// Online variant: only state 1 is dimmed to 0.3.
    /// </summary>
    public float SetOnlineAlpha(int type)
    {
      
        if (type == 1)
        {
            return 0.3f;

        }
        return 1f;


    }
    /// <summary>
    /// Sends message 1011 with a function id and a key; ExchangUI passes 4 with the typed code.
    /// C1011_RewardRespMessage is the reply type that AwardModule.UpdateRewardState reads.
    /// </summary>
    public void Award(int id,string key)
    {
        C1011_RewardReqMessage msg=new C1011_RewardReqMessage();

        msg.functionId = id;
        msg.key = key;
        
        Notification notification = GameServerHelper.GetInstance().GetMessage(1011);
        notification.SetData<C1011_RewardReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
        
    }



    /// <summary>
    /// Records the requested id in mID before sending message 1012, which asks for that panel's
    /// data.
    /// </summary>
    public void ReAward(int reqIndex)
    {
        mID = reqIndex;

        C1012_RewardPanelReqMessage reMsg = new C1012_RewardPanelReqMessage();

        reMsg.id = reqIndex;
        Notification notification1 = GameServerHelper.GetInstance().GetMessage(1012);
        notification1.SetData<C1012_RewardPanelReqMessage>(reMsg);
        GameServerHelper.GetInstance().SendMessage(notification1);


        
    }




    /// <summary>
    /// Sends message 981 with the enum value as its type field.
    /// </summary>
    public void OffLineGetExp(EnumOffLineExpGet get)
    {
        C0981_OfflineExpReceiveReqMessage msg = new C0981_OfflineExpReceiveReqMessage();
        msg.type = (int)get;

        Notification notification = GameServerHelper.GetInstance().GetMessage(981);
        notification.SetData<C0981_OfflineExpReceiveReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }



    /// <summary>
    /// Message 984 recovers one entry, chosen by recoveryId.
    /// </summary>
    public void SendRetrieve(int recoveryId,EnumRetrieveType _type)
    {




        C0984_RecoveryReqMessage msg=new C0984_RecoveryReqMessage();
        msg.recoveryId = recoveryId;
        msg.recoveryType = (int) _type;


        Notification notification = GameServerHelper.GetInstance().GetMessage(984);
        notification.SetData<C0984_RecoveryReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);


    }

    /// <summary>
    /// Message 985 carries only the recovery type, with no entry id.
    /// </summary>
    public void SendOneKeyRetrieve(EnumRetrieveType _type)
    {

        C0985_RecoveryAllReqMessage msg = new C0985_RecoveryAllReqMessage();
        msg.recoveryType = (int)_type;


        Notification notification = GameServerHelper.GetInstance().GetMessage(985);
        notification.SetData<C0985_RecoveryAllReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }



    /// <summary>
    /// Adds the id and notifies listeners only if it is new. The red point 90 is then switched on
    /// whenever the set is non-empty, which after an add is true on every call.
    /// </summary>
    public void AddRedPoint(int roleID)
    {
        if (!mRedPointList.Contains(roleID))
        {
            mRedPointList.Add(roleID);
            if (null != OnRedPointRoleInvoke)
            {
                OnRedPointRoleInvoke();
            }
        }

        if (mRedPointList.Count > 0)
        {
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(90, true);
        }
      
    }




    /// <summary>
    /// Mirror of AddRedPoint: removing an absent id raises no event, but an empty set still
    /// switches red point 90 off on every call.
    /// </summary>
    public void RemovePoint(int roleID)
    {
        if (mRedPointList.Contains(roleID))
        {
            mRedPointList.Remove(roleID);

            if (null != OnRedPointRoleInvoke)
            {
                OnRedPointRoleInvoke();
            }
        }

        if (mRedPointList.Count == 0)
        {
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(90, false);
        }




    }
}
