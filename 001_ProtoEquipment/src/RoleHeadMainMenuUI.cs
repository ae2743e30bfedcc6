/*
 * Runs a radial menu panel. Each key of menuitemDic names a menu icon and holds its local
 * position, and menuitemIsLockDic holds that key's lock flag. OnStart refreshes six lock flags
 * from FunctionDataManager and plays a short scale-in animation. OnOpenComplete joins the two
 * dictionaries into MenuItemInfo records and gives them to the container, whose prefab
 * ManualAssembleUI sets. A click on the backdrop sprite, or a call to CloseBtnClick, closes the
 * panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoleHeadMainMenuUI : ASteinUIBase
{
    private ContainerWidget itemContainer;

    private UISprite mMengBanSprite;

    /// <summary>
    /// BuildMenuItemInfos follows this dictionary's enumeration order. Every key here needs a
    /// matching entry in menuitemIsLockDic, or the indexer lookup there throws
    /// KeyNotFoundException.
    /// </summary>
    private Dictionary<string, Vector3> menuitemDic = new Dictionary<string, Vector3>
    {
        {
            "mainmenu_laborunion",
            new Vector3(-108f, 235f, 0f)
        },
        {
            "mainmenu_socialcontact",
            new Vector3(113f, 220f, 0f)
        },
        {
            "mainmenu_practice",
            new Vector3(220f, 96f, 0f)
        },
        {
            "mainmenu_changbody",
            new Vector3(235f, -85f, 0f)
        },
        {
            "mainmenu_setting",
            new Vector3(107f, -223f, 0f)
        },
        {
            "mainmenu_forge",
            new Vector3(-110f, -223f, 0f)
        },
        {
            "mainmenu_leadingrole",
            new Vector3(-230f, -85f, 0f)
        },
        {
            "mainmenu_bag",
            new Vector3(-230f, 105f, 0f)
        }
    };

    /// <summary>
    /// All flags start as false, and OnStart overwrites six of these eight entries.
    /// </summary>
    private Dictionary<string, bool> menuitemIsLockDic = new Dictionary<string, bool>
    {
        {
            "mainmenu_laborunion",
            false
        },
        {
            "mainmenu_socialcontact",
            false
        },
        {
            "mainmenu_practice",
            false
        },
        {
            "mainmenu_changbody",
            false
        },
        {
            "mainmenu_setting",
            false
        },
        {
            "mainmenu_forge",
            false
        },
        {
            "mainmenu_leadingrole",
            false
        },
        {
            "mainmenu_bag",
            false
        }
    };

    private TweenScale scale_1;

    private TweenScale scale_2;

    private TweenRotation rotation;

    /// <summary>
    /// Reassigned on every UIOpenScaleAnim call; only its countdown event is acted on.
    /// </summary>
    private SteinTimer timerGuideDown;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Only Container and Sprite widgets are kept. If several of either type are assembled, the
        // last one assembled stays in its field.
        SteinUIWidgetType type = widget.data.type;
        SteinUIWidgetType steinUIWidgetType = type;
        if (steinUIWidgetType != SteinUIWidgetType.Container)
        {
            if (steinUIWidgetType == SteinUIWidgetType.Sprite)
            {
                mMengBanSprite = (widget as SUISpriteWidget).sprite;
            }
        }
        else
        {
            itemContainer = (widget as ContainerWidget);
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Needs mMengBanSprite and itemContainer already set by OnPostWidgetAssemble, or these
        // lines throw NullReferenceException. Assigning onClick replaces any earlier handler on
        // that sprite rather than adding to it.
        UIEventListener.Get(mMengBanSprite.gameObject).onClick = ScreenClick;
        // EnsureComponent puts a RoleHeadMenu_Item on the loaded object, and GetGuideObj later
        // casts the container's items to that type.
        RoleHeadMenu_Item prefab = SteinGeneralUtils.EnsureComponent<RoleHeadMenu_Item>(base.Module.LoadGameObject("mainmenuicon_item"));
        itemContainer.SetPrefab(prefab);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // Contents are rebuilt from both dictionaries on every completed open, so the lock flags
        // in effect at this moment are the ones shown.
        itemContainer.SetContents(BuildMenuItemInfos().ToArray());
    }

    private RoleHeadMenu_Item GetGuideObj(string key)
    {
        // Linear search over the container's items. It returns the first item whose MenuItemInfo
        // icon name equals key, or null when none match or the container is empty.
        for (int i = 0; i < itemContainer.container.Count; i++)
        {
            RoleHeadMenu_Item roleHeadMenu_Item = itemContainer.container.GetItem(i) as RoleHeadMenu_Item;
            MenuItemInfo menuItemInfo = roleHeadMenu_Item.GetData() as MenuItemInfo;
            if (menuItemInfo.mItemIconName == key)
            {
                return roleHeadMenu_Item;
            }
        }
        return null;
    }

    private List<MenuItemInfo> BuildMenuItemInfos()
    {
        List<MenuItemInfo> list = new List<MenuItemInfo>();
        foreach (KeyValuePair<string, Vector3> item in menuitemDic)
        {
            MenuItemInfo menuItemInfo = new MenuItemInfo();
            menuItemInfo.mItemIconName = item.Key;
            menuItemInfo.mItemPos = item.Value;
            // Uses the indexer, so a key missing from the lock dictionary throws rather than
            // defaulting to unlocked.
            menuItemInfo.isLock = menuitemIsLockDic[item.Key];
            list.Add(menuItemInfo);
        }
        return list;
    }

    public void CloseBtnClick()
    {
        SelfClose();
    }

    /// <summary>
    /// The clicked object is not inspected; any click on the backdrop closes the panel.
    /// </summary>
    private void ScreenClick(GameObject click_obj)
    {
        SelfClose();
    }

    private void UIOpenScaleAnim()
    {
        // Unity's overloaded == reports a destroyed component as null, so after the Destroy calls
        // below, a later call adds fresh tweens instead of reusing dead ones.
        if (scale_1 == null)
        {
            scale_1 = base.gameObject.AddComponent<TweenScale>();
        }
        // Two-step pop. scale_1 grows from 0.7 to 1.1 in 0.15 s. scale_2 waits those 0.15 s, then
        // settles from 1.1 to 1.0 in 0.05 s, so the overshoot ends at 0.2 s.
        scale_1.from = new Vector3(0.7f, 0.7f, 0.7f);
        scale_1.to = new Vector3(1.1f, 1.1f, 1.1f);
        scale_1.duration = 0.15f;
        scale_1.PlayForward();
        if (scale_2 == null)
        {
            scale_2 = base.gameObject.AddComponent<TweenScale>();
        }
        scale_2.from = new Vector3(1.1f, 1.1f, 1.1f);
        scale_2.to = new Vector3(1f, 1f, 1f);
        scale_2.duration = 0.05f;
        scale_2.delay = scale_1.duration;
        scale_2.PlayForward();
        // A 0.4 s countdown runs separately from the tweens and reports to OnFinshEvents.
        timerGuideDown = SteinTimer.GenerateCountDownTimer();
        timerGuideDown.OnSteinTimerEvent += OnFinshEvents;
        timerGuideDown.StartTimer(0.4f);
        // Both tweens are removed after scale_2.delay + duration = 0.15 + 0.05 = 0.2 s, which is
        // when the second tween ends.
        UnityEngine.Object.Destroy(scale_1, scale_2.delay + scale_2.duration);
        UnityEngine.Object.Destroy(scale_2, scale_2.delay + scale_2.duration);
    }

    private void OnFinshEvents(SteinTimerEvent eventType, float[] paramArray)
    {
        // Other timer event types are ignored.
        if (eventType == SteinTimerEvent.CountDown)
        {
            OnFinshEvent();
        }
    }

    private void OnFinshEvent()
    {
    }

    public override void OnStart(object param = null)
    {
        // Lock flags are read only when BuildMenuItemInfos builds the contents. Changes made after
        // that appear on the next build. Setting and bag are never changed here and stay false.
        if (FunctionDataManager.GetInstance().GetFunState(1) == EnumFunctionState.Lock)
        {
            menuitemIsLockDic["mainmenu_forge"] = true;
        }
        else
        {
            menuitemIsLockDic["mainmenu_forge"] = false;
        }
        // Each check maps one function id to one menu key: 1 forge, 2 socialcontact, 5 practice, 7
        // leadingrole, 10 laborunion, 12 changbody. Any state other than Lock clears the flag.
        if (FunctionDataManager.GetInstance().GetFunState(2) == EnumFunctionState.Lock)
        {
            menuitemIsLockDic["mainmenu_socialcontact"] = true;
        }
        else
        {
            menuitemIsLockDic["mainmenu_socialcontact"] = false;
        }
        if (FunctionDataManager.GetInstance().GetFunState(5) == EnumFunctionState.Lock)
        {
            menuitemIsLockDic["mainmenu_practice"] = true;
        }
        else
        {
            menuitemIsLockDic["mainmenu_practice"] = false;
        }
        if (FunctionDataManager.GetInstance().GetFunState(7) == EnumFunctionState.Lock)
        {
            menuitemIsLockDic["mainmenu_leadingrole"] = true;
        }
        else
        {
            menuitemIsLockDic["mainmenu_leadingrole"] = false;
        }
        if (FunctionDataManager.GetInstance().GetFunState(10) == EnumFunctionState.Lock)
        {
            menuitemIsLockDic["mainmenu_laborunion"] = true;
        }
        else
        {
            menuitemIsLockDic["mainmenu_laborunion"] = false;
        }
        if (FunctionDataManager.GetInstance().GetFunState(12) == EnumFunctionState.Lock)
        {
            menuitemIsLockDic["mainmenu_changbody"] = true;
        }
        else
        {
            menuitemIsLockDic["mainmenu_changbody"] = false;
        }
        // The open animation plays on every OnStart, after the flags have been set.
        UIOpenScaleAnim();
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
    }

    /// <summary>
    /// The layer and displayer names are fixed strings.
    /// </summary>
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
}
