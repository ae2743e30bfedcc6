/*
 * Holds the elixir panel data in a lazily created singleton and keeps it in step with server
 * replies. SetData replaces the whole ElixirDataItem, while UpdateUseResp edits that object in
 * place, so a panel that reads data afterwards sees the new battle score, canStage and attribute
 * value. OpenDanYao only sends the panel request.
 */
using UnityEngine;
using ProtoElixir;
using Albenor.Commons.Network;

public class DanYaoManager 
{
    private static DanYaoManager mInstance;
    public ElixirDataItem data;

    public static DanYaoManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new DanYaoManager();
        }
        return mInstance;
    }

    public void SetData(ElixirDataItem item)
    {
        data = item;
        // Removing before adding keeps repeated SetData calls from stacking subscriptions.
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= mInstance.ItemNumChangeEvt;
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += mInstance.ItemNumChangeEvt;
        RedPoint();
    }
    public void UpdateUseResp(C0841_ElixirUseGoodsRespMessage resp)
    {
        data.battleScore = resp.battleScore;
        data.canStage = resp.canStage;
        // Only attributes whose type matches the reply's single attribute change; if none match,
        // only score and canStage are updated.
        for (int i=0;i< data.attirItem.Count; i++)
        {
            if(resp.attriTypeValueItem.attriType == data.attirItem[i].attriTypeValueItem.attriType)
            {
                data.attirItem[i].attriTypeValueItem.attriValue = resp.attriTypeValueItem.attriValue;
            }
        }
        RedPoint();
    }
    public void OpenDanYao()
    {
        C0843_ElixirPanelReqMessage elixirPanelReqMessage = new C0843_ElixirPanelReqMessage();
        Notification msgBase = GameServerHelper.GetInstance().GetMessage(843);
        msgBase.SetData(elixirPanelReqMessage);
        GameServerHelper.GetInstance().SendMessage(msgBase);
    }
    public void RedPoint()
    {

    }
    void ItemNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
    {
        // Item changes count only while function 26 reports Open, and events without a cell or
        // cell data are dropped.
        if (FunctionDataManager.GetInstance().GetFunState(26) != EnumFunctionState.Open)
        {
            return;
        }
        if (cell == null || cell.data == null)
        {
            return;
        }
        RedPoint();
    }
}
