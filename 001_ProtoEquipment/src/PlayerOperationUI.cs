/*
 * Shows the player operation menu for the target stored in the shared PlayerOperationInfo. As the
 * UI is assembled, widget references are cached by name. OnStart fills the name, level and union
 * labels, turns each set bit of the flag mask into a button and sizes the background to fit.
 * OnOpenComplete picks a head icon and asks an avatar component for a photo, which replaces the
 * icon when loading succeeds.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerOperationUI : ASteinUIBase
{
    private UILabel playerName;
    private UILabel playerLvl;
    private UILabel playerUnion;
    private UIIcon playerIcon;
    private AvatarComponent photoIcon;

    private ContainerWidget btnContainer;

    private GameObject head;
    private UISprite mBgSprite;
    private GameObject photoPrefab;

    private static Dictionary<string, int> bfp;
    /// <summary>
    /// Bit indexes of the enabled operations, stored as strings and rebuilt on every OnStart.
    /// </summary>
    List<string> m_pFlagList = new List<string>();

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "btnContainer":
                btnContainer = widget as ContainerWidget;
                // Each button the container creates is a clone of the PlayerOperationItem prefab.
                GameObject pPrefab = Module.LoadGameObject("PlayerOperationItem");
                PlayerOperationItem pPrefabScript = SteinGeneralUtils.EnsureComponent<PlayerOperationItem>(pPrefab);
                btnContainer.SetPrefab(pPrefabScript);
                break;
            case "Name":
                playerName = (widget as SUILableWidget).lable;
                break;
            case "Level":
                playerLvl = (widget as SUILableWidget).lable;
                break;
            case "Union":
                playerUnion = (widget as SUILableWidget).lable;
                break;
            case "headIcon":
                playerIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Head":
                head = widget.widgetGo;
                break;
            case "Bg":
                mBgSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        PlayerOperationInfo info = PlayerOperationInfo.GetInstance();
        int iconId;
        // An icon string that is empty, "0" or not numeric falls back to the career head. With a
        // negative career, no icon is set at all.
        if (!string.IsNullOrEmpty(info.m_pIcon) && !info.m_pIcon.Equals("0") && int.TryParse(info.m_pIcon, out iconId))
        {
            playerIcon.IconID = iconId;
        }
        else if (info.m_nCareer >= 0)
        {
            CommonTools.SetCareerHead(playerIcon, info.m_nCareer);
        }
        head.SetActive(true);

        // The circular photo holder is created once and reused on later openings. It is 80 by 80
        // and drawn one depth above the icon.
        if (photoIcon == null)
        {
            photoPrefab = Resources.Load("UI/Mask/HeadContainer_circle") as GameObject;
            photoIcon = NGUITools.AddChild(playerIcon.transform.parent.gameObject, photoPrefab).GetComponent<AvatarComponent>();
            photoIcon.SetSize(80, 80).SetDepth(playerIcon.GetComponent<UIWidget>().depth + 1);
        }
        playerIcon.gameObject.SetActive(true);
        // The callback shows either the photo or the plain icon, never both. Until it runs, the
        // plain icon stays visible.
        photoIcon.DateSet(info.m_pID.ToString(), (isSuccess) => 
        {
            if (isSuccess)
            {
                playerIcon.gameObject.SetActive(false);
                photoIcon.gameObject.SetActive(true);
            }
            else
            {
                playerIcon.gameObject.SetActive(true);
                photoIcon.gameObject.SetActive(false);
            }
        });
    }

    public void OnCloseClick()
    {
        SelfClose();
    }

    public override void OnStart(object param = null)
    {
        PlayerOperationInfo info = PlayerOperationInfo.GetInstance();
        playerName.text = info.m_pName;
        playerUnion.text = info.m_pUnion;
        if (info.m_nLevel > 0)
        {
            // A level of zero or below shows no level text.
            playerLvl.text = string.Format(ManualLangCommon.GetString(24401), info.m_nLevel);
        }
        else
        {
            playerLvl.text = string.Empty;
        }
        m_pFlagList.Clear();
        // Each set bit of the 32-bit mask becomes one button whose content is its bit index. For
        // example, 0x91 gives "0", "4" and "7".
        for (int pIndex = 0; pIndex < 32; pIndex++)
        {
            if ((info.m_nFlag & (1 << pIndex)) != 0)
            {
                m_pFlagList.Add(pIndex.ToString());
            }
        }
        btnContainer.SetContents(m_pFlagList.ToArray());
        this.transform.localPosition = info.m_pPos;
        int pListCount = m_pFlagList.Count;
        if (pListCount <= 8)
        {
            mBgSprite.height = 430;
        }
        else
        {
            // Integer division adds 60 for every two buttons past eight, rounding up. So 9 or 10
            // buttons give 490 and 11 gives 550.
            mBgSprite.height = 430 + ((pListCount - 8 + 1) / 2 * 60);
        }
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnStop(object param = null)
    {
        // Hides the plain icon when the menu stops; OnOpenComplete shows it again on the next
        // opening.
        playerIcon.gameObject.SetActive(false);
    }

    public override string DefaultLayer
    {
        get { return "upon_main"; }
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
            return UIAnimatorType.AlphaMicro;
        }
    }

}
