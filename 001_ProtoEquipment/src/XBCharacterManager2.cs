/*
 * Turns server notifications about characters, NPCs, chests, buffs, experience, tokens and
 * appearance into updates on the client's actor registry, the local role and the UI. Startup
 * attaches OnMessageReceived to the game-server connector, and Terminate detaches it.
 * OnMessageReceived matches each notification by its negated command id, decodes the payload into
 * the matching message type and hands it to one private handler. Handlers share state only through
 * singletons: XBCharacterManager with its waiting lists and mInternalManager registry,
 * RoleCharacter, MoneyManager and SteinModuleManager. Sprites and NPCs entering view are queued in
 * waiting lists. Leaving ones are removed from the waiting list if it still holds them, and
 * otherwise from the live registry.
 */
using System;
using System.IO;
using System.Reflection.Emit;
using System.Text;
using System.Timers;
using System.Collections;
using System.Collections.Generic;

using Albenor;
using Albenor.Commons.Network;
using UnityEngine;
using LitJson;


/// <summary>
/// Lazily created singleton. The constructor is private, so GetInstance is the only way to obtain
/// the object, and every caller shares the one subscription made by Startup.
/// </summary>
public sealed class XBCharacterManager2 {

	/// <summary>
	/// Holds the single instance. It stays null until the first GetInstance call creates it, and it
	/// is never reset in this class.
	/// </summary>
	private static XBCharacterManager2 _instance;

	private XBCharacterManager2() {}

	/// <summary>
	/// Creates the instance on the first call and returns that same object on every later call.
	/// </summary>
	public static XBCharacterManager2 GetInstance() {
		if (_instance == null) {
			_instance = new XBCharacterManager2();
		}
		return _instance;
	}

    /// <summary>
    /// Adds OnMessageReceived to the connector's MessageReceived event. Each call adds another
    /// subscription, so calling Startup twice without Terminate in between delivers every
    /// notification to the handler twice.
    /// </summary>
    public void Startup()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;
    }

    /// <summary>
    /// Removes one subscription added by Startup. By C# event semantics, removing a handler that is
    /// not attached does nothing, so calling Terminate alone is harmless.
    /// </summary>
    public void Terminate()
    {
        GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;
    }

	/// <summary>
	/// The signature matches the connector's MessageReceived event. Any exception thrown while
	/// decoding or inside a handler is caught and discarded. In that case the notification is not
	/// marked used, because MarkUsed runs only after the switch completes.
	/// </summary>
	public void OnMessageReceived( IConnector connector, Notification notification )
    {
        try
        {
            // Starts true and is cleared only by the default case. As a result, only notifications
            // whose negated id matches one of the listed numbers are marked used.
            bool used = true;
            // Command ids are negated before matching, so a notification whose CommandId is the
            // negative of one of these message numbers selects that case.
            switch (-notification.CommandId)
            {
                case 204:
                    {
                        ProcessCharacterViewRespMessage(notification.GetData<ProtoMap.C0204_SpriteViewEnterNotifyMessage>());
                        break;
                    }
                case 202:
                    {
                        ProcessNPCViewRespMessage(notification.GetData<ProtoMap.C0202_NpcBornNotifyMessage>());
                        break;
                    }
                case 217:
                    {
                        ProcessNPCCreate(notification.GetData<ProtoMap.C0217_NpcCreateNotifyMessage>());
                        break;
                    }
                case 218:
                    {
                        ProcessNPCDestory(notification.GetData<ProtoMap.C0218_NpcDestroyNotifyMessage>());
                        break;
                    }
                case 206:
                    {
                        ProcessCharacterLeaveViewRespMessage(notification.GetData<ProtoMap.C0206_SpriteViewLeaveNotifyMessage>());
                        break;
                    }
                case 308:
                    {
                        ProcessBuffHurtMessage(notification.GetData<ProtoSkill.C0308_BuffRespMessage>());
                        break;
                    }
                case 480:
                    {
                        ProcessTokenChangeResp(notification.GetData<ProtoRole.C0480_ChangeTokenNotifyMessage>());
                        break;
                    }
                case 482:
                    {
                        ProcessExpChangeResp(notification.GetData<ProtoRole.C0482_ExpChangeNotifyMessage>());
                        break;
                    }
                case 483:
                    {
                        ProcessLevelUpResp(notification.GetData<ProtoRole.C0483_LevelUpNotifyMessage>());
                        break;
                    }
                case 2370:
                    {
                        ProcessBoxEnterViewMessage(notification.GetData<ProtoChest.C2370_ChestListNotifyMessage>());
                        break;
                    }
                case 2373:
                    {
                        // One chest-disappear notification can carry several chest ids. Each id
                        // goes through the same removal as a single chest exit: the waiting list
                        // first, then the live registry.
                        ProtoChest.C2373_ChestDisappearNotifyMessage respMessage = notification.GetData<ProtoChest.C2373_ChestDisappearNotifyMessage>();
                        List<int> chestIdlist = respMessage.chestInstanceId;
                        foreach (int id in chestIdlist)
                        {
                            ProcessBoxExitViewMessage(id);
                        }
                        break;
                    }
                case 2371:
                    {
                        ProcessBoxOpenMessage(notification.GetData<ProtoChest.C2371_ChestOpenStartRespMessage>());
                        break;
                    }
                case 224:
                    {
                        ProcessPlayerViewChangeMsg(notification.GetData<ProtoMap.C0224_UpdateSpriteOutwardNotifyMessage>());
                        break;
                    }
                case 306:
                    {
                        ProcessOtherCastSkill(notification.GetData<ProtoSkill.C0306_OtherCastSkillRespMessage>());
                        break;
                    }
                default:
                    used = false;
				    break;
			}
			if (used) {
			    notification.MarkUsed();
			}
		}
        catch (Exception)
        {
		}
	}

    /// <summary>
    /// The branch is chosen by funType. MASTER_EXP updates MasterManager's experience and level
    /// values and shows text alerts. Any other funType updates the actor named by roleType and
    /// roleId, notifies the SDK bridge and UI modules, and refreshes guides and point counters.
    /// </summary>
    private void ProcessLevelUpResp(ProtoRole.C0483_LevelUpNotifyMessage notify)
    {
        if (notify.funType == (int)ProtoRole.expfuntype.MASTER_EXP)
        {
            MasterManager.GetInstance().UpdateMorality(notify.curExp, notify.maxExp, notify.level);
            if (notify.addExp > 0)
            {
                AlertHelper.Text(GetGoods.GetInstance().GetTokenDesByType(10, true,notify.addExp.ToString()), 3);
            }
            AlertHelper.Text(string.Format(ManualLangCommon.GetString(26968), notify.level), 3);
        }
        else
        {
            // Positional string array passed to the SDK bridge. Only the role id and the new level
            // come from the notification; every other slot is a fixed literal.
            string[] datas = new string[] { "2", "0", "0", "0", "0", "0", notify.roleId.ToString(), "0", notify.level.ToString(), "0" };
            SDKConnecterRoot.CallSDKDate(datas);
            // The actor is looked up by roleType cast to XBActorType and by roleId as a string.
            // This is the same key form used for registry lookups throughout this class.
            XBActorCharacter actor = XBCharacterManager.GetInstance().GetValidActor((XBActorType)notify.roleType, notify.roleId.ToString());
            int level = notify.level;
            int curExp = notify.curExp;
            int maxExp = notify.maxExp;

            // Level, current experience and the next-level threshold are all overwritten from the
            // notification. None of them is derived from the actor's previous values.
            actor.ActorModel.ChangeLevel(level);
            actor.ActorModel.SetExp(curExp);
            actor.ActorModel.setNextLevelExp(maxExp);

            // The experience-gain sprite appears only for a positive addExp. A level-up with zero
            // gain still updates the model and the UI.
            if (notify.addExp > 0)
            {
                AlertHelper.Sprite(1, "a+" + notify.addExp, null, 3);
            }

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD, notify);
            UIFuncAudioManager.GetInstance().Play(239);

            // The level-up effect and the SDK RoleLevelUp event fire only when the levelled actor
            // is a RoleCharacter. Other actors get only the model, alert and UI updates above.
            if (actor is RoleCharacter)
            {
                FXManager.GetInstance().StartFX(FXType.Common, "22171", actor, null, 9);

                // JsonData indexers build a JSON object with these keys, and ToJson serialises it.
                // The values are read from the RoleCharacter singleton and the other managers at
                // the moment of sending.
                JsonData jd = new JsonData();
                jd["RoleId"] = RoleCharacter.GetInstance().ActorModel.RoleId;
                jd["RoleName"] = RoleCharacter.GetInstance().ActorModel.Name;
                jd["RoleLevel"] = RoleCharacter.GetInstance().ActorModel.Level.ToString();

                jd["GameUid"] = GameMainRoleEnterManager.GetInstance().uid;                
                jd["ServerId"] = ServerInfoHelper.GetInstance().CurServer.ServerId;
                jd["ServerName"] = ServerInfoHelper.GetInstance().CurServer.ServerName;
                jd["Balance"] = MoneyManager.getInstance().GetMoneyValueByType(4);
                jd["PartyName"] = RoleCharacter.GetInstance().RolePlayer.UnionName;
                jd["VipLevel"] = RoleCharacter.GetInstance().RolePlayer.VipLevel;
                jd["PushInfo"] = string.Empty;
                string[] datas2 = new string[] { "11", jd.ToJson(), "RoleLevelUp" };
                SDKConnecterRoot.CallSDKEvent(datas2);
            }
            // These three calls run for every non-master level-up, whether or not the actor is a
            // RoleCharacter.
            PlayerGuideManager.GetInstance().ShowLevelUpGuide(level);
            PracticeManager.GetInst().OnPointRefresh();
            WardrobeManager.GetInst().OnPointRefresh();
        }        
    }

    /// <summary>
    /// Uses the same funType split as the level-up handler. Master experience is added through
    /// MasterManager. All other experience is added to the local RolePlayer, with no actor lookup.
    /// </summary>
    private void ProcessExpChangeResp(ProtoRole.C0482_ExpChangeNotifyMessage notify)
    {
        if (notify.funType == (int)ProtoRole.expfuntype.MASTER_EXP)
        {
            MasterManager.GetInstance().AddMorality(notify.addExp);
            if (notify.addExp > 0)
            {
                AlertHelper.Text(GetGoods.GetInstance().GetTokenDesByType(30, true,notify.addExp.ToString()), 3);
            }
        }
        else
        {
            RoleCharacter.GetInstance().RolePlayer.AddExp(notify.addExp);
            if ( notify.addExp > 0)
            {
                // A world-level ratio above 100 inserts a percentage after the "[ffffff]" prefix.
                // For example, a ratio of 120 gives "[ffffff](120%)" followed by info. At or below
                // 100, only the prefix and info are shown.
                if (notify.worldLevelRatio > 100f)
                {
                    AlertHelper.Sprite(1, "a+" + notify.addExp, string.Format("{0}({1}%)", "[ffffff]", notify.worldLevelRatio) + notify.info, 3);
                }
                else
                {
                    AlertHelper.Sprite(1, "a+" + notify.addExp, "[ffffff]" + notify.info, 3);
                }
            }
        }
    }

    /// <summary>
    /// Routes each token item by its item type. Bonus items only announce a gain, as an alert plus
    /// a system chat line, and never store a value. Attribute items only store the new value. Every
    /// other type first shows its difference from the held value and then stores it.
    /// </summary>
    private void ProcessTokenChangeResp(ProtoRole.C0480_ChangeTokenNotifyMessage notify)
    {
        foreach (ProtoRole.TokenItem item in notify.tokenItemList)
        {
            switch ((ProtoRole.TokenItemType)item.tokenItemType)
            {
                case ProtoRole.TokenItemType.BONUS_ITEM:
                    {
                        string str = GetGoods.GetInstance().GetTokenDesByType(item.tokenType, true, item.tokenValue.ToString());
                        AlertHelper.Text(str, 3);
                        ChatMessageManager.GetInstance().AddSystemMessage(ManualLangCommon.GetString(510005) + str);
                        break;
                    }
                case ProtoRole.TokenItemType.ATTRIBUTE_ITEM:
                    {
                        RoleCharacter.GetInstance().SetTokenAtt(item.tokenType, item.tokenValue);
                        break;
                    }
                default:
                    {
                        // SetShowWord subtracts the amount the client currently holds from the new
                        // value. It is therefore called before SetTokenAtt records that new value.
                        this.SetShowWord(item.tokenType, item.tokenValue);
                        RoleCharacter.GetInstance().SetTokenAtt(item.tokenType, item.tokenValue);
                        break;
                    }
            }
        }
        // Runs once after the loop, even when tokenItemList is empty.
        RoleCharacter.GetInstance().NotifyTockenAndGoodsChange();
    }

    /// <summary>
    /// Value is the new absolute amount, and num is Value minus the amount the client holds. The
    /// held amount comes from MoneyManager for types 2 to 5, from CharacterModel getters for
    /// several types, and from ActorModel.GetTokenAtt for the rest. Types with no case leave num at
    /// 0 and show nothing.
    /// </summary>
    private void SetShowWord(int Type, int Value)
    {
        int num = 0;
        AddTypeDataBase base2 = new AddTypeDataBase();
        switch (Type)
        {
            case 4:
                num = Value - MoneyManager.getInstance().GetMoneyValueByType(4);
                break;

            case 3:
                num = Value - MoneyManager.getInstance().GetMoneyValueByType(3);
                break;

            case 5:
                num = Value - MoneyManager.getInstance().GetMoneyValueByType(5);
                break;

            case 2:
                num = Value - MoneyManager.getInstance().GetMoneyValueByType(2);
                break;

            case 19:
                num = Value - RoleCharacter.GetInstance().CharacterModel.getRoleZq;
                break;

            case 0x15:
                num = Value - RoleCharacter.GetInstance().CharacterModel.getRoleHp;
                break;

            case 6:
                num = Value - RoleCharacter.GetInstance().CharacterModel.getRoleHl;
                break;

            case 7:
                num = Value - RoleCharacter.GetInstance().CharacterModel.getRoleRy;
                break;

            case 12:
                num = Value - RoleCharacter.GetInstance().CharacterModel.getRoleWw;
                break;

            case 9:
                num = Value - RoleCharacter.GetInstance().CharacterModel.getRoleBg;
                break;

            case 13:
                num = Value - RoleCharacter.GetInstance().CharacterModel.getRoleStar;
                break;

            case 18:
                num = Value - RoleCharacter.GetInstance().CharacterModel.getRoleStanima;
                break;

            case 15:
                num = Value - RoleCharacter.GetInstance().CharacterModel.getCurSkillPoint;
                break;

            case 22:
                num = Value - RoleCharacter.GetInstance().CharacterModel.getTreasurePoint;
                break;

            case 16:
            case 17:
                num = Value - RoleCharacter.GetInstance().ActorModel.GetTokenAtt(Type);
                break;

            case 25:
                num = Value - RoleCharacter.GetInstance().ActorModel.GetTokenAtt(Type);
                break;

            case 31:
                num = Value - RoleCharacter.GetInstance().CharacterModel.getWardrobePoint;
                break;

            case 35:
                num = Value - RoleCharacter.GetInstance().ActorModel.GetTokenAtt(Type);
                break;

            case 36:
                num = Value - RoleCharacter.GetInstance().ActorModel.GetTokenAtt(Type);
                break;

            case 37:
                num = Value - RoleCharacter.GetInstance().ActorModel.GetTokenAtt(Type);
                break;

            case 38:
                num = Value - RoleCharacter.GetInstance().ActorModel.GetTokenAtt(Type);
                break;

            case 39:
                num = Value - RoleCharacter.GetInstance().ActorModel.GetTokenAtt(Type);
                break;

            case 40:
                num = Value - RoleCharacter.GetInstance().ActorModel.GetTokenAtt(Type);
                break;
        }
        // Type 13 computes its difference but always returns here, so it never produces an alert.
        // A zero difference likewise shows nothing for any type.
        if (Type == 13)
        {
            return;
        }
        if (num == 0)
        {
            return;
        }
        // The four money types use a one-letter sprite prefix per type. For example, type 4 with
        // 500 held and Value 650 gives num 150 and the sprite "c+150". With Value 450, num is -50
        // and the sprite reads "c-50", because the minus sign comes from the number itself.
        if ((Type == 4) || (Type == 3) || (Type == 5) || (Type == 2))
        {
            string str = string.Empty;
            if (Type == 5)
            {
                str = "a";
            }
            else if (Type == 2)
            {
                str = "b";
            }
            else if (Type == 4)
            {
                str = "c";
            }
            else if (Type == 3)
            {
                str = "d";
            }
            if (num > 0)
            {
                AlertHelper.Sprite(2, str + "+" + num, null, 3);
            }
            else
            {
                AlertHelper.Sprite(2, str + num, null, 3);
            }
        }
        else
        {
            base2.mTokenType = Type;
            base2.TokenAddValue = num;
            // Gains show a localized description and are also echoed into chat after the localized
            // prefix string. Losses show only an alert: GetTokenDesByType is given false and the
            // magnitude, so num -30 is passed as "30".
            if (num > 0)
            {
                string str2 = GetGoods.GetInstance().GetTokenDesByType(Type, true, num.ToString());
                AlertHelper.Text(str2, 3);
                ChatMessageManager.GetInstance().AddSystemMessage(ManualLangCommon.GetString(510005) + str2);
            }
            else
            {
                AlertHelper.Text(GetGoods.GetInstance().GetTokenDesByType(Type, false, (-num).ToString()), 3);
            }
        }
    }

    /// <summary>
    /// Applies one buff result to the actor named by roleType and roleId. Floating text is shown
    /// first, then HP or MP changes according to the font item's effect type, and finally monsters
    /// marked dead are killed. Actors not found in the registry are skipped entirely.
    /// </summary>
    private void ProcessBuffHurtMessage(ProtoSkill.C0308_BuffRespMessage notify)
    {
        XBActorCharacter actor = XBCharacterManager.GetInstance().GetValidActor((XBActorType)notify.roleType, notify.roleId.ToString());
        if (actor == null)
        {
            return;
        }

        ProtoSkill.FontItem fontItem = notify.font;

        // The caster is passed to the text display only when its id, compared as a string, equals
        // the local role's CharacterId. For any other caster, null is passed.
        XBActorCharacter casterCharacter = RoleCharacter.GetInstance().CharacterId.Equals(notify.casterId.ToString()) ? RoleCharacter.GetInstance() : null;

        actor.DisplayAttChangeText(fontItem.type, fontItem.sizeType, fontItem.value, casterCharacter);
        switch (fontItem.type)
        {
            case (int)ProtoBuff.BUFF_EFFECT_TYPE.BUFF_EFFECT_ATT_HIT:
            case (int)ProtoBuff.BUFF_EFFECT_TYPE.BUFF_EFFECT_ATT_INJ:
            case (int)ProtoBuff.BUFF_EFFECT_TYPE.BUFF_EFFECT_ATT_HEAL:
                // For hit, injury and heal effects, HP is only lowered to the server's
                // targetCurHp, never raised. For example, CurHp 800 with targetCurHp 650 sets 650,
                // but CurHp 600 with targetCurHp 650 leaves 600. REAL_HP sets the value in both
                // directions.
                if (actor.ActorModel.CurHp > notify.targetCurHp)
                {
                    actor.ActorModel.SetHp(notify.targetCurHp);
                }
                break;
            case (int)ProtoBuff.BUFF_EFFECT_TYPE.BUFF_EFFECT_ATT_REAL_HP:
                actor.ActorModel.SetHp(notify.targetCurHp);
                break;
            case (int)ProtoBuff.BUFF_EFFECT_TYPE.BUFF_EFFECT_ATT_MP:
                // MP changes by the font value as a delta rather than being set to an absolute
                // amount.
                actor.ActorModel.ChangeMP(fontItem.value);
                break;
            default:
                // For any other effect type the floating text has already been shown, but neither
                // HP nor MP is changed.
                Debug.LogWarning("Unhandled skill result type[" + fontItem.type + "]");
                break;
        }

        // Only monsters are killed here. Other role types with deadState 1 keep their state as set
        // above.
        if (notify.deadState == 1 && notify.roleType == (int)XBActorType.Monster && actor != null)
        {
            actor.Die();
        }
    }

    /// <summary>
    /// Each chest item is converted into a SpriteViewDataItem with roleType Box and passed to
    /// XBCharacterManager.Add. Unlike sprites and NPCs, chests are not placed in a waiting list by
    /// this class.
    /// </summary>
    private void ProcessBoxEnterViewMessage(ProtoChest.C2370_ChestListNotifyMessage notify)
    {
        for (int i = 0; i < notify.chestItems.Count; ++i)
        {
            ProtoChest.ChestItem newChestItem = notify.chestItems[i];
            ProtoMap.SpriteViewDataItem newSpriteViewData = new ProtoMap.SpriteViewDataItem();

            newSpriteViewData.roleType = (int)XBActorType.Box;
            // Fixed values fill fields the chest does not send. The chest's y goes into mapZ and
            // its times value into moveSpeed. The facing is a random index from 0 to 7, because
            // the int overload of Random.Range excludes its upper bound.
            newSpriteViewData.level = 15;
            newSpriteViewData.gradeId = -1;
            newSpriteViewData.mapX = newChestItem.x;
            newSpriteViewData.mapZ = newChestItem.y;
            newSpriteViewData.maxMp = 100;
            newSpriteViewData.curMp = 100;
            newSpriteViewData.dir = UnityEngine.Random.Range(0, 8);
            newSpriteViewData.spriteRadius = newChestItem.spriteRadius;
            newSpriteViewData.forceRelation = (int)ACTOR_RELATION.ACTOR_RELATION_EMPTY;
            newSpriteViewData.moveSpeed = newChestItem.times;

            newSpriteViewData.roleId = newChestItem.chestInstanceId;
            newSpriteViewData.roleName = newChestItem.chestName;
            newSpriteViewData.sex = 0;
            newSpriteViewData.spriteTempletId = string.Empty;
            newSpriteViewData.bipResId = newChestItem.shapeItem.bipId;

            // shapeRate 0 gives scale 1.0. Any other value is divided by 100, so 150 becomes 1.5.
            if (newChestItem.shapeRate == 0)
            {
                newSpriteViewData.spriteSize = 1.0f;
            }
            else
            {
                newSpriteViewData.spriteSize = newChestItem.shapeRate / 100.0f;
            }

            // The list is cleared before the chest's shape items are copied, so it holds exactly
            // the chest's parts.
            newSpriteViewData.outwardList.Clear();
            newSpriteViewData.outwardList.AddRange(newChestItem.shapeItem.items);

            XBCharacterManager.GetInstance().Add(newSpriteViewData);
        }
    }

    /// <summary>
    /// If the waiting list held the chest, it is dropped from there and the registry is left alone.
    /// Only when the waiting list did not hold it is it removed from mInternalManager by type Box
    /// and string id.
    /// </summary>
    private void ProcessBoxExitViewMessage(int chestID)
    {
        if (XBCharacterManager.GetInstance().RemoveSpriteFromWaiting(chestID))
        {
            return;
        }
        XBCharacterManager.GetInstance().mInternalManager.Remove((int)XBActorType.Box, chestID.ToString());
    }

    /// <summary>
    /// A failed open shows the server's failure text. A successful start opens the gather-progress
    /// UI. Success without start treats the chest as gone and removes it the same way an exit does.
    /// </summary>
    private void ProcessBoxOpenMessage(ProtoChest.C2371_ChestOpenStartRespMessage notify)
    {
        if (!notify.success)
        {
            AlertHelper.Text(notify.failureinfo, 3);
        }
        else
        {
            if (notify.start)
            {
                int chestID = notify.chestInstanceId;

                NavSession navSession = new NavSession();
                navSession.flag = NavSession.NavFlag.Chest;
                // The chest is looked up in the live registry by type Box and id and read as an
                // XBChestCharacter for its collectTime. It must therefore already be registered
                // when the open response arrives.
                navSession.param = (XBCharacterManager.GetInstance().mInternalManager.FindCharacter((int)XBActorType.Box, chestID.ToString()) as XBChestCharacter).collectTime;
                navSession.taskId = chestID;
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, navSession);
            }
            else
            {
                ProcessBoxExitViewMessage(notify.chestInstanceId);
            }
        }
    }

    /// <summary>
    /// Rebuilds a skill cast by another actor into client structures. Each server result becomes
    /// one XBSkillResultItem carrying its damage fonts and buffs. These are wrapped in an
    /// XBSkillResult with the caster, costs and an optional shift position. Buff- and
    /// sub-skill-triggered casts only apply hits to their targets, while normal and passive casts
    /// go through OtherUseSkill.
    /// </summary>
    private void ProcessOtherCastSkill(ProtoSkill.C0306_OtherCastSkillRespMessage otherCast)
    {
        XBSkillInfo info = new XBSkillInfo(otherCast.castingSkill);
        XBSkillResult result = new XBSkillResult();
        List<XBSkillResultItem> resultItemList = new List<XBSkillResultItem>();
        for (int i = 0; i < otherCast.resultList.Count; i++)
        {
            ProtoSkill.SkillResultItem notifyResultItem = otherCast.resultList[i];
            XBSkillResultItem skillResultItem = new XBSkillResultItem();

            skillResultItem.roleId = notifyResultItem.roleId.ToString();
            skillResultItem.roleType = (XBActorType)notifyResultItem.roleType;
            foreach (ProtoSkill.FontItem fontNotifyItem in notifyResultItem.fontList)
            {
                XBSkillResultItem.DisplayFont resultFontItem = new XBSkillResultItem.DisplayFont();
                resultFontItem.type = fontNotifyItem.type;
                resultFontItem.sizeType = fontNotifyItem.sizeType;
                resultFontItem.value = fontNotifyItem.value;
                // Every font of a result item carries the target's HP after the cast as curValue,
                // whatever the font type.
                resultFontItem.curValue = notifyResultItem.targetCurHp;
                skillResultItem.fontList.Add(resultFontItem);
            }
            skillResultItem.hitType = notifyResultItem.hitType;
            // A hit effect id of 0 or less becomes an empty string rather than "0".
            skillResultItem.hitFxResId = notifyResultItem.hitFxResId > 0 ? notifyResultItem.hitFxResId.ToString() : string.Empty;
            skillResultItem.pushDistance = notifyResultItem.pushDistance;
            // deadState is cast directly to SkillResultItemState, so the server's numbering must
            // match that enum's values.
            skillResultItem.resultState = (SkillResultItemState)notifyResultItem.deadState;
            skillResultItem.behitSoundId = 0;
            skillResultItem.haveDeathEffect = notifyResultItem.haveDeathEffect == 1 ? true : false;
            skillResultItem.targetPosX = notifyResultItem.targetPosX;
            skillResultItem.targetPosZ = notifyResultItem.targetPosZ;
            foreach (ProtoSkill.SkillBuffItem buff in notifyResultItem.buffList)
            {
                GameBuffData newBuff = new GameBuffData();
                newBuff.buff = new GameBuff();
                newBuff.buff.effectId = buff.effectId;
                newBuff.buff.buffName = buff.buffName;
                newBuff.buff.layer = buff.layer;
                newBuff.buff.icon = buff.icon;

                newBuff.buff.id = buff.buffId;
                newBuff.buff.persistTime = buff.persistTime;
                // A remainTime of -1 is kept as -1. Any other value is divided by 1000, so 2500
                // becomes 2.5. Either way, remainCurTime is stamped with realtimeSinceStartup at
                // the moment of receipt.
                if (buff.remainTime == -1)
                {
                    newBuff.buff.remainTime = -1.0f;
                }
                else
                {
                    newBuff.buff.remainTime = buff.remainTime / 1000.0f;
                }
                newBuff.buff.remainCurTime = Time.realtimeSinceStartup;
                newBuff.buff.type = buff.buffType;
                newBuff.buff.dieRemove = buff.dieLost;
                newBuff.buff.dieSceneLoad = buff.transLost;
                newBuff.buff.casterId = buff.casterId;
                newBuff.buff.casterType = buff.casterType;
                newBuff.replaceBuffId = buff.replacedBuffId;
                skillResultItem.buffList.Add(newBuff);
            }
            resultItemList.Add(skillResultItem);
        }
        result.castRoleId = otherCast.casterRoleId;
        result.castRoleType = (XBActorType)otherCast.casterRoleType;
        result.consumeHp = otherCast.consumeHp;
        result.consumeMp = otherCast.consumeMp;

        result.skillId = info.id;
        result.resultList = resultItemList;
        // Skills of these five action types copy the server's target position into the shift
        // position. A plain ATTACK does so only when shiftToTarget is set. Every other type leaves
        // shiftPosX and shiftPosZ at their defaults.
        if (info.actionType == SKILL_ACTION_TYPE.TRANSFORM
            || info.actionType == SKILL_ACTION_TYPE.SHIFT
            || info.actionType == SKILL_ACTION_TYPE.ASSAULT
            || info.actionType == SKILL_ACTION_TYPE.JUMP
            || info.actionType == SKILL_ACTION_TYPE.BACK_STAB)
        {
            result.shiftPosX = otherCast.targetPosX;
            result.shiftPosZ = otherCast.targetPosZ;
        }
        if (info.actionType == SKILL_ACTION_TYPE.ATTACK && info.shiftToTarget)
        {
            result.shiftPosX = otherCast.targetPosX;
            result.shiftPosZ = otherCast.targetPosZ;
        }

        result.skillFxPos = otherCast.pointItems;
        Hashtable skillArgs = null;
        // Only JUMP_OUT skills get an argument table, holding the full destination including Y
        // under the key "destination". For every other type, skillArgs stays null.
        if (info.actionType == SKILL_ACTION_TYPE.JUMP_OUT)
        {
            skillArgs = new Hashtable();
            Vector3 dest = new Vector3(otherCast.targetPosX, otherCast.targetPosY, otherCast.targetPosZ);
            skillArgs.Add("destination", dest);
        }

        // Trigger types outside these four cases are ignored after the result has been built.
        switch ((SKILL_TRIGGER_TYPE)otherCast.triggerType)
        {
            case SKILL_TRIGGER_TYPE.TRIGGER_BY_BUFF:
            case SKILL_TRIGGER_TYPE.TRIGGER_BY_SUB_SKILL:
                // For buff and sub-skill triggers, the caster does not play the skill. Each target
                // found in the registry takes the hit directly, with the looked-up caster passed
                // along.
                XBActorCharacter casterCharacter = XBCharacterManager.GetInstance().GetValidActor((XBActorType)otherCast.casterRoleType, otherCast.casterRoleId);
                foreach (XBSkillResultItem item in result.resultList)
                {
                    XBActorCharacter targetCharacter = XBCharacterManager.GetInstance().GetValidActor(item.roleType, item.roleId);
                    if (targetCharacter != null)
                    {
                        targetCharacter.BeHit(casterCharacter, item, info);
                    }
                    else if (item != null && item.resultState == SkillResultItemState.Dead)
                    {
                        int roleid = -1;
                        if ((int.TryParse(item.roleId, out roleid)))
                        {
                            ProtoMap.SpriteViewDataItem data = XBCharacterManager.GetInstance().GetViewDataFromWaiting((int)item.roleType, roleid);
                            if (data != null)
                            {
                                XBCharacterManager.GetInstance().RemoveSpriteFromWaiting(roleid);
                            }
                        }
                    }
                }
                break;
            case SKILL_TRIGGER_TYPE.NORMAL:
            case SKILL_TRIGGER_TYPE.TRIGGER_BY_PASSIVE:
                OtherUseSkill((XBActorType)otherCast.casterRoleType, otherCast.casterRoleId, (XBActorType)otherCast.targetRoleType, otherCast.targetRoleId.ToString(), info, result, skillArgs);
                break;
        }
    }

    /// <summary>
    /// If the caster is live and is not the local RoleCharacter, it targets the target actor and
    /// plays the skill through UseSkill. Otherwise, each live result target takes the hit directly,
    /// and dead targets are purged from the waiting list, as in the trigger path above.
    /// </summary>
    public void OtherUseSkill(XBActorType casterType, string casterId, XBActorType targetType, string targetId, XBSkillInfo info, XBSkillResult result, Hashtable skillArgs)
    {
        XBActorCharacter casterCharacter = XBCharacterManager.GetInstance().GetValidActor(casterType, casterId);
        XBActorCharacter targetCharacter = XBCharacterManager.GetInstance().GetValidActor(targetType, targetId);

        // This applies to player casters other than the local role. A caster already dead or at 0
        // HP causes SendCheckPlayerDeath with its numeric id. Hit effect ids are passed through
        // EffectView's replacement mapping even when the caster is not live.
        if (casterType == XBActorType.Role && (casterCharacter is RoleCharacter == false))
        {
            if (casterCharacter != null && casterCharacter.ActorModel != null)
            {
                if (casterCharacter.IsDead || casterCharacter.ActorModel.CurHp == 0)
                {
                    int charId = 0;
                    if (int.TryParse(casterId, out charId))
                    {
                        XBCharacterManager.GetInstance().SendCheckPlayerDeath(0, charId);
                    }
                }
            }

            foreach (XBSkillResultItem resultItem in result.resultList)
            {
                resultItem.hitFxResId = EffectView.GetInstance().GetReplaceEffectViewID(resultItem.hitFxResId);
            }
        }


        // Boss monsters draw their weapon before casting, but only when the scene type is
        // StartGameInst.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst && !(casterCharacter is RoleCharacter)
            && casterType == XBActorType.Monster && casterCharacter != null && casterCharacter.ActorModel.IsBoss)
        {
            casterCharacter.CharacterView.DrawWeapon();
        }

        if (casterCharacter != null && casterCharacter is RoleCharacter == false)
        {
            casterCharacter.SetTarget(targetCharacter);
            XBSkillUseData useData = new XBSkillUseData();
            useData.skillInfo = info;
            useData.skillResult = result;
            useData.skillArgs = skillArgs;

            if (casterType == XBActorType.Role)
            {
                // Only player casters get their attack, bullet, effect and skill-area resource
                // names passed through the replacement mapping.
                useData.skillInfo.attackFx = EffectView.GetInstance().GetReplaceEffectViewID(useData.skillInfo.attackFx);
                useData.skillInfo.bulletFxRes = EffectView.GetInstance().GetReplaceEffectViewID(useData.skillInfo.bulletFxRes);
                useData.skillInfo.effectResName = EffectView.GetInstance().GetReplaceEffectViewID(useData.skillInfo.effectResName);
                useData.skillInfo.skillAreaFxRes = EffectView.GetInstance().GetReplaceEffectViewID(useData.skillInfo.skillAreaFxRes);
            }

            casterCharacter.UseSkill(useData);

            // After a monster casts, the skill indicator keyed by its CharacterId is destroyed.
            if (casterType == XBActorType.Monster)
            {
                SkillIndicatorManager.GetInstance().DestroyIndicator(casterCharacter.CharacterId);
            }
        }
        else
        {
            foreach (XBSkillResultItem item in result.resultList)
            {
                XBActorCharacter targetInInterest = XBCharacterManager.GetInstance().GetValidActor(item.roleType, item.roleId);
                if (targetInInterest != null)
                {
                    targetInInterest.BeHit(casterCharacter, item, info);
                }
                else if (item != null && item.resultState == SkillResultItemState.Dead)
                {

                    int roleid = -1;
                    if ((int.TryParse(item.roleId, out roleid)))
                    {
                        ProtoMap.SpriteViewDataItem data = XBCharacterManager.GetInstance().GetViewDataFromWaiting((int)item.roleType, roleid);
                        if (data != null)
                        {
                            XBCharacterManager.GetInstance().RemoveSpriteFromWaiting(roleid);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Role notifications are first forwarded to any OnPlayerViewChange subscriber. The live actor
    /// then gets its scale. For the local role, outward ids are replaced, a body change is
    /// detected, and the view and skill bar are rebuilt according to changeFlag. Any other actor
    /// simply has its view rebuilt from the notification.
    /// </summary>
    private void ProcessPlayerViewChangeMsg(ProtoMap.C0224_UpdateSpriteOutwardNotifyMessage notify)
    {
        // The subscriber is called before the actor lookup, so it runs even when the actor is not
        // live.
        if (notify.roleType == (int)XBActorType.Role && XBCharacterManager.GetInstance().OnPlayerViewChange != null)
        {
            XBCharacterManager.GetInstance().OnPlayerViewChange(notify);
        }

        XBActorCharacter character = XBCharacterManager.GetInstance().GetValidActor((XBActorType)notify.roleType, notify.roleId.ToString());
        if (character == null)
        {
            return;
        }
       
        if (character.CharacterModel != null)
        {
            // A spriteSize of 0 resets the scale to 1.0. Any other value is used as is, unlike
            // chests, whose shapeRate is divided by 100.
            if (notify.spriteSize == 0)
            {
                character.CharacterModel.SetScale(1.0f);
            }
            else
            {
                character.CharacterModel.SetScale(notify.spriteSize);
            }

            // The view transform is rescaled immediately only when the notification's body id
            // equals the model's current main body id.
            if (notify.bipResId.ToString().Equals(character.CharacterModel.ViewData.MainBipId))
            {
                if (character.CharacterView != null)
                {
                    character.CharacterView.Scale = character.CharacterModel.Scale;
                    character.CharacterView.transform.localScale = Vector3.one * character.CharacterModel.Scale;
                }
            }
        }

        if (notify.roleId.ToString() == RoleCharacter.GetInstance().ActorModel.RoleId)
        {
            // Outward ids are replaced in place on the notification. The lists read later in the
            // BASE, VIP and other branches therefore already hold the replaced ids.
            for (int i = 0; i < notify.outwardList.Count; i++)
            {
                notify.outwardList[i].id = RoleViewReplace.GetInstance().GetReplaceRoleViewID(notify.outwardList[i].id);
            }

            bool bIdChanged = false;
            // The body counts as changed when changeFlag differs from the stored flag or the main
            // body id differs. In that case SendMountRideReq is called with false before anything
            // else.
            if ((RoleCharacter.GetInstance().ChangeFlag != notify.changeFlag)
                || !RoleCharacter.GetInstance().RolePlayer.ViewData.MainBipId.Equals(notify.bipResId.ToString()))
            {
                bIdChanged = true;
                RoleCharacter.GetInstance().SendMountRideReq(false);
            }

            // The stored flag is updated only after the comparison above. Combat is interrupted
            // for every local view change, including the SOUL case that may return early.
            RoleCharacter.GetInstance().ChangeFlag = notify.changeFlag;
            RoleCharacter.GetInstance().RoleCombatController.Interupt();

            if (notify.changeFlag == (int)ProtoRole.ViewChangeCondition.BASE)
            {
                List<CreatureCorporalityElementData> outwardItems = new List<CreatureCorporalityElementData>();
                foreach (ProtoCommon.RoleOutwardItem notifyOutwardItem in notify.outwardList)
                {
                    outwardItems.Add(new CreatureCorporalityElementData(notifyOutwardItem.partType, notifyOutwardItem.id.ToString(), notifyOutwardItem.shadeId));
                }
                // With a body change, the new body id is passed to TransformView; without one, an
                // empty body id is passed together with the new parts.
                if (bIdChanged)
                {
                    RoleCharacter.GetInstance().TransformView(notify.bipResId.ToString(), outwardItems, notify.effectId.ToString());
                }
                else
                {
                    RoleCharacter.GetInstance().TransformView(string.Empty, outwardItems, notify.effectId.ToString());
                }

                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_ShowOrHideSkillObj, true);
                List<IIconContent> newIconConfig = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).GetIconConfig();
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_UPDATE_BUTTONS, newIconConfig);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.REFRESH_TRANSFORM, null);

                RoleCharacter.GetInstance().RolePlayer.ChangeActiveSkillList(GameRolePlayer.SkillListType.NormalSkill);
               
                bool hasWing = false;
                // Parts present in ViewData but absent from the notification are collected into a
                // list first, so that MainBodypartMap is not enumerated while those parts are
                // being removed.
                RoleCharacter.GetInstance().RolePlayer.ChangeMainBip(notify.bipResId.ToString(), false);
                List<string> holsterPartList = new List<string>();
                foreach (string player in RoleCharacter.GetInstance().PlayerModel.ViewData.MainBodypartMap.Keys)
                {
                    if (notify.outwardList.Find(o => o.partType == player) == null)
                    {
                        holsterPartList.Add(player);
                    }
                }
                foreach (string holsterPart in holsterPartList)
                {
                    RoleCharacter.GetInstance().RolePlayer.RemoveMainBodyPart(holsterPart, true);
                }
                foreach (ProtoCommon.RoleOutwardItem item in notify.outwardList)
                {
                    RoleCharacter.GetInstance().RolePlayer.ChangeMainBodyPart(item.partType, item.id.ToString(), item.shadeId, false);
                    if (item.partType.Equals("Wing"))
                    {
                        hasWing = true;
                    }
                }

                // If no part in the list is a Wing, the character's wing is holstered.
                if (!hasWing)
                {
                    character.HolsterWing();
                }
            }
            else if (notify.changeFlag == (int)ProtoRole.ViewChangeCondition.SOUL)
            {
                // SOUL uses the current fight soul's shape instead of the notification's outward
                // list. With no fight soul, the handler returns before any view or skill change.
                ProtoShapeShifting.ShapeShiftingItem fightSoul = SoulManager.GetInstance().GetFightSoul();
                if (fightSoul == null)
                {
                    return;
                }

                List<CreatureCorporalityElementData> outwardItems = new List<CreatureCorporalityElementData>();
                foreach (ProtoCommon.RoleOutwardItem outwardItem in fightSoul.shapeItem.items)
                {
                    outwardItems.Add(new CreatureCorporalityElementData(outwardItem.partType, outwardItem.id.ToString(), outwardItem.shadeId));
                }
                RoleCharacter.GetInstance().TransformView(fightSoul.shapeItem.bipId.ToString(), outwardItems, notify.effectId.ToString());

                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_ShowOrHideSkillObj, true);
                List<IIconContent> newIconConfig = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.TransformSkill).GetIconConfig();
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_UPDATE_BUTTONS, newIconConfig);
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.REFRESH_TRANSFORM, null);
                
                RoleCharacter.GetInstance().RolePlayer.ChangeActiveSkillList(GameRolePlayer.SkillListType.TransformSkill);
            }
            else if (notify.changeFlag == (int)ProtoRole.ViewChangeCondition.VIP)
            {
                // The body is transformed only when bIdChanged is set. The task skill list is
                // always replaced with the notification's skills and group policy and then made
                // active.
                if (bIdChanged)
                {
                    List<CreatureCorporalityElementData> outwardItems = new List<CreatureCorporalityElementData>();
                    foreach (ProtoCommon.RoleOutwardItem notifyOutwardItem in notify.outwardList)
                    {
                        outwardItems.Add(new CreatureCorporalityElementData(notifyOutwardItem.partType, notifyOutwardItem.id.ToString(), notifyOutwardItem.shadeId));
                    }
                    RoleCharacter.GetInstance().TransformView(notify.bipResId.ToString(), outwardItems, notify.effectId.ToString());
                }

                XBSkillList taskSkillList = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.TaskSkill);
                taskSkillList.Clear();
                foreach (ProtoSkill.RoleSkillItem notifySkillItem in notify.roleSkillItems)
                {
                    XBSkillInfo skillInfo = new XBSkillInfo(notifySkillItem);
                    RoleCharacter.GetInstance().AddSkill(GameRolePlayer.SkillListType.TaskSkill, skillInfo);
                }
                RoleCharacter.GetInstance().RolePlayer.SetSkillGroupPolicy(GameRolePlayer.SkillListType.TaskSkill, notify.skillGroupPolicyItems);

                RoleCharacter.GetInstance().RolePlayer.ChangeActiveSkillList(GameRolePlayer.SkillListType.TaskSkill);
                List<IIconContent> newIconConfig = taskSkillList.GetIconConfig();
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_UPDATE_BUTTONS, newIconConfig);
            }
            else
            {
                List<CreatureCorporalityElementData> outwardItems = new List<CreatureCorporalityElementData>();
                foreach (ProtoCommon.RoleOutwardItem notifyOutwardItem in notify.outwardList)
                {
                    outwardItems.Add(new CreatureCorporalityElementData(notifyOutwardItem.partType, notifyOutwardItem.id.ToString(), notifyOutwardItem.shadeId));
                }
                RoleCharacter.GetInstance().TransformView(notify.bipResId.ToString(), outwardItems, notify.effectId.ToString());

                // This branch always transforms to the notification's body. PK additionally loads
                // the task skills as VIP does and tweens the role camera to its far distance.
                if (notify.changeFlag == (int)ProtoRole.ViewChangeCondition.PK)
                {
                    XBSkillList taskSkillList = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.TaskSkill);
                    taskSkillList.Clear();
                    foreach (ProtoSkill.RoleSkillItem notifySkillItem in notify.roleSkillItems)
                    {
                        XBSkillInfo skillInfo = new XBSkillInfo(notifySkillItem);
                        RoleCharacter.GetInstance().AddSkill(GameRolePlayer.SkillListType.TaskSkill, skillInfo);
                    }
                    RoleCharacter.GetInstance().RolePlayer.SetSkillGroupPolicy(GameRolePlayer.SkillListType.TaskSkill, notify.skillGroupPolicyItems);

                    RoleCharacter.GetInstance().RolePlayer.ChangeActiveSkillList(GameRolePlayer.SkillListType.TaskSkill);
                    List<IIconContent> newIconConfig = taskSkillList.GetIconConfig();
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_UPDATE_BUTTONS, newIconConfig);
                    SteinSceneCamManager.GetInstance()._roleCamera.TweenCameraNormalDistanceToFar();
                }
                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.REFRESH_TRANSFORM, null);
            }
        }
        else
        {
            // For actors other than the local role, a SpriteProtoData is built from the body id
            // and outward list. Wing, R_Effect and L_Effect parts missing from it are hidden after
            // the view change.
            SpriteProtoData spriteProtoData = SpriteProtoData.Create(notify.bipResId.ToString(), notify.outwardList, false);
            
            if (!string.IsNullOrEmpty(notify.roleName) && character != null)
            {
                character.ActorModel.ChangeName(notify.roleName);
                // The HUD argument is a single string joined by "&": role id, new name, and the
                // numeric Player actor type.
                AModuleCommandBase command = CustomModuleCommand.Create(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_SET_SCREEN_PLAYERNAME, string.Format("{0}&{1}&{2}", character.ActorModel.RoleId, notify.roleName, (int)XBActorType.Player));
                SteinModuleManager.GetInstance().CallModule(command);
            }
            character.ChangeView(spriteProtoData, character.ActorModel.ShowCharacterFlag);
            if (!spriteProtoData.bodypartDic.ContainsKey("Wing"))
            {
                character.HolsterWing();
            }
            if (!spriteProtoData.bodypartDic.ContainsKey("R_Effect"))
            {
                character.HideWeapEffectPart("R_Effect");
            }
            if (!spriteProtoData.bodypartDic.ContainsKey("L_Effect"))
            {
                character.HideWeapEffectPart("L_Effect");
            }
            // The transform effect is started only while the character is shown, using effectId
            // converted to a string as the FX id.
            if (character.ActorModel.ShowCharacterFlag)
            {
                if (!string.IsNullOrEmpty(notify.effectId.ToString()))
                {
                    FXManager.GetInstance().StartFX(FXType.Common, notify.effectId.ToString(), character, null, 9);
                }
            }
            character.ActorModel.transformAction = notify.actionId;
        }
    }

    /// <summary>
    /// Queues a sprite entering view. When load is set and the registry already holds that type and
    /// id, the notification is dropped. Otherwise the data is added to the waiting list, which is
    /// re-sorted after every add.
    /// </summary>
    private void ProcessCharacterViewRespMessage(ProtoMap.C0204_SpriteViewEnterNotifyMessage viewResp)
    {
        if (viewResp.load)
        {
            if (XBCharacterManager.GetInstance().mInternalManager.HaveCharacter(viewResp.spriteData.roleType, viewResp.spriteData.roleId.ToString()))
            {
                return;
            }
        }
        XBCharacterManager.GetInstance().AddSpriteToWaiting(viewResp.spriteData);
        XBCharacterManager.GetInstance().SortSpriteToWaitingList();
    }

    /// <summary>
    /// Queues and re-sorts the NPC the same way as a sprite entry, but with no registry duplicate
    /// check.
    /// </summary>
    private void ProcessNPCCreate(ProtoMap.C0217_NpcCreateNotifyMessage msg)
    {
        XBCharacterManager.GetInstance().AddNpcToWaiting(msg.npc);
        XBCharacterManager.GetInstance().SortNpcToWaitingList();
    }

    /// <summary>
    /// Removes the NPC from the live registry by type Npc and string id, then from the waiting list
    /// by the parsed int. A non-numeric id makes int.Parse throw. That exception is only logged, so
    /// the registry removal still stands.
    /// </summary>
    private void ProcessNPCDestory(ProtoMap.C0218_NpcDestroyNotifyMessage msg)
    {
        XBCharacterManager.GetInstance().mInternalManager.Remove((int)XBActorType.Npc, msg.npcId);
        try
        {
            XBCharacterManager.GetInstance().RemoveNpcFromWaiting(int.Parse(msg.npcId));
        }
        catch (Exception ex)
        {
            Debug.Log(ex.ToString());
        }
    }

    /// <summary>
    /// A null npc payload is ignored. Otherwise the NPC is queued and re-sorted the same way as on
    /// NpcCreate.
    /// </summary>
    private void ProcessNPCViewRespMessage(ProtoMap.C0202_NpcBornNotifyMessage viewResp)
    {
        if (viewResp.npc != null)
        {
            XBCharacterManager.GetInstance().AddNpcToWaiting(viewResp.npc);    
            XBCharacterManager.GetInstance().SortNpcToWaitingList();
        }
    }

    /// <summary>
    /// The waiting list is checked first. When it held the sprite, the registry is not touched.
    /// Otherwise the sprite is removed from mInternalManager by its type and string id.
    /// </summary>
    private void ProcessCharacterLeaveViewRespMessage(ProtoMap.C0206_SpriteViewLeaveNotifyMessage leaveViewResp)
    {
        int spriteId = leaveViewResp.spriteId;
        int type = leaveViewResp.roleType;
        if (XBCharacterManager.GetInstance().RemoveSpriteFromWaiting(spriteId))
        {
            return;
        }
        XBCharacterManager.GetInstance().mInternalManager.Remove(type, spriteId.ToString());
    }
}
