using UnityEngine;
using ProtoReward;
using Albenor.Commons.Network;

/// <summary>
/// Full-screen hub that lists unlocked reward categories, shows fight power, and plays a light
/// effect.
/// </summary>
public class AwardUI : ASteinUIBase
{
    public GameObject mCloseObj;
    public ContainerWidget table { get; set; }


    UILabel mFight;

    C1010_RewardFunctionNotifyMessage msg;
    CommonCurrencyHelper currencyHelper;

    GameObject  mLight;



    ParticleEffectProxy mLightEffect;


    public override string DefaultLayer
    {
        get
        {
            return XBModuleDefine.LAYER_MAIN;
        }
    }
   
    public override string Displayer
    {
        get { return XBModuleDefine.DISPLAYER_MAIN; }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Rebuilds functionList before drawing, so level changes since the last open are reflected.
    /// Requires InitAwardData to have run.
    /// </summary>
    public override void OnStart(object param = null)
    {
        msg =AwardDataManager.GetInstance().RewardServerData;
        AwardDataManager.GetInstance().AwardTypeDivide();
        UpdateAwardView();
        
    }

    
    /// <summary>
    /// Undoes the subscription made in OnOpenBegin, clears the rows, and ends the effect so the
    /// next open starts fresh.
    /// </summary>
    public override void OnStop(object param = null)
    {
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt -= RefreshFight;
        table.container.Clear();

        SteinModuleManager.GetInstance().CloseUI((int)ModuleEnums.EnumMainModule.ActivityIconPanel,(int)MainEnums.EnumMainIconType.Award);
       

        if (mLightEffect != null)
        {
            mLightEffect.Terminate();
            mLightEffect = null;
        }

    }


    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.SLIDE_UP;
        }
    }

    public override void OnOpenBegin()
    {
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt += RefreshFight;   
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        AwardListItem item = Module.LoadGameObject("AwardListItem").EnsureComponent<AwardListItem>();
        table.SetPrefab(item);
  
        table.container.Reposition();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        if (currencyHelper != null)
        {

            currencyHelper.Init();

        }
        SteinModuleManager.GetInstance().OpenUI((int)ModuleEnums.EnumMainModule.ActivityIconPanel,(int)MainEnums.EnumMainIconType.Award,this);
        
        if (mFight != null)
        {
            mFight.text = RoleCharacter.GetInstance().GetAtt((int)RoleEnums.EnumRoleAttributeType.Fight).ToString();
        }

        // The proxy is created once per open and reused; OnStop terminates it and sets it to null.
        if (mLightEffect == null)
        {
            mLightEffect = new ParticleEffectProxy(mLight);
        }

        mLightEffect.SetAttachToPanel(true);
        mLightEffect.SetScale(1f);
        mLightEffect.Play(23324.ToString(), false);
       

    }



    /// <summary>
    /// Selects the matching row and deselects all others. Each item must be an AwardListItem with
    /// Data set.
    /// </summary>
    public void ExeBtnItemClickByUiType(int _type)
    {
        foreach (ASUIItemBase item in table.container.itemList)
        {
            AwardListItem listItem=item as AwardListItem;
          
            if (listItem.Data.UI_Type == _type)
            {
                listItem.ExeClick();

            }
            else
            {
                listItem.UnClick();
            }
        }
    }

  

   public  void UpdateAwardView()
    {
        // Passes a copy as an array, so later changes to functionList show only after another
        // call.
        table.SetContents(AwardDataManager.GetInstance().functionList.ToArray());
        table.container.Reposition();
    }




   public void CloseBtnOnClick()
   {
       AwardDataManager.GetInstance().SetCloseUI();
       SelfClose();
       


   }




   public override void OnPostWidgetAssemble(WidgetBase widget)
   {
       base.OnPostWidgetAssemble(widget);

       switch (widget.widgetGo.name)
       {
           case "AwardTable":
               table = widget as ContainerWidget;
               break;

           case "CloseButton":
               mCloseObj = widget.widgetGo;
               break;

           case "money_component":

               currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();

               break;
           case "Fight":
               mFight = (widget as SUILableWidget).lable;
               break;
           case "Light":
               mLight = widget.widgetGo;
               break;

       }
   }


   /// <summary>
   /// Runs guide 1008 step 4 on the close button, but not while step 3 of the same guide is open.
   /// </summary>
   public void PlayCloseGuide()
   {
       if (PlayerGuideManager.GetInstance().GuideIsOpen(1008, 4))
       {


           //新手引导事件
           if (PlayerGuideManager.GetInstance().GuideIsOpen(1008, 3))
           {
               return;
           }
           PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseObj, CloseBtnOnClick, 1008, 4);

       }

   }


   /// <summary>
   /// Only the Fight attribute updates the label; other attribute changes are ignored.
   /// </summary>
   public void RefreshFight(int type,int value)
   {
       if (type != (int)RoleEnums.EnumRoleAttributeType.Fight)
       {
           return;
       }

       if (mFight != null)
       {
           mFight.text = value.ToString();
       }

   }

   /// <summary>
   /// After the hub closes, shows the main icon panel again, but only if the main icon component is
   /// open.
   /// </summary>
   public override void OnCloseComplete()
   {
       base.OnCloseComplete();

       if (SteinModuleManager.GetInstance().IsOpen((int)ModuleEnums.EnumMainModule.MainFeatures,
          (int)MainEnums.EnumMainComponent.MainIconPanel))
       {
           SteinModuleManager.GetInstance().CallModule((int)ModuleEnums.EnumMainModule.MainFeatures,
              (int)ModuleEnums.EnumMainFeaturesCmd.ShowMainIconPanel);
       }
   }
}
