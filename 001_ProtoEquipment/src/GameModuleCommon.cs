/*
 * Opens a module's UI by id, with special handling for modules 14 and 24. Module 24 with UI index
 * 4 reads openParam as an activity id and sends a 469 activity info request instead of opening a
 * screen. Any module id not listed opens its UI through SteinModuleManager with a null parameter.
 */
using System;
using Albenor.Commons.Network;
using UnityEngine;


public class GameModuleCommon
{

    public static void OpenUI(int moduleId,int uiIndex,string openParam)
    {
        switch(moduleId)
        {
            case 14:
                 if(string.IsNullOrEmpty(openParam))  { return ; }
                 string[] param1 = openParam .Split ('_') ;
                 if(param1 ==null)         { return ; }
                 break;
            case 24:
                if(string.IsNullOrEmpty(openParam))  { return ; }
                 if(uiIndex == 4)
                 {
                     // int.Parse throws FormatException when openParam is not a whole number.
                     SendActiveMsg( int.Parse(openParam));
                 }              
                 break;
            default:
                SteinModuleManager.GetInstance().OpenUI(moduleId, uiIndex, null);
                break;
        }
    }

    private static void SendActiveMsg(int activityID)
    {
        ProtoActivity.C0469_ActivityInfoReqMessage reqData = new ProtoActivity.C0469_ActivityInfoReqMessage();
        reqData.activityId = activityID;
        var req = GameServerHelper.GetInstance().GetMessage(469);
        req.SetData(reqData);
        GameServerHelper.GetInstance().SendMessage(req);
    }
}
