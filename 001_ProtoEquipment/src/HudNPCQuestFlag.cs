/*
 * Shows an NPC's quest marker or function name, plus a cycling speech bubble. Widgets are cached
 * by GameObject name. Setup picks the marker from questFlag and, when bubble lines exist, starts a
 * repeating timer. Each tick shows the next line and restarts a three-second countdown that hides
 * the bubble. OnRemove stops both timers and unsubscribes from them.
 */
using System.Collections.Generic;
using UnityEngine;

public class HudNPCQuestFlag : ACharacterHudItem
{

    private SUISpriteWidget questSprite;
    private UILabel functionNameLbl;
    private UILabel bubbleLbl;
    private GameObject bubbleObj;
    private List<string> bubbles;
    private int  bubbleInterval;
    private SteinTimer mTimer;
    private SteinTimer mTimer2;
    private int intervalIndex;

	public HudNPCQuestFlag ()
	{
	}

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // Widgets are matched by GameObject name, and unmatched names are ignored. Setup uses all
        // four, so each must be assembled first.
        switch (widget.widgetGo.name)
        {
            case "sprite":
                questSprite = widget as SUISpriteWidget; 
                break;
            case "functionLbl":
                functionNameLbl = (widget as SUILableWidget).lable;
                break;
            case "Content":
                bubbleLbl = (widget as SUILableWidget).lable;
                break;
            case "Shout":
                bubbleObj = widget.widgetGo;
                break;
        }
    }

    public override void Setup(IHUDOwner character)
    {
        XBNpc npc = (character as ASteinCharacterBase).CharacterModel as XBNpc;
        if (null != npc)
        {
            questSprite.widgetGo.SetActive(true);
            functionNameLbl.text = string.Empty;
            // Flags 2, 3 and 1 select marker sprites. Any other value hides the marker and shows
            // npcFunctionName instead.
            switch (npc.questFlag)
            {
                case 2:
                    questSprite.SpriteName = "zjm_tanhao";
                    break;
                case 3:
                    questSprite.SpriteName = "zjm_wenhao";
                    break;
                case 1:
                    questSprite.SpriteName = "zjm_wenhao_h";
                    break;
                default:
                    questSprite.widgetGo.SetActive(false);
                    functionNameLbl.text = npc.npcFunctionName;
                    break;
            }
            questSprite.sprite.MakePixelPerfect();
            // The scale is applied after MakePixelPerfect, so the marker shows at twice its native
            // size.
            questSprite.widgetGo.transform.localScale = Vector3.one * 2;

            intervalIndex = 0;
            if (npc.bubbleData != null)
            {
                bubbleObj.SetActive(true);
                bubbles = npc.bubbleData;
                bubbleInterval = npc.bubbleInterval;
                // The first line shows at once, so bubbleData needs at least one entry; an empty
                // list throws ArgumentOutOfRangeException here.
                bubbleLbl.text = bubbles[intervalIndex];
                #region steintimer
                if (mTimer == null)
                {
                    // The timer is created and subscribed once, then restarted on each later
                    // Setup.
                    mTimer = SteinTimer.GenerateInfinitIntervalTimer();
                    mTimer.OnSteinTimerEvent += HudNPCSteinTimeEvent;
                }
                mTimer.StartTimer(0f, bubbleInterval);
                #endregion
            }
            else
            {
                bubbleObj.SetActive(false);
                bubbleLbl.text = string.Empty;
                if (mTimer != null)
                {
                    // Without bubble lines, the timer is stopped and released.
                    mTimer.StopTimer();
                    mTimer = null;
                }
            }
        }
        else
        {
            questSprite.widgetGo.SetActive(false);
        }
    }

    #region SteinTimer

    void HudNPCSteinTimeEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.OnTimer:

                // If the bubble data or label is missing, the handler unsubscribes itself and
                // shows nothing.
                if (bubbles == null || bubbleLbl == null)
                {
                    mTimer.OnSteinTimerEvent -= HudNPCSteinTimeEvent;
                    return;
                }


                // The index wraps around: with three lines it runs 0, 1, 2, 0.
                if (intervalIndex < bubbles.Count - 1)
                {
                    intervalIndex++;
                }
                else
                {
                    intervalIndex = 0;
                }
                bubbleObj.SetActive(true);
                bubbleLbl.text = bubbles[intervalIndex];

                #region timer2
                if (mTimer2 == null)
                {
                    // The countdown is created once and restarted on every tick, so each newly
                    // shown line gets a fresh hide delay.
                    mTimer2 = SteinTimer.GenerateCountDownTimer();
                    mTimer2.OnSteinTimerEvent += TimerOverEvent2;
                }
                mTimer2.StartTimer(3, 3);//定时3秒关泡泡
                #endregion

                break;
            default:
                break;
        }
    }
    private void TimerOverEvent2(SteinTimerEvent eventType, float[] paramArray)
    {
        // Only the finish event hides the bubble.
        if ((eventType == SteinTimerEvent.OnFinish) && (bubbleObj != null))
        {
            bubbleObj.SetActive(false);
        }
    }
    #endregion

    private string GetFunctionNameByType(NpcFunctionType npcFunctionType)
    {
        // Returns ManualLangCommon text for five function types, and an empty string for any
        // other.
        switch (npcFunctionType)
        {
            case NpcFunctionType.Instance:
                return ManualLangCommon.GetString(605, false);
            case NpcFunctionType.Shop:
                return ManualLangCommon.GetString(604, false);
            case NpcFunctionType.Transfer:
                return ManualLangCommon.GetString(606, false);
            case NpcFunctionType.Home:
                return ManualLangCommon.GetString(607, false);
            case NpcFunctionType.Marriage:
                return ManualLangCommon.GetString(608, false);
            default:
                return string.Empty;
        }
    }

    public override void OnRemove()
    {
        // Both timers are stopped and unsubscribed, so no tick or hide reaches this item after
        // removal. A later Setup creates them anew.
        if (mTimer != null)
        {
            mTimer.StopTimer();
            mTimer.OnSteinTimerEvent -= HudNPCSteinTimeEvent;
            mTimer = null;
        }
        if (mTimer2 != null)
        {
            mTimer2.StopTimer();
            mTimer2.OnSteinTimerEvent -= TimerOverEvent2;
            mTimer2 = null;
        }
        
    }

    public override float Height
    {
        get { return 20; }
    }

    public override int Pos
    {
        get { return 1; }
    }

    public override HudType type
    {
        get { return HudType.QuestFlag; }
    }
}
