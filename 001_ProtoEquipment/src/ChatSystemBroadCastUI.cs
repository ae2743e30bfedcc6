/*
 * Shows queued broadcast chat messages as floating banners. Each pass takes the oldest message
 * from ChatMessageManager's broadcast list, puts it on a free banner, tweens the banner upward and
 * fades it out, then schedules the next pass after 5 seconds. OnEnable starts the loop and
 * OnDisable stops it. When the queue is empty and no banner is still visible, the UI closes
 * itself.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Albenor.Commons.Network;

using ProtoBuf;
using ProtoChat;
using ProtoGoods;
using ProtoCommon;
using ProtoTeam;
using ProtoTeamBattle;
using UnityEngine;

public class ChatSystemBroadCastUI : ASteinUIBase {
    List<GameObject> mBroadItems = new List<GameObject>();       //系統通知滾動條集合

    public override void OnStart(object param = null) {
    }

    protected override void ManualAssembleUI() {
        base.ManualAssembleUI();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);

        // Every COMMON-type widget becomes a banner slot, and its position in the list sets how
        // high it rises.
        switch (widget.Type) {
            case SteinUIWidgetType.COMMON:
                mBroadItems.Add(widget.widgetGo);
                break;
        }
    }

    public override void OnOpenBegin() {
    }

    public override void OnOpenComplete() {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null) {
    }

    void OnEnable() {
        UpdateBroadCastContent();
    }

    void OnDisable() {
        StopAllCoroutines();
    }

    public void UpdateBroadCastContent() {
        // With an empty queue, the UI closes if every banner is hidden or faded below 0.05 alpha;
        // otherwise it checks again in 5 seconds.
        if (ChatMessageManager.GetInstance().GetBroadcast().Count <= 0) {
            bool flag = true;
            for(int i = 0; i < mBroadItems.Count; i++) {
                if(mBroadItems[i].activeSelf && mBroadItems[i].GetComponent<UIWidget>().alpha > 0.05f) {
                    flag = false;
                    break;
                }
            }
            if (flag) {
                SelfClose();
            } else {
                StartCoroutine("ShowNextBroadCast");
            }            
            return;
        }
        // If every banner is busy, the message stays queued for the next pass.
        GameObject broadcast = GetBroadItem();
        if (broadcast != null) {
            C1802_ChatRouteNotifyMessage msg = ChatMessageManager.GetInstance().GetBroadcast()[0];
            ChatMessageManager.GetInstance().GetBroadcast().RemoveAt(0);
            RefreshItem(broadcast, msg);
        }
        StartCoroutine("ShowNextBroadCast");
    }

    GameObject GetBroadItem() {
        for(int i = 0; i < mBroadItems.Count; i ++) {
            GameObject obj = mBroadItems[i];
            if(!obj.activeSelf || obj.GetComponent<UIWidget>().alpha < 0.05f) {
                obj.SetActive(true);
                obj.GetComponent<UIWidget>().alpha = 1f;
                obj.transform.localPosition = Vector3.up * 110f;
                // Slot i rises from y 110 to 190 + 50·i over 0.7 s (slot 2 ends at 290). It then
                // fades to 0.01 after a 3.5 s delay, which marks it free again.
                Vector3 target = Vector3.up * (190 + i * 50);
                TweenPosition.Begin(obj, 0.7f, target);
                TweenAlpha alpha = TweenAlpha.Begin(obj, 1, 0.01f);
                alpha.delay = 3.5f;
                return obj;
            }
        }
        return null;
    }
    void RefreshItem(GameObject pObj, C1802_ChatRouteNotifyMessage pMsg) {
        UILabel mLabel = pObj.transform.Find("Contant").GetComponent<UILabel>();
        UISprite mBg = pObj.transform.Find("Bg").GetComponent<UISprite>();
        mLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        mLabel.width = 1260;
        // Channel types 10 and 11 use different format strings filled with the sender name and
        // content; other types keep the label's previous text.
        if (pMsg.channelType == 10) {            
            mLabel.text = string.Format(ManualLangCommon.GetString(1001140), pMsg.sender.roleName, pMsg.content);
        } else if (pMsg.channelType == 11) {
            mLabel.text = string.Format(ManualLangCommon.GetString(1001141), pMsg.sender.roleName, pMsg.content);
        }
        mLabel.UpdateNGUIText();
        float height = NGUIText.CalculatePrintedSize(mLabel.text).y + 5;

        // Text measured taller than 45 is clamped into a label 40 high.
        if (height > 45) {
            mLabel.overflowMethod = UILabel.Overflow.ClampContent;
            mLabel.width = 1260;
            mLabel.height = 40;
        } 
        mBg.alpha = 1f;
    }

    IEnumerator ShowNextBroadCast() {
        yield return new WaitForSeconds(5f);
        UpdateBroadCastContent();
    }

    public override string DefaultLayer {
        get {
            return XBModuleDefine.LAYER_UNDER_MAIN;
        }
    }

    public override string Displayer {
        get {
            return "Main";
        }
    }
}
