/*
 * Shows the guild-site selection screen built from a C1840_GuildAltarPanelRespMessage: a list of
 * sites, the guild holding the selected site, four reward groups and a background picture. OnStart
 * fills the list, marks owned sites and selects one. Each selection goes through
 * ResPointsContainInvoke, which records the site id and sends request 1843 for its rewards. The
 * module's command 10 passes the reply to RefreshAward, which shows or hides each reward group.
 * OnClickGoTo sends enter request 1841 with the last selected id, and OnStop removes the
 * item-event handler that OnStart adds.
 */
using ProtoGuildAltar;
using Albenor.Commons.Bundles;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UnionResPointFightMainUI : ASteinUIBase
{
	/// <summary>
	/// The list of sites. Its prefab is UnionResPointFightItem, and while the UI runs its item
	/// events go to ResPointsContainInvoke.
	/// </summary>
	private ContainerWidget mResPointsContainer;

	/// <summary>
	/// mReward through mReward4 are group roots toggled by RefreshAward. Each is paired with the
	/// goods grid of the same number, with mReward paired to mGoodsContain1.
	/// </summary>
	private GameObject mReward;

	private ContainerWidget mGoodsContain1;

	private GameObject mReward2;

	private ContainerWidget mGoodsContain2;

	private GameObject mReward3;

	private ContainerWidget mGoodsContain3;

	private GameObject mReward4;

	private ContainerWidget mGoodsContain4;

	private GameObject mClose;

	private UILabel mCurUnion;

	private GameObject mGoBtn;

	private GameObject mHelpBtn;

	private UILabel mTips;

	private UITexture mPic;

	/// <summary>
	/// Panel data set in OnStart. OnHelpClick also reads it for the help text.
	/// </summary>
	private C1840_GuildAltarPanelRespMessage mMsg1840;

	/// <summary>
	/// Id of the selected site, set in ResPointsContainInvoke and sent by OnClickGoTo. It stays 0
	/// until a site is selected.
	/// </summary>
	private int mID;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "ResPoints"))
			{
				if (!(name == "Reward"))
				{
					if (!(name == "Contain"))
					{
						if (!(name == "Reward2"))
						{
							if (!(name == "Contain2"))
							{
								if (!(name == "Reward3"))
								{
									if (!(name == "Contain3"))
									{
										if (!(name == "Reward4"))
										{
											if (!(name == "Contain4"))
											{
												if (!(name == "Exit"))
												{
													if (!(name == "CurUnion"))
													{
														if (!(name == "GoButton"))
														{
															if (!(name == "HelpBtn"))
															{
																if (!(name == "Tips"))
																{
																	if (name == "Texture")
																	{
																		this.mPic = widget.widgetGo.GetComponent<UITexture>();
																	}
																}
																else
																{
																	this.mTips = widget.widgetGo.GetComponent<UILabel>();
																}
															}
															else
															{
																this.mHelpBtn = widget.widgetGo;
															}
														}
														else
														{
															this.mGoBtn = widget.widgetGo;
														}
													}
													else
													{
														this.mCurUnion = widget.widgetGo.GetComponent<UILabel>();
													}
												}
												else
												{
													this.mClose = widget.widgetGo;
												}
											}
											else
											{
												this.mGoodsContain4 = (widget as ContainerWidget);
												// Each goods grid is given the same goods prefab and
												// emptied when it is assembled.
												ActiviteGoodsTemplate item = SteinGeneralUtils.EnsureComponent<ActiviteGoodsTemplate>(base.Module.LoadGameObject("GOODS_ITEM"));
mGoodsContain4.container.Clear();
												this.mGoodsContain4.SetPrefab(item);
											}
										}
										else
										{
											this.mReward4 = widget.widgetGo;
										}
									}
									else
									{
										this.mGoodsContain3 = (widget as ContainerWidget);
										ActiviteGoodsTemplate item2 = SteinGeneralUtils.EnsureComponent<ActiviteGoodsTemplate>(base.Module.LoadGameObject("GOODS_ITEM"));
mGoodsContain3.container.Clear();
										this.mGoodsContain3.SetPrefab(item2);
									}
								}
								else
								{
									this.mReward3 = widget.widgetGo;
								}
							}
							else
							{
								this.mGoodsContain2 = (widget as ContainerWidget);
								ActiviteGoodsTemplate item3 = SteinGeneralUtils.EnsureComponent<ActiviteGoodsTemplate>(base.Module.LoadGameObject("GOODS_ITEM"));
mGoodsContain2.container.Clear();
								this.mGoodsContain2.SetPrefab(item3);
							}
						}
						else
						{
							this.mReward2 = widget.widgetGo;
						}
					}
					else
					{
						this.mGoodsContain1 = (widget as ContainerWidget);
						ActiviteGoodsTemplate item4 = SteinGeneralUtils.EnsureComponent<ActiviteGoodsTemplate>(base.Module.LoadGameObject("GOODS_ITEM"));
mGoodsContain1.container.Clear();
						this.mGoodsContain1.SetPrefab(item4);
					}
				}
				else
				{
					this.mReward = widget.widgetGo;
				}
			}
			else
			{
				this.mResPointsContainer = (widget as ContainerWidget);
				UnionResPointFightItem item5 = SteinGeneralUtils.EnsureComponent<UnionResPointFightItem>(base.Module.LoadGameObject("UnionResPointFightItem"));
				// The item prefab receives the module id before it becomes the list template.
				item5._moduleId = base.Module.ModuleID;
				this.mResPointsContainer.SetPrefab(item5);
			}
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	public override string DefaultLayer
	{
		get
		{
			return "main";
		}
	}

	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.ScaleFade;
		}
	}

	public override bool FullScreen
	{
		get
		{
			return true;
		}
	}

	public override void OnStart(object param)
	{
// Subscribing first means the selections forced later in this method, which call OnClickSelect,
// happen with the handler already registered.
mResPointsContainer.container.OnItemEvent += new ASUIItemBase.ItemEventDele(this.ResPointsContainInvoke);
		this.Renovation();
		// All four reward groups start hidden until RefreshAward decides which have items.
		this.mReward.SetActive(false);
		this.mReward2.SetActive(false);
		this.mReward3.SetActive(false);
		this.mReward4.SetActive(false);
		// param must be a C1840_GuildAltarPanelRespMessage, because the next lines read it at
		// once.
		this.mMsg1840 = (param as C1840_GuildAltarPanelRespMessage);
		this.mTips.text = this.mMsg1840.tips;
		this.mResPointsContainer.SetContents(this.mMsg1840.items.ToArray(), -1);
mResPointsContainer.container.Reposition();
		bool flag = false;
		// Example: ids [5, 7, 9], selectedId 7, ownIds empty, ownId 9. Item 1 is toggled and
		// selected, item 2 shows the got marker, and the fallback below is skipped.
		for (int i = 0; i < this.mMsg1840.items.Count; i++)
		{
			if (this.mMsg1840.items[i].id == this.mMsg1840.selectedId)
			{
				UnionResPointFightItem unionResPointFightItem = mResPointsContainer.container.GetItem(i) as UnionResPointFightItem;
				unionResPointFightItem.mClick.Set(true);
				unionResPointFightItem.OnClickSelect(null);
				flag = true;
			}
			// A null or empty ownIds list falls back to the single ownId. Otherwise each site
			// whose id appears in ownIds is marked, and the inner break stops at the first match.
			if (this.mMsg1840.ownIds == null || this.mMsg1840.ownIds.Count <= 0)
			{
				if (this.mMsg1840.items[i].id == this.mMsg1840.ownId)
				{
					UnionResPointFightItem unionResPointFightItem2 = mResPointsContainer.container.GetItem(i) as UnionResPointFightItem;
					unionResPointFightItem2.ShowGot();
				}
			}
			else
			{
				for (int j = 0; j < this.mMsg1840.ownIds.Count; j++)
				{
					if (this.mMsg1840.items[i].id == this.mMsg1840.ownIds[j])
					{
						UnionResPointFightItem unionResPointFightItem3 = mResPointsContainer.container.GetItem(i) as UnionResPointFightItem;
						unionResPointFightItem3.ShowGot();
						break;
					}
				}
			}
		}
		// If no item matched selectedId, the first item in the list is selected instead.
		if (flag)
		{
			return;
		}
		UnionResPointFightItem unionResPointFightItem4 = mResPointsContainer.container.GetItem(0) as UnionResPointFightItem;
		unionResPointFightItem4.mClick.Set(true);
		unionResPointFightItem4.OnClickSelect(null);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
	}

	public override void OnStop(object param)
	{
mResPointsContainer.container.OnItemEvent -= new ASUIItemBase.ItemEventDele(this.ResPointsContainInvoke);
	}

	private void Renovation()
	{
		// The background texture path is the stuff resource type name plus a fixed file name,
		// loaded asynchronously from bundles.
		string pAssetPath = SteinResType.stuff.ToString() + "/stzdz";
		IAsyncResult<Texture> asyncResult = BundleResources.GetResources().LoadAssetAsync<Texture>(pAssetPath);
		asyncResult.OnCallback(delegate(IAsyncResult<Texture> r)
		{
			if (!string.IsNullOrEmpty(r.Error))
			{
				// On a load error only a warning is logged, and the picture is left unchanged.
				Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", new object[]
				{
					"stzdz",
					r.Error
				});
				return;
			}
			// The callback may arrive after the UI has closed, so the texture is assigned only
			// while this UI is still open in its module.
			if (base.Module.GetOpennedUi(this.mUIIndex) == null)
			{
				return;
			}
			this.mPic.mainTexture = r.Result;
		});
	}

	public void OnClickClose()
	{
		base.SelfClose(null);
	}

	public void OnClickGoTo()
	{
		C1841_GuildAltarEnterReqMessage c1841_GuildAltarEnterReqMessage = new C1841_GuildAltarEnterReqMessage();
		c1841_GuildAltarEnterReqMessage.id = this.mID;
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(1841);
		message.SetData(c1841_GuildAltarEnterReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public void OnHelpClick()
	{
		HelpData helpData = new HelpData();
		helpData.setTitle(ManualLangCommon.GetString(319, false));
		// Passes the panel message's description along with the title, so mMsg1840 must already be
		// set.
		helpData.setDes(this.mMsg1840.desc);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, helpData);
	}

	public void ResPointsContainInvoke(int eventOp, ASUIItemBase item)
	{
		UnionResPointFightItem unionResPointFightItem = item as UnionResPointFightItem;
		// An empty guild name means nobody holds the site, so text 283 fills the slot in format
		// 1001120 instead.
		if (string.IsNullOrEmpty(unionResPointFightItem.mPoint.guildName))
		{
			this.mCurUnion.text = string.Format(ManualLangCommon.GetString(1001120, false), ManualLangCommon.GetString(283, false));
		}
		else
		{
			this.mCurUnion.text = string.Format(ManualLangCommon.GetString(1001120, false), unionResPointFightItem.mPoint.guildName);
		}
		// The id is stored for OnClickGoTo before the reward request is sent. RefreshAward shows
		// the reply to 1843.
		this.mID = unionResPointFightItem.mPoint.id;
		C1843_GuildAltarRewardShowReqMessage c1843_GuildAltarRewardShowReqMessage = new C1843_GuildAltarRewardShowReqMessage();
		c1843_GuildAltarRewardShowReqMessage.id = this.mID;
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(1843);
		message.SetData(c1843_GuildAltarRewardShowReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public void RefreshAward(object param)
	{
		// param must be a C1843_GuildAltarRewardShowRespMessage.
		C1843_GuildAltarRewardShowRespMessage c1843_GuildAltarRewardShowRespMessage = param as C1843_GuildAltarRewardShowRespMessage;
		// guildWinItem, dayWinItem, guildRankItem and dayRankItem fill groups 1 to 4 in that
		// order. A null or empty converted list hides its group and clears its grid; otherwise the
		// group is shown, filled and repositioned.
		List<ItemCell> itemCell = CommonTools.GetItemCell(c1843_GuildAltarRewardShowRespMessage.guildWinItem);
		if (itemCell == null || itemCell.Count <= 0)
		{
			this.mReward.SetActive(false);
mGoodsContain1.container.Clear();
		}
		else
		{
			this.mReward.SetActive(true);
			this.mGoodsContain1.SetContents(itemCell.ToArray(), -1);
mGoodsContain1.container.Reposition();
		}
		itemCell = CommonTools.GetItemCell(c1843_GuildAltarRewardShowRespMessage.dayWinItem);
		if (itemCell == null || itemCell.Count <= 0)
		{
			this.mReward2.SetActive(false);
mGoodsContain2.container.Clear();
		}
		else
		{
			this.mReward2.SetActive(true);
			this.mGoodsContain2.SetContents(itemCell.ToArray(), -1);
mGoodsContain2.container.Reposition();
		}
		itemCell = CommonTools.GetItemCell(c1843_GuildAltarRewardShowRespMessage.guildRankItem);
		if (itemCell == null || itemCell.Count <= 0)
		{
			this.mReward3.SetActive(false);
mGoodsContain3.container.Clear();
		}
		else
		{
			this.mReward3.SetActive(true);
			this.mGoodsContain3.SetContents(itemCell.ToArray(), -1);
mGoodsContain3.container.Reposition();
		}
		itemCell = CommonTools.GetItemCell(c1843_GuildAltarRewardShowRespMessage.dayRankItem);
		if (itemCell == null || itemCell.Count <= 0)
		{
			this.mReward4.SetActive(false);
mGoodsContain4.container.Clear();
		}
		else
		{
			this.mReward4.SetActive(true);
			this.mGoodsContain4.SetContents(itemCell.ToArray(), -1);
mGoodsContain4.container.Reposition();
		}
	}
}
