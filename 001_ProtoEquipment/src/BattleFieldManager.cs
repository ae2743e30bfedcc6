/*
 * Lazily created singleton that holds the battlefield session state. That state covers the crystal
 * NPC list, the local player's group and teammates, crystal ownership by NPC id, both teams'
 * points, and times measured against Time.realtimeSinceStartup. AddFieldMemberInfo sets the group
 * that the ownership and score methods compare against. AddFieldNPCInfo supplies the list that the
 * index lookups and AddCryStoalCapture read. A capture notifies listeners through
 * crystoalyOwnerChange with the NPC's list index. PlayCaptureChangeEffect shows a temporary effect
 * that a timer later removes, oldest first.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleFieldManager
{
	private static BattleFieldManager battleFieldManager;
	
	/// <summary>
	/// Realtime stamp from SetStartMatchTime; MatchTime returns the whole seconds elapsed since it.
	/// </summary>
	private float startMatchTime;
	
	public int mBattleTimeDown;
	public int mBattleTotalTime;
	
	/// <summary>
	/// blue is true when the capturing group equals the local player's group.
	/// </summary>
	public delegate void CrystoalyOwnerChange(int index, bool blue);
	
	public CrystoalyOwnerChange crystoalyOwnerChange;
	
	/// <summary>
	/// Maps an NPC id to the group that holds that crystal.
	/// </summary>
	public Dictionary<string, int> crystoalInfo = new Dictionary<string, int>();
    
    public int FriendPoints;
    public int EnemyPoints;
	
	private int groupId;

	private int combatLeftTime;
	
	/// <summary>
	/// A stamp of 0 means SetCombatLeftTime has not run, and CombatLeftTime then returns 0.
	/// </summary>
	private float combatStartTime;
	
	private List<ProtoSportsBattle.SportsBattleNpcItem> npcItemList;
	
	private List<ProtoSportsBattle.SportsBattleMemberItem> memberItemList;
    
    /// <summary>
    /// NPC ids with a running capture effect, oldest first; each timer stop removes the head.
    /// </summary>
    private List<string> effList = new List<string>();
	
	public static BattleFieldManager GetInst()
	{
		if (battleFieldManager == null) {
			battleFieldManager = new BattleFieldManager();
		}
		return battleFieldManager;
	}
	
	public int MatchTime
	{
		get { return (int)(Time.realtimeSinceStartup - startMatchTime); }
	}
	
	public List<ProtoSportsBattle.SportsBattleMemberItem> MemberItemList
	{
		get { return memberItemList; }
	}
	
	public void AddFieldNPCInfo(ProtoSportsBattle.C0732_SportsBattleNpcNotifyMessage notiy) {
		npcItemList = notiy.npcItem;
	}
	
	public ProtoSportsBattle.SportsBattleNpcItem GetFieldNpcInfo(int index)
	{
		// An index past the end returns null instead of throwing. For example, 3 items and index 3
		// give null.
		if (npcItemList.Count > index) {
			return npcItemList[index];
		}
		return null;
	}
	
	public int GroupId
	{
		get { return groupId; }
	}
	
	public void AddFieldMemberInfo(List<ProtoSportsBattle.SportsBattleMemberItem> battleMemberItem) {

		memberItemList = new List<ProtoSportsBattle.SportsBattleMemberItem>();
		
		for(int i = 0;i < battleMemberItem.Count; i++)
		{
			// Role ids are compared as strings. If the local role is absent, groupId keeps its
			// previous value.
			if(battleMemberItem[i].roleId.ToString() == RoleCharacter.GetInstance().CharacterModel.RoleId)
			{
				groupId = battleMemberItem[i].groupId;
				break;
			}
		}

		// Second pass keeps only teammates and leaves out the local player.
		for(int i = 0;i < battleMemberItem.Count; i++)
		{
			if(battleMemberItem[i].groupId == GroupId)
			{
				if(battleMemberItem[i].roleId.ToString() != RoleCharacter.GetInstance().CharacterModel.RoleId)
				{
					memberItemList.Add(battleMemberItem[i]);
				}
			}
		}
	}
    
    public void AddOrRemovePlayerMember(int changeType, ProtoSportsBattle.SportsBattleMemberItem item) {
        if(item.groupId == GroupId)
		{
            // changeType 0 adds the member unless that roleId is already listed; any other value
            // removes it.
            if (changeType == 0)
            {
                for(int i = 0; i< memberItemList.Count; i++)
			    {
				    if (memberItemList[i].roleId == item.roleId)
				    {
					    return;
				    }
			    }
				memberItemList.Add(item);
            }
            else
            {
                for(int i = 0; i < memberItemList.Count; i++)
			    {
				    if(memberItemList[i].roleId == item.roleId)
				    {
					    memberItemList.Remove(memberItemList[i]);
				    }
			    }
            }
		}
        // The module is notified on every call, even when the member belongs to another group and
        // nothing changed.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.OperationAddOrRemovePlayer, null);
    }
    
    public void SetStartMatchTime()
    {
        startMatchTime = Time.realtimeSinceStartup;
    }
    
    public void ReSetStartMatchTime()
    {
    	startMatchTime = 0;
    }
	
	public float CombatLeftTime
	{
		get {
			if (combatStartTime == 0) {
				return 0;
			}
			// For example, a total of 300 set at realtime 100 gives 300 - 150 + 100 = 250 at
			// realtime 150. The result goes negative once the time has run out.
			return combatLeftTime - Time.realtimeSinceStartup + combatStartTime; 
		}
	}
	
	public void SetCombatLeftTime(int totalTime)
	{
		combatLeftTime = totalTime;
		combatStartTime = Time.realtimeSinceStartup;
	}
	
    public void AddCryStoalCapture(string npcId, int groupId)
    {
        if(crystoalInfo.ContainsKey(npcId))
        {
            crystoalInfo[npcId] = groupId;
        }
        else
        {
            crystoalInfo.Add(npcId, groupId);
        }
        // The callback index is the NPC's position in npcItemList, the same index GetFieldNpcInfo
        // uses.
        for(int i = 0;i < npcItemList.Count; i++)
		{
			if(npcItemList[i].roleId == npcId)
			{
				if(crystoalyOwnerChange != null)
				{
					if(GroupId == groupId)
					{
						crystoalyOwnerChange(i, true);
					}
					else
					{
						crystoalyOwnerChange(i, false);
					}
				}
				break;
			}
		}
    }

    /// <summary>
    /// Returns false only when the local group holds the crystal; unknown ids give true.
    /// </summary>
    public bool FindCryStoalOwner(string roleId)
    {
        if (crystoalInfo.ContainsKey(roleId))
        {
            if (crystoalInfo[roleId] == GroupId)
                return false;
        }
        return true;
    }
	
    /// <summary>
    /// Returns 0 when the crystal is unknown or unowned, 1 when the local group holds it, and 2
    /// when another group holds it.
    /// </summary>
    public int FindCryStoalOwnerOnStart(int index)
    {
		if (npcItemList == null || (npcItemList.Count - 1) < index) {
			return 0;
		}
		
		string roleId = npcItemList[index].roleId;
        if (crystoalInfo.ContainsKey(roleId))
        {
			if(crystoalInfo[roleId] == GroupId)
			{
				return 1;
			}
			return 2;
		}
		return 0;
    }
    
    public void SetScoreList(List<ProtoSportsBattle.SportsBattleIntegralItem> battleIntegralItem)
    {
        for (int k = 0; k < battleIntegralItem.Count; k++)
        {
			// Any entry from another group counts as enemy points; with several such entries the
			// last one wins.
			if(battleIntegralItem[k].groupId == groupId)
			{
				FriendPoints = battleIntegralItem[k].integral;
			}
			else
			{
				EnemyPoints = battleIntegralItem[k].integral;
			}
        }
    }

    /// <summary>
    /// Only the points are reset; ownership, members and timers stay in the singleton.
    /// </summary>
    public void Clear()
    {
        FriendPoints = 0;
        EnemyPoints = 0;
    }
    
    public void PlayCaptureChangeEffect(string npcId)
    {
        XBNpcCharacter npc = (XBCharacterManager.GetInstance().FindCharacter(XBActorType.Npc, npcId) as XBNpcCharacter);
        if (npc != null)
        {
        	SteinTimer timer = SteinTimer.GenerateCountDownTimer();
			timer.OnSteinTimerEvent += new TimerEvent(HandleOnOpenCardTimerEvent);
			// Each call starts its own timer. When a timer stops, the oldest queued id has its
			// effect removed.
			timer.StartTimer(2, 0f);
        	effList.Add(npcId);
            npc.PlayViewEffect("22102");
        }
    }
    
    private void HandleOnOpenCardTimerEvent(SteinTimerEvent eventType ,float[] paramArray)
    {
        if(eventType == SteinTimerEvent.StopedTime)
        {
            if(effList.Count > 0)
        	{
    			XBNpcCharacter npc1 = (XBCharacterManager.GetInstance().FindCharacter(XBActorType.Npc, effList[0]) as XBNpcCharacter);
    			if(npc1 != null)
    			{
    				npc1.StopViewEffect("22102");
    			}
    			effList.RemoveAt(0);
        	}
        }
    }
}
