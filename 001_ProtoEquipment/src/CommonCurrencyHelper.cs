/*
 * Keeps a bar of currency labels and increase buttons in step with the player's money and battle
 * score. Init must run first: InitUI finds each label and button by name anywhere under this
 * object, colours the labels white, wires the buttons and reorders the direct children along x;
 * InitData then fills every label that was found from MoneyManager and the role's attribute. While
 * the component is enabled, money-change and score-change events rewrite the matching label, and
 * labels missing from the prefab stay null and are skipped everywhere. Each button either sends a
 * request to the game server or, for the longyu entry, shows a hint for three seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ProtoAlchemy;
using ProtoCharge;
using ProtoProceed;

public class CommonCurrencyHelper : MonoBehaviour {
    /// <summary>
    /// Each label field stays null when its named child is absent, and every later use checks for
    /// null, so a prefab may carry any subset of these labels.
    /// </summary>
    private UILabel coinNum;
    private UILabel goldNum;
    private UILabel silverNum;
    private UILabel bindGoldNum;
    private UILabel LongYuCoinNum;
    private UILabel LongYuHint;
    private UILabel UnionCoinNum;
    private UILabel FightNum;
    private UILabel LungCardNum;
    private UILabel qnNum;
    private UILabel vitalityNum;
    /// <summary>
    /// InitUI must come before InitData, because InitData writes only into the labels that InitUI
    /// found.
    /// </summary>
    public void Init() {
        InitUI();
        InitData();
    }

    private void InitUI() {
        // Opaque white is applied to every count label that is found except FightNum, which keeps
        // the colour set in the prefab.
        Color labelColor = ColorUtils.GetColor(255, 255, 255, 255);

        GameObject coin = GetGameObjectInChildren("coin_num_label", null);
        if (coin != null){
            coinNum = coin.GetComponent<UILabel>();
            coinNum.color = labelColor;
        }

        GameObject gold = GetGameObjectInChildren("gold_num_label", null);
        if (gold != null) {
            goldNum = gold.GetComponent<UILabel>();
            goldNum.color = labelColor;
        }

        GameObject diamond = GetGameObjectInChildren("diamond_num_label", null);
        if(diamond != null) {
            bindGoldNum = diamond.GetComponent<UILabel>();
            bindGoldNum.color = labelColor;
        }

        GameObject silver = GetGameObjectInChildren("silver_num_label", null);
        if(silver != null) {
            silverNum = silver.GetComponent<UILabel>();
            silverNum.color = labelColor;
        }

        GameObject longyu = GetGameObjectInChildren("longyu_num_label", null);
        if(longyu != null) {
            LongYuCoinNum = longyu.GetComponent<UILabel>();
            LongYuCoinNum.color = labelColor;
            // The hint and icon are looked up only when the longyu label exists, so a prefab
            // without that label never gets a hint, and OnIncreaseLongyu then does nothing.
            GameObject go = GetGameObjectInChildren("longyu_hint", null);
            if(go != null) {
                LongYuHint = go.GetComponent<UILabel>();
                // The hint text is read once from the language table, and the hint starts hidden
                // until the longyu button is pressed.
                LongYuHint.text = ManualLangCommon.GetString(717,false);
                NGUITools.SetActive(LongYuHint.gameObject, false);

            }
            go = GetGameObjectInChildren("longyu_icon", null);
            if(go != null) {
                UIIcon icon = go.GetComponent<UIIcon>();
                if(icon != null) {
                    // The icon uses the same token type code, 13, that InitData and
                    // MoneyChangeHandle use for the longyu amount.
                    icon.IconID = CommonTools.GetTokenTypeIcon(13);
                }
            }
        }
        GameObject union = GetGameObjectInChildren("unionCoin_num_label", null);
        if(union != null) {
            UnionCoinNum = union.GetComponent<UILabel>();
            UnionCoinNum.color = labelColor;
        }

        GameObject fightNum = GetGameObjectInChildren("fight_num_label", null);
        if(fightNum != null) {
            FightNum = fightNum.GetComponent<UILabel>();
        }
        GameObject lungCardNum = GetGameObjectInChildren("Lung_num_label", null);
        if(lungCardNum != null) {
            LungCardNum = lungCardNum.GetComponent<UILabel>();
            LungCardNum.color = labelColor;
        }

        GameObject qnNumLable = GetGameObjectInChildren("qn_num_label", null);
        if (qnNumLable != null) {
            qnNum = qnNumLable.GetComponent<UILabel>();
            qnNum.color = labelColor;
        }

        GameObject vitalityNumLabel = GetGameObjectInChildren("vitality_num_label", null);
        if (vitalityNumLabel != null) {
            vitalityNum = vitalityNumLabel.GetComponent<UILabel>();
            vitalityNum.color = labelColor;
        }

        // Any child with a matching button name is expected to carry a UIButton, because the
        // result of GetComponent is used without a check.
        GameObject btn = GetGameObjectInChildren("coin_increase_btn", null);
        if (btn != null) {
            UIButton obj = btn.GetComponent<UIButton>();
            EventDelegate.Add(obj.onClick, OnIncreaseCoin);
        }

        btn = GetGameObjectInChildren("gold_increase_btn", null);
        if (btn != null) {
            UIButton obj = btn.GetComponent<UIButton>();
            EventDelegate.Add(obj.onClick, OnIncreaseGold);
        }

        btn = GetGameObjectInChildren("diamond_increase_btn", null);
        if(btn != null) {
            UIButton obj = btn.GetComponent<UIButton>();
            EventDelegate.Add(obj.onClick, OnIncreaseBindGold);
        }

        btn = GetGameObjectInChildren("silver_increase_btn", null);
        if(btn != null) {
            UIButton obj = btn.GetComponent<UIButton>();
            EventDelegate.Add(obj.onClick, OnIncreaseSilver);
        }

        btn = GetGameObjectInChildren("longyu_increase_btn", null);
        if(btn != null) {
            UIButton obj = btn.GetComponent<UIButton>();
            EventDelegate.Add(obj.onClick, OnIncreaseLongyu);
        }

        btn = GetGameObjectInChildren("qn_increase_btn", null);
        if (btn != null) {
            UIButton obj = btn.GetComponent<UIButton>();
            EventDelegate.Add(obj.onClick, OnIncreaseSkillPoint);
        }

        btn = GetGameObjectInChildren("union_increase_btn", null);
        if (btn != null) {
            UIButton obj = btn.GetComponent<UIButton>();
            EventDelegate.Add(obj.onClick, OnIncreaseUnion);
        }

        btn = GetGameObjectInChildren("vitality_increase_btn", null);
        if (btn != null) {
            UIButton obj = btn.GetComponent<UIButton>();
            EventDelegate.Add(obj.onClick, OnIncreaseVitality);
        }
        SortData();
    }

    /// <summary>
    /// Reassigns the existing slots of the direct children so that their order depends on names.
    /// The positions are sorted by x in ascending order and the children by compareData, then the
    /// i-th child takes the i-th leftmost position. A child named exactly "Sprite" keeps its place
    /// and takes no slot. For example, children whose names contain coin, gold and neither, sitting
    /// at x -200, 0 and 200, end up as neither at -200, coin at 0 and gold at 200.
    /// </summary>
    private void SortData() {
        List<Transform> tempList = new List<Transform>();
        List<Vector3> vecList    = new List<Vector3>();
        foreach (Transform item in this.gameObject.transform) {
            if (item.name.Equals("Sprite"))
                continue;
            // When SDKConnecterRoot.sChecking is set, any direct child whose name contains
            // "silver" is hidden and leaves the list together with its position, so the remaining
            // children fill only the remaining slots.
            if (SDKConnecterRoot.sChecking && item.name.IndexOf("silver") > -1)
            {
                item.gameObject.SetActive(false);
                continue;
            }
            tempList.Add(item);
            vecList.Add(item.localPosition);
        }
        vecList.Sort(compareDataVec);
        tempList.Sort(compareData);
        for (int i = 0; i < tempList.Count; i++) {
            tempList[i].localPosition = vecList[i];
        }
    }

    /// <summary>
    /// Positions are ordered by x alone, but y and z travel with each position, so each child also
    /// takes the y and z of the slot it lands in.
    /// </summary>
    private int compareDataVec(Vector3 pV1, Vector3 pV2) {
        if (pV1.x < pV2.x) {
            return -1;
        }
        if (pV1.x > pV2.x) {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Ranks a name by the first substring that matches, checked case-sensitively in this order:
    /// names containing "gold" sort last, then "diamond", then "silver", then "coin", and names
    /// with none of these come first. Because "gold" is tested first, a name holding both "gold"
    /// and "coin" ranks with gold.
    /// </summary>
    private int compareData(Transform pT1, Transform pT2) {
        if (pT1.name.IndexOf("gold") > -1) {
            return 1;
        }
        if (pT2.name.IndexOf("gold") > -1) {
            return -1;
        }
        if (pT1.name.IndexOf("diamond") > -1) {
            return 1;
        }
        if (pT2.name.IndexOf("diamond") > -1) {
            return -1;
        }
        if (pT1.name.IndexOf("silver") > -1) {
            return 1;
        }
        if (pT2.name.IndexOf("silver") > -1) {
            return -1;
        }
        if (pT1.name.IndexOf("coin") > -1) {
            return 1;
        }
        if (pT2.name.IndexOf("coin") > -1) {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Each label reads its amount with the same type code that MoneyChangeHandle later switches
    /// on, so a new currency needs its code added in both places. FightNum is the exception: it
    /// shows role attribute 18, and later updates to it come from OnScoreChange rather than from
    /// money events.
    /// </summary>
    private void InitData() {
        if(coinNum != null) {
            coinNum.text = MoneyManager.getInstance().GetMoneyValueByType(5).ToString();
        }
        if(goldNum != null) {
            goldNum.text = MoneyManager.getInstance().GetMoneyValueByType(4).ToString();
        }
        if(silverNum != null) {
            silverNum.text = MoneyManager.getInstance().GetMoneyValueByType(3).ToString();
        }
        if(bindGoldNum != null) {
            bindGoldNum.text = MoneyManager.getInstance().GetMoneyValueByType(2).ToString();
        }
        if(LongYuCoinNum != null) {
            LongYuCoinNum.text = MoneyManager.getInstance().GetMoneyValueByType(13).ToString();
        }
        if(UnionCoinNum != null)
        {
            UnionCoinNum.text = MoneyManager.getInstance().GetMoneyValueByType(9).ToString();
        }
        if(LungCardNum != null) {
            LungCardNum.text = MoneyManager.getInstance().GetMoneyValueByType(16).ToString();
        }
        if (FightNum != null)
        {
            FightNum.text = RoleCharacter.GetInstance().RolePlayer.GetAtt(18).ToString();
        }
        if (qnNum != null) {
            qnNum.text = MoneyManager.getInstance().GetMoneyValueByType(TokenTypeEnum.CurSkillPoint).ToString();
        }
        if (vitalityNum != null) {
            vitalityNum.text = MoneyManager.getInstance().GetMoneyValueByType(6).ToString();
        }
    }

    /// <summary>
    /// Both handlers are added here and removed again in OnDisable, so a disabled bar neither
    /// updates nor stays registered. Values that change while it is disabled are not refreshed by
    /// OnEnable itself.
    /// </summary>
    void OnEnable() {
        MoneyManager.getInstance().AddMoneyValueChangeEvent(MoneyChangeHandle);   
        RoleCharacter.GetInstance().RolePlayer.OnScoreChange += InvokeBattleScoreChange;
    }

    void OnDisable() {
        MoneyManager.getInstance().RemoveMoneyValueChangeEvent(MoneyChangeHandle);
        RoleCharacter.GetInstance().RolePlayer.OnScoreChange -= InvokeBattleScoreChange;
    }

    /// <summary>
    /// Searches depth-first from t, or from this object when t is null. Each child's own name is
    /// compared before its subtree is searched, and the first exact, case-sensitive match wins, so
    /// with duplicate names the one earliest in hierarchy order is used. Returns null when nothing
    /// under t matches.
    /// </summary>
    private GameObject GetGameObjectInChildren(string name,Transform t = null) {
        if(t == null) {
            t = this.transform;
        }
        foreach(Transform child in t) {
            if(child.name.Equals(name)) {
                return child.gameObject;
            }
            GameObject go = GetGameObjectInChildren(name,child);
            if(go != null) {
                return go;
            }
        }
        return null;
    }

    /// <summary>
    /// The coin, silver and bind-gold buttons all send message 1730 and differ only in
    /// obtainTokenType (5, 3 and 2), matching the type codes their labels display.
    /// </summary>
    public void OnIncreaseCoin() {
        C1730_AlchemyPanelReqMessage req = new C1730_AlchemyPanelReqMessage();
        req.obtainTokenType = 5;
        Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(1730);
        note.SetData<C1730_AlchemyPanelReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(note);
    }

    /// <summary>
    /// The gold button instead sends a 2801 request with no fields set; in every sender the id
    /// passed to GetMessage matches the number in the request type's name.
    /// </summary>
    public void OnIncreaseGold() {
        C2801_ChargeMoneyListReqMessage req = new C2801_ChargeMoneyListReqMessage();
        Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(2801);
        note.SetData<C2801_ChargeMoneyListReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(note);
    }

    public void OnIncreaseSilver() {
        C1730_AlchemyPanelReqMessage req = new C1730_AlchemyPanelReqMessage();
        req.obtainTokenType = 3;
        Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(1730);
        note.SetData<C1730_AlchemyPanelReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(note);
    }

    public void OnIncreaseBindGold() {
        C1730_AlchemyPanelReqMessage req = new C1730_AlchemyPanelReqMessage();
        req.obtainTokenType = 2;
        Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(1730);
        note.SetData<C1730_AlchemyPanelReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(note);
    }
    /// <summary>
    /// The skill-point, union and vitality buttons share SendWay, which puts the token type into
    /// tokenId.
    /// </summary>
    public void OnIncreaseSkillPoint() {
        SendWay(TokenTypeEnum.CurSkillPoint);
    }

    private void OnIncreaseUnion() {
        SendWay(TokenTypeEnum.GangHonor);
    }

    private void OnIncreaseVitality() {
        SendWay(TokenTypeEnum.Vitality);
    }

    /// <summary>
    /// Builds a fresh request on each click, wraps it in the notification for message id 1020 and
    /// sends it; nothing here waits for a reply.
    /// </summary>
    private void SendWay(int type) {
        C1020_ProceedReqMessage req = new C1020_ProceedReqMessage();
        req.tokenId = type;
        Albenor.Commons.Network.Notification note = GameServerHelper.GetInstance().GetMessage(1020);
        note.SetData<C1020_ProceedReqMessage>(req);
        GameServerHelper.GetInstance().SendMessage(note);
    }

    /// <summary>
    /// Shows the hint and schedules CloseLongyuHint by name after three seconds, so renaming that
    /// method breaks the Invoke string. Each click schedules its own close, so after several quick
    /// clicks the hint disappears three seconds after the first one.
    /// </summary>
    public void OnIncreaseLongyu() {
        if(LongYuHint != null) {
            NGUITools.SetActive(LongYuHint.gameObject, true);
            Invoke("CloseLongyuHint",3);
        }
    }

    public void CloseLongyuHint() {
        NGUITools.SetActive(LongYuHint.gameObject, false);
    }

    /// <summary>
    /// Receives every money change while the component is enabled. Types with no case, and cases
    /// whose label is missing, are ignored. The switch needs TokenTypeEnum.CurSkillPoint and
    /// TokenTypeEnum.Vitality to be constants distinct from the literal codes, or it will not
    /// compile.
    /// </summary>
    void MoneyChangeHandle(int type, int moneyNum) {
        switch(type) {
            case 3:
                if(silverNum != null) {
                    silverNum.text = moneyNum.ToString();
                }
                break;
            case 2:
                if(bindGoldNum != null) {
                    bindGoldNum.text = moneyNum.ToString();
                }
                break;
            case 4:
                if(goldNum != null) {
                    goldNum.text = moneyNum.ToString();
                }
                break;
            case 5:
                if(coinNum != null) {
                    coinNum.text = moneyNum.ToString();
                }
                break;
            case 13:
                if(LongYuCoinNum != null) {
                    LongYuCoinNum.text = moneyNum.ToString();
                }
                break;
            case 9:
                if(UnionCoinNum != null) {
                    UnionCoinNum.text = moneyNum.ToString();
                }
                break;
            case 16:
                if(LungCardNum != null) {
                    LungCardNum.text = moneyNum.ToString();
                }
                break;
            case TokenTypeEnum.CurSkillPoint:
                if (qnNum != null) {
                    qnNum.text = moneyNum.ToString();
                }
                break;
            case TokenTypeEnum.Vitality :
                if (vitalityNum != null) {
                    vitalityNum.text = moneyNum.ToString();
                }
                break;
        }
    }

    /// <summary>
    /// Score changes carry the new value directly, so no attribute lookup is needed here.
    /// </summary>
    void InvokeBattleScoreChange(int value) {
        if (FightNum != null) {
            FightNum.text = value.ToString();
        }
    }
}
