/*
 * Lazily created singleton that caches artifact data from server messages and drives red point 97.
 * GetInst hooks the role's goods event and the manager's own two delegates to OnPointRefresh on
 * first creation, so the manager should be reached through GetInst. The notify message replaces
 * all cached state. Upgrade and star responses update only part of it, then fire their delegates,
 * which refresh the point.
 */
using ProtoBuf;
using UnityEngine;

public class PracticeManager
{
	private static PracticeManager fellowManager;

	public SteinSimpleDele OnPractiveUp;

	public SteinSimpleDele OnPractiveActivate;

	private ProtoArtifact.ArtifactItem PracticeItem1;

	private int BattleScore1;

	private int UnionOpenLevel;

	private int UnionLevel1;

	private int mRoleLevel;

	public ProtoArtifact.ArtifactItem PracticeItem
	{
		get
		{
			return this.PracticeItem1;
		}
		set
		{
			this.PracticeItem1 = value;
		}
	}

	public int BattleScore
	{
		get
		{
			return this.BattleScore1;
		}
		set
		{
			this.BattleScore1 = value;
		}
	}

	public int UnionLevel
	{
		get
		{
			return this.UnionLevel1;
		}
		set
		{
			this.UnionLevel1 = value;
			// Each guild-level change re-evaluates the red point.
			this.OnPointRefresh();
		}
	}

	public static PracticeManager GetInst()
	{
		if (PracticeManager.fellowManager == null)
		{
			PracticeManager.fellowManager = new PracticeManager();
			RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += new SteinSimpleDele(PracticeManager.fellowManager.OnGoodsAndTockenUpdateInvoke);
			PracticeManager.fellowManager.OnPractiveUp += new SteinSimpleDele(PracticeManager.fellowManager.OnPointRefresh);
			PracticeManager.fellowManager.OnPractiveActivate += new SteinSimpleDele(PracticeManager.fellowManager.OnPointRefresh);
		}
		return PracticeManager.fellowManager;
	}

	public void RefreshPractivateNofity(ProtoArtifact.C0760_ArtifactDataNotifyMessage pMsg)
	{
		this.PracticeItem = pMsg.artifactItem;
		this.BattleScore = pMsg.battleScore;
		this.UnionOpenLevel = pMsg.openGuildLevel;
		// Writes the backing field, so the setter's refresh does not run; the single refresh below
		// covers it.
		this.UnionLevel1 = pMsg.selfGuildLevel;
		this.mRoleLevel = pMsg.openRoleLevel;
		this.OnPointRefresh();
	}

	public void RefreshPractiveUp(ProtoArtifact.C0761_ArtifactUpgradeRespMessage pMsg)
	{
		// Needs a PracticeItem set by an earlier notify message, or this dereference throws.
		this.PracticeItem.upgradeItem = pMsg.upgradeItem;
		this.BattleScore = pMsg.battleScore;
		if (this.OnPractiveUp != null)
		{
			this.OnPractiveUp();
		}
	}

	public void RefreshPractiveActivate(ProtoArtifact.C0762_ArtifactStarRespMessage pMsg)
	{
		this.PracticeItem = pMsg.artifactItem;
		this.BattleScore = pMsg.battleScore;
		if (this.OnPractiveActivate != null)
		{
			this.OnPractiveActivate();
		}
	}

	public void RefreshUnionLevel(ProtoGuild.C1728_GuildLevelNotifyMessage pMsg)
	{
		this.UnionLevel = pMsg.guildLevel;
	}

	private void OnGoodsAndTockenUpdateInvoke()
	{
		this.OnPointRefresh();
	}

	public void OnPointRefresh()
	{
		bool a_isOpen = false;
		// The point can only light when the role and guild levels meet their thresholds and data
		// has arrived.
		if (RoleCharacter.GetInstance().ActorModel.Level >= this.mRoleLevel && this.UnionOpenLevel <= this.UnionLevel && this.PracticeItem != null)
		{
			// Upgrade level 10 of max 10 with finish false is not finished, so the cost checks
			// still run.
			bool allFinished = this.PracticeItem.upgradeItem != null && this.PracticeItem.upgradeItem.upgradeLevel >= this.PracticeItem.upgradeItem.upgradeMaxLevel && this.PracticeItem.finish;
			if (!allFinished)
			{
				// With no upgrade item, or when showBreak is set, the star cost is checked;
				// otherwise the upgrade cost is.
				if (this.PracticeItem.upgradeItem == null || this.PracticeItem.upgradeItem.showBreak)
				{
					if (this.PracticeItem.starItem != null && CommonTools.ReachForTockenAndGoods(this.PracticeItem.starItem.goodItems))
					{
						a_isOpen = true;
					}
				}
				else if (this.PracticeItem.upgradeItem != null && CommonTools.ReachForTockenAndGoods(this.PracticeItem.upgradeItem.goodsItems))
				{
					a_isOpen = true;
				}
			}
		}
		// The result is always sent, so false clears a point that was lit before.
		RedPointSystem.GetInstance().OnRedPointNomrmalChange(97, a_isOpen, null);
	}
}
