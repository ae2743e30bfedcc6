/*
 * Fills a row of ready-made token slots from a list of token types supplied by the caller, and
 * keeps their counts current. Init assigns tokens to the children of this object from the last
 * child backwards, sets each slot's icon, count and click action, hides the unused children and
 * records each token's slot in mTokenObjs. While the component is enabled, MoneyChangeHandle uses
 * that map to rewrite the count of a shown token. Clicking a slot sends one of three server
 * requests, chosen by token type.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ProtoAlchemy;
using ProtoCharge;
using ProtoProceed;

public class CommonTokenHelper : MonoBehaviour {
    /// <summary>
    /// Maps each token type to its slot; it is rebuilt on every Init, so only tokens from the
    /// latest call get live updates.
    /// </summary>
    Dictionary<int,Transform> mTokenObjs = new Dictionary<int,Transform>();
    public void Init(List<int> tokens) {
        // When SDKConnecterRoot.sChecking is set, the first Silver entry is removed from the
        // caller's own list; because of the break, a second Silver entry would stay.
        if (SDKConnecterRoot.sChecking)
        {
            for (int i = 0; i < tokens.Count; i++)
            {
                if (tokens[i] == TokenTypeEnum.Silver)
                {
                    tokens.RemoveAt(i);
                    break;
                }
            }
        }

        int tokenCount = 0;
        mTokenObjs.Clear();
        int childCount = this.gameObject.transform.childCount;
        // Walking children from last to first gives the first token to the last child: with three
        // children and tokens [A, B], child 2 shows A, child 1 shows B and child 0 is hidden. A
        // token that appears twice in the list makes Dictionary.Add throw.
        for(int i = childCount - 1;i >= 0;i--) {
            Transform child = this.gameObject.transform.GetChild(i);
            if(tokenCount < tokens.Count) {
                child.gameObject.SetActive(true);
                mTokenObjs.Add(tokens[tokenCount],child);
            } else {
                child.gameObject.SetActive(false);
                continue;
            }
            // Each used slot must have children named count and icon, and a BoxCollider somewhere
            // below it, which may be inactive.
            Transform count = child.Find("count");
            UILabel countLbl = count.GetComponent<UILabel>();
            BoxCollider box = child.GetComponentInChildren<BoxCollider>(true);
            Transform iconSpt = child.Find("icon");
            UISprite icon = iconSpt.GetComponent<UISprite>();

            // curTocken is declared inside the loop, so each click delegate captures the token of
            // its own slot.
            int curTocken = tokens[tokenCount];
            icon.spriteName = CommonTools.GetTokenTypeSmallIcon(curTocken);
            Color labelColor = ColorUtils.GetColor(255, 255, 255, 255);
            countLbl.color = labelColor;
            countLbl.text = MoneyManager.getInstance().GetMoneyValueByType(curTocken).ToString();
            box.gameObject.SetActive(true);

            // Assigning onClick with = replaces any handler from an earlier Init, so repeated
            // calls do not stack requests. Gold sends message 2801, Coin sends 1730 with
            // obtainTokenType 5, and every other token sends 1020 with its own type.
            UIEventListener.Get(box.gameObject).onClick = delegate (GameObject o) {
                if (curTocken == TokenTypeEnum.Gold)
                {
                    C2801_ChargeMoneyListReqMessage req = new C2801_ChargeMoneyListReqMessage();
                    Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(2801);
                    note.SetData<C2801_ChargeMoneyListReqMessage>(req);
                    GameServerHelper.GetInstance().SendMessage(note);
                }
                else if (curTocken == TokenTypeEnum.Coin)
                {
                    C1730_AlchemyPanelReqMessage req = new C1730_AlchemyPanelReqMessage();
                    req.obtainTokenType = 5;
                    Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(1730);
                    note.SetData<C1730_AlchemyPanelReqMessage>(req);
                    GameServerHelper.GetInstance().SendMessage(note);
                }
                else
                {
                    C1020_ProceedReqMessage req = new C1020_ProceedReqMessage();
                    req.tokenId = curTocken;
                    Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(1020);
                    note.SetData<C1020_ProceedReqMessage>(req);
                    GameServerHelper.GetInstance().SendMessage(note);
                }
            };
            tokenCount++;
        }
    }

    void OnEnable() {
        MoneyManager.getInstance().AddMoneyValueChangeEvent(MoneyChangeHandle);   
    }

    void OnDisable() {
        MoneyManager.getInstance().RemoveMoneyValueChangeEvent(MoneyChangeHandle);
    }

    /// <summary>
    /// Only tokens placed by the most recent Init are updated; any other type is ignored.
    /// </summary>
    void MoneyChangeHandle(int type, int moneyNum) {
        if(mTokenObjs.ContainsKey(type)) {
            Transform count = mTokenObjs[type].Find("count");
            var test = count.GetComponent<UILabel>();
            test.text = moneyNum.ToString();
        }
    }
}
