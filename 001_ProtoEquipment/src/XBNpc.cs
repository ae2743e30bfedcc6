/*
 * NPC actor: adds public data fields for quest marking, NPC function, custom dialogue, title, name
 * display, music, talk bubbles and idle action on top of XBActor, with no behaviour of its own.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoCommon;

public class XBNpc : XBActor
{
    public XBNpc(string id)
        : base(XBActorType.Npc,id)
    { }

    public int questFlag;
    public NpcFunctionType npcFunctionType;
    public string npcFunctionName;
    public string gossip;	//Npc对话(自定义NPC)
    public int showNameFlag;//标志是否显示npc名称
    public int musicId;
    public string title;

    public int spriteType;
    public float npcTalkRate;
    public int npcTalkHeight;       //吼叫相对模型的高度，相对于模型高度的中间，以该类型最小高度为负高度，最大高度为正高度
    public List<string> bubbleData;
    public int bubbleInterval;
    public int relationShipID;
    public bool closeFaceToRole;
    public int idleActionID;
    public bool playIdleAction;   //播放停留动作
    
}
